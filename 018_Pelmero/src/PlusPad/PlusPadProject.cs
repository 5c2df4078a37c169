/*
 * Holds a project's name, folder, creation and change times and its list of PadInfo entries, and
 * stores the whole object with BinaryFormatter in a .ppp file. SaveProject builds the file name
 * from Path and Name. RestoreProject reads the file back through ProjectBinder, which accepts only
 * a fixed set of types. The changed flag and the DataChanged handler are not serialized, so
 * subscribers must subscribe again after a restore.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;


namespace Pelmero.PlusPad
{
	/// <summary>
	/// A project holding a collection of pad files.
	/// </summary>
	[Serializable]
	public class PlusPadProject
	{
		// The constructor
		public PlusPadProject()
		{
			created = System.DateTime.Now;
			padfiles = new ArrayList();
			// The DataChanged handler is still null here, so this only sets the flag and notifies
			// nobody.
			Changed = true;
		}

		//Save project
		public bool SaveProject()
		{
			FileStream fs = null;
			BinaryFormatter bf = new BinaryFormatter();
			
			// Example: path C:\Work and name demo give C:\Work\demo.ppp; the separator and the
			// extension are added only when missing.
			string fullname = path;
			if(!path.EndsWith("\\"))
				fullname += "\\";
			fullname += name;
			if(!fullname.EndsWith(".ppp"))
				fullname += ".ppp";

			try
			{
				fs = File.Create(fullname);
			}
			catch(Exception)
			{
				// If the file cannot be created, this returns false with no message, unlike a
				// failed write below.
				return false;
			}

			try
			{
				bf.Serialize(fs,this);
			}
			catch(Exception)
			{
				MessageBox.Show("There was an error while saving the project!" + Environment.NewLine + 
								"Disk is full or write access denied.",
								"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				if(fs != null) fs.Close();
			}

			Changed = false;
			return true;
		}

		// Restore project from file
		public static PlusPadProject RestoreProject(string projectpath)
		{
			FileStream fs = null;
			PlusPadProject ppp = null;
			BinaryFormatter bf = new BinaryFormatter();
			// Any type in the stream that ProjectBinder rejects makes Deserialize throw, and the
			// catch below reports it.
			bf.Binder = new ProjectBinder();

			try
			{
				fs = File.OpenRead(projectpath);
			}
			catch 
			{
				// A missing or unreadable file returns null without telling the user.
				return null;
			}

			try
			{
				ppp = (PlusPadProject)bf.Deserialize(fs);
			}
			catch(Exception)
			{
				MessageBox.Show("There was an error while opening the project!" + Environment.NewLine + 
					"The file is either not valid or a previous version no longer supported.",
					"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
				if(fs != null) fs.Close();
			}

			// changed is not serialized, so it is cleared here; setting the field directly raises
			// no event.
			if(ppp != null) ppp.changed = false;
			return ppp;
		}

		// Add padfile to project
		public void AddPadInfo(PadInfo pi)
		{
			padfiles.Add(pi);
		}

		// Remove padfile from project
		public void RemovePadInfo(PadInfo pi)
		{
			padfiles.Remove(pi);
		}

		// Creation date of project
		public DateTime CreationTime
		{
			get
			{
				return created;
			}
			set
			{
				created = value;
			}
		}

		// Last modification of project
		public DateTime LastChangeTime
		{
			get
			{
				return lastchange;
			}
			set
			{
				lastchange = value;
			}
		}

		// Has project changed since last save
		// Propagates changes to the project UI
		public bool Changed
		{
			get
			{
				return changed;
			}
			set
			{
				changed = value;
				if(dv != null)
				{
					dv(this,EventArgs.Empty);
				}
			}
		}

		// Name of project
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
				// Sets the field rather than Changed, so no DataChanged notification is raised;
				// the same holds for Path and the indexer setter.
				changed = true;
			}
		}

		// Path of project
		public string Path
		{
			get
			{
				return path;
			}
			set
			{
				path = value;
				changed = true;
			}
		}

		// Array of PadInfo:s
		public System.Collections.ArrayList Pads
		{
			get
			{
				return padfiles;
			}
			set
			{
				padfiles = value;
			}
		}

		public int PadInfoCount
		{
			get
			{
				return padfiles.Count;
			}
		}

		// Indexer for direct access to PadInfo
		public PadInfo this[int index]
		{
			get
			{
				return((PadInfo)padfiles[index]);
			}
			set
			{
				padfiles[index] = value;
				changed = true;
			}
		}
	
		#region Project options
		
		public enum XMLEncoding
		{
			/// <summary>
			/// Windows_1252 is 0 and UTF_8 is 1, which matches their positions in XMLEncodings;
			/// None falls outside that array.
			/// </summary>
			None = -1,
			Windows_1252,
			UTF_8
		}

		public class ProjectOptions
		{
			private XMLEncoding encoding;
			private bool ForceFullCloseTag;
		}
		#endregion
		
		#region Member variables

		private DateTime created;
		private DateTime lastchange;

		public string[] XMLEncodings = new string[] {"Windows-1252", "UTF-8"};

		[NonSerialized]
		private bool changed;			// is project changed since last save?

		private string name;			// Project name
		private string path;			// Project path
		private ArrayList padfiles;		// Collection of padfiles in project

		[NonSerialized]
		private EventHandler dv;		// DataChanged event handler

		#endregion

		#region Project Event handling

		///<summary>
		/// Event which gets fired when changes are made into project data
		///</summary>
		internal event System.EventHandler DataChanged
		{
			add
			{
				// Combine and Remove build new delegates; the lock stops a concurrent add and
				// remove from overwriting each other's result.
				lock(this)
				{
					dv = (EventHandler)Delegate.Combine(dv, value);
				}
			}

			remove
			{
				lock(this)
				{
					dv = (EventHandler)Delegate.Remove(dv, value);
				}
			}
		}

		#endregion

		#region Project file type restriction

		// Restricts project deserialization to the types a project is made of
		private sealed class ProjectBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// throwOnError is false, so a type that cannot be resolved comes back null and is
				// rejected like a disallowed one.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if(type == null || !IsAllowed(type))
					throw new SerializationException("Type not allowed in project file: " + typeName);
				return type;
			}

			private static bool IsAllowed(Type type)
			{
				// Arrays are judged by their element type, so string[] passes and an array of
				// delegates fails.
				if(type.IsArray)
					return IsAllowed(type.GetElementType());
				// This is checked before the assembly test, so delegate types declared in this
				// assembly are rejected too.
				if(typeof(Delegate).IsAssignableFrom(type))
					return false;
				if(type.IsGenericType)
				{
					foreach(Type arg in type.GetGenericArguments())
						if(!IsAllowed(arg)) return false;
					// A generic passes only if every argument passes and the type comes from
					// System.Collections.Generic in the core library; List<string> passes,
					// List<EventHandler> does not.
					return type.Assembly == typeof(object).Assembly && type.Namespace == "System.Collections.Generic";
				}
				if(type.Assembly == typeof(PlusPadProject).Assembly)
					return true;
				return type.IsPrimitive || type.IsEnum || type == typeof(object) || type == typeof(string) ||
					type == typeof(DateTime) || type == typeof(decimal) || type == typeof(TimeSpan) ||
					type == typeof(Guid) || type == typeof(Version) || type == typeof(ArrayList) || type == typeof(Hashtable);
			}
		}

		#endregion

	}
}
