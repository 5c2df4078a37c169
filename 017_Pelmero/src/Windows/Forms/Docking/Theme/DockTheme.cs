using System;
using System.ComponentModel;
using System.Reflection;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
	/// The theme of a <see cref="DockModel"/>: the themes of its auto-hide panels, containers,
	/// document and tool windows, placeholders, splitters and floating forms. Every change in a
	/// sub-theme reaches the model through the RepaintRequest or LayoutRequest event.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(Pelmero.Windows.Forms.Docking.Design.DockThemeConverter))]
	public class DockTheme : ICloneable, IDisposable
	{
		#region Fields
		private bool					disposed;
		private bool					eventsSuspended;
		[NonSerialized]
		private DockModel				model;
		[NonSerialized]
		private IThemeOwner				themeOwner;
		private DockAutoHidePanelTheme	autoHidePanelTheme;
		private DockContainerTheme		containerTheme;
		private DockDocumentWindowTheme	documentWindowTheme;
		private FloatingTheme			floatingWindowTheme;
		private DockSplitterTheme		horizontalSplitterTheme;
		private DockSplitterTheme		verticalSplitterTheme;
		private DockPlaceholderTheme	placeholderTheme;
		private DockToolWindowTheme		toolWindowTheme;

		/// <summary>
		/// Pairs of a ThemePart name prefix and the path of the sub-theme its properties belong
		/// to. A longer prefix comes before a shorter one it begins with. The rest of a part's
		/// name is the property; a rest of "Theme" names the sub-theme itself.
		/// </summary>
		private static readonly string[] partPaths = new string[]
		{
			"AutoHidePanel",		"AutoHidePanelTheme",
			"AutoHide",				"AutoHidePanelTheme",
			"DockContainer",		"ContainerTheme",
			"DockDocumentWindow",	"DocumentWindowTheme",
			"DockDocumentHeader",	"DocumentWindowTheme.HeaderTheme",
			"DockDocumentBody",		"DocumentWindowTheme.BodyTheme",
			"DockDocumentFooter",	"DocumentWindowTheme.FooterTheme",
			"DockDocument",			"DocumentWindowTheme",
			"DockPlaceholder",		"PlaceholderTheme",
			"DockToolWindowHeader",	"ToolWindowTheme.HeaderTheme",
			"DockToolWindowBody",	"ToolWindowTheme.BodyTheme",
			"DockToolWindowFooter",	"ToolWindowTheme.FooterTheme",
			"DockToolWindow",		"ToolWindowTheme",
			"VerticalSplitter",		"VerticalSplitterTheme",
			"HorizontalSplitter",	"HorizontalSplitterTheme",
			"FloatingForm",			"FloatingWindowTheme"
		};
		#endregion

		#region Constructors
		/// <summary>
		/// Builds a theme of default sub-themes.
		/// </summary>
		public DockTheme()
		{
			autoHidePanelTheme		= new DockAutoHidePanelTheme();
			containerTheme			= new DockContainerTheme();
			documentWindowTheme		= new DockDocumentWindowTheme();
			floatingWindowTheme		= new FloatingTheme();
			horizontalSplitterTheme	= new DockSplitterTheme();
			verticalSplitterTheme	= new DockSplitterTheme();
			placeholderTheme		= new DockPlaceholderTheme();
			toolWindowTheme			= new DockToolWindowTheme();
			AssignSubThemes();
		}

		/// <summary>
		/// A deep copy: each sub-theme goes through its own copy constructor. The model, the owner
		/// and the subscribers are not copied. A null template throws NullReferenceException.
		/// </summary>
		public DockTheme(DockTheme themeTemplate)
		{
			autoHidePanelTheme		= new DockAutoHidePanelTheme(themeTemplate.AutoHidePanelTheme);
			containerTheme			= new DockContainerTheme(themeTemplate.ContainerTheme);
			documentWindowTheme		= new DockDocumentWindowTheme(themeTemplate.DocumentWindowTheme);
			floatingWindowTheme		= new FloatingTheme(themeTemplate.FloatingWindowTheme);
			horizontalSplitterTheme	= new DockSplitterTheme(themeTemplate.HorizontalSplitterTheme);
			verticalSplitterTheme	= new DockSplitterTheme(themeTemplate.VerticalSplitterTheme);
			placeholderTheme		= new DockPlaceholderTheme(themeTemplate.PlaceholderTheme);
			toolWindowTheme			= new DockToolWindowTheme(themeTemplate.ToolWindowTheme);
			AssignSubThemes();
		}

		/// <summary>
		/// A deep copy of the template that belongs to the given model.
		/// </summary>
		public DockTheme(DockTheme themeTemplate, DockModel model) : this(themeTemplate)
		{
			this.model = model;
		}
		#endregion

		#region Methods

		#region public
		/// <summary>
		/// Raises RepaintRequest and tells the owner to repaint, unless events are suspended.
		/// Sub-themes report their changes of look here.
		/// </summary>
		public void NotifyRepaintRequest()
		{
			if (eventsSuspended)
				return;

			if (RepaintRequest != null)
				RepaintRequest(this, EventArgs.Empty);

			if (themeOwner != null)
				themeOwner.RepaintRequest();
		}

		/// <summary>
		/// Raises LayoutRequest and tells the owner to lay out, unless events are suspended.
		/// Sub-themes report their size changes here.
		/// </summary>
		public void NotifyLayoutRequest()
		{
			OnLayoutRequest();
		}

		/// <summary>
		/// Lays out the documents of the model again, after a change in the sizes of the document
		/// headers.
		/// </summary>
		public void RefreshDocumentsLayout()
		{
			if (eventsSuspended || model == null)
				return;

			foreach (DockPanel panel in model.AllPanels)
			{
				DockPanelDocument document = panel as DockPanelDocument;
				if (document != null)
					document.RefreshLayout();
			}
		}

		/// <summary>
		/// Stops the change events until ResumeEvents is called.
		/// </summary>
		public void SuspendEvents()
		{
			eventsSuspended = true;
		}

		/// <summary>
		/// Lets the change events through again; with raise set, a layout and a repaint are
		/// requested once for all the changes made while they were suspended.
		/// </summary>
		public void ResumeEvents(bool raise)
		{
			eventsSuspended = false;
			if (raise)
			{
				OnLayoutRequest();
				NotifyRepaintRequest();
			}
		}

		/// <summary>
		/// Saves the values of the parts the model protects at refresh (its
		/// RefreshProtectedProperties), as pairs of the part and a copy of its value.
		/// </summary>
		public object[] SaveRestrictedProperties()
		{
			if (model == null)
				return new object[0];

			ThemePartCollection parts = model.RefreshProtectedProperties;
			object[] values = new object[parts.Count * 2];
			for (int i = 0; i < parts.Count; i++)
			{
				object owner;
				PropertyInfo property = FindPart(parts[i], out owner);

				values[i * 2] = parts[i];
				if (property != null)
				{
					// A copy, so the saved value stays apart from the theme it came from.
					object value = property.GetValue(owner, null);
					ICloneable cloneable = value as ICloneable;
					values[i * 2 + 1] = cloneable != null ? cloneable.Clone() : value;
				}
			}
			return values;
		}

		/// <summary>
		/// Sets the part values saved by SaveRestrictedProperties on this theme. A pair whose
		/// value does not fit its part throws InvalidCastException.
		/// </summary>
		public void RestoreRestrictedProperties(object[] values)
		{
			for (int i = 0; i + 1 < values.Length; i += 2)
			{
				object owner;
				PropertyInfo property = FindPart((ThemePart)values[i], out owner);
				object value = values[i + 1];

				if (property == null || value == null || !property.CanWrite)
					continue;

				if (!property.PropertyType.IsInstanceOfType(value))
					throw new InvalidCastException();

				property.SetValue(owner, value, null);
			}
		}

		/// <summary>
		/// Compares the eight sub-themes by value; the model, the owner and the subscribers are
		/// ignored, so a clone equals its template.
		/// </summary>
		public override bool Equals(object obj)
		{
			DockTheme other = obj as DockTheme;
			if (other == null)
				return false;

			return other.AutoHidePanelTheme.Equals(AutoHidePanelTheme)
				&& other.ContainerTheme.Equals(ContainerTheme)
				&& other.DocumentWindowTheme.Equals(DocumentWindowTheme)
				&& other.FloatingWindowTheme.Equals(FloatingWindowTheme)
				&& other.HorizontalSplitterTheme.Equals(HorizontalSplitterTheme)
				&& other.VerticalSplitterTheme.Equals(VerticalSplitterTheme)
				&& other.PlaceholderTheme.Equals(PlaceholderTheme)
				&& other.ToolWindowTheme.Equals(ToolWindowTheme);
		}

		/// <summary>
		/// Returns the hashcode for this theme
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// The designer finds these Reset and ShouldSerialize methods by name; each compares with
		/// a newly built default sub-theme.
		/// </summary>
		public virtual void ResetAutoHidePanelTheme()
		{
			AutoHidePanelTheme = new DockAutoHidePanelTheme();
		}

		public virtual void ResetContainerTheme()
		{
			ContainerTheme = new DockContainerTheme();
		}

		public virtual void ResetDocumentWindowTheme()
		{
			DocumentWindowTheme = new DockDocumentWindowTheme();
		}

		public virtual void ResetFloatingWindowTheme()
		{
			FloatingWindowTheme = new FloatingTheme();
		}

		public virtual void ResetHorizontalSplitterTheme()
		{
			HorizontalSplitterTheme = new DockSplitterTheme();
		}

		public virtual void ResetVerticalSplitterTheme()
		{
			VerticalSplitterTheme = new DockSplitterTheme();
		}

		public virtual void ResetPlaceholderTheme()
		{
			PlaceholderTheme = new DockPlaceholderTheme();
		}

		public virtual void ResetToolWindowTheme()
		{
			ToolWindowTheme = new DockToolWindowTheme();
		}
		#endregion

		#region protected internal virtual
		protected internal virtual bool ShouldSerializeAutoHidePanelTheme()
		{
			return !AutoHidePanelTheme.Equals(new DockAutoHidePanelTheme());
		}

		protected internal virtual bool ShouldSerializeContainerTheme()
		{
			return !ContainerTheme.Equals(new DockContainerTheme());
		}

		protected internal virtual bool ShouldSerializeDocumentWindowTheme()
		{
			return !DocumentWindowTheme.Equals(new DockDocumentWindowTheme());
		}

		protected internal virtual bool ShouldSerializeFloatingWindowTheme()
		{
			return !FloatingWindowTheme.Equals(new FloatingTheme());
		}

		protected internal virtual bool ShouldSerializeHorizontalSplitterTheme()
		{
			return !HorizontalSplitterTheme.Equals(new DockSplitterTheme());
		}

		protected internal virtual bool ShouldSerializeVerticalSplitterTheme()
		{
			return !VerticalSplitterTheme.Equals(new DockSplitterTheme());
		}

		protected internal virtual bool ShouldSerializePlaceholderTheme()
		{
			return !PlaceholderTheme.Equals(new DockPlaceholderTheme());
		}

		protected internal virtual bool ShouldSerializeToolWindowTheme()
		{
			return !ToolWindowTheme.Equals(new DockToolWindowTheme());
		}

		/// <summary>
		/// Raises LayoutRequest and tells the owner to lay out, unless events are suspended.
		/// </summary>
		protected virtual void OnLayoutRequest()
		{
			if (eventsSuspended)
				return;

			if (LayoutRequest != null)
				LayoutRequest(this, EventArgs.Empty);

			if (themeOwner != null)
				themeOwner.LayoutRequest();
		}
		#endregion

		#region private
		/// <summary>
		/// Points every sub-theme at this theme, so their changes are reported here.
		/// </summary>
		private void AssignSubThemes()
		{
			autoHidePanelTheme.AssignDockTheme(this);
			containerTheme.AssignDockTheme(this);
			documentWindowTheme.AssignDockTheme(this);
			floatingWindowTheme.AssignDockTheme(this);
			horizontalSplitterTheme.AssignDockTheme(this);
			verticalSplitterTheme.AssignDockTheme(this);
			placeholderTheme.AssignDockTheme(this);
			toolWindowTheme.AssignDockTheme(this);
		}

		/// <summary>
		/// Finds the property a theme part names and the object that holds it, through the
		/// prefixes of partPaths. Returns null for a part with no such property.
		/// </summary>
		private PropertyInfo FindPart(ThemePart part, out object owner)
		{
			string name = part.ToString();
			owner = this;

			for (int i = 0; i < partPaths.Length; i += 2)
			{
				if (!name.StartsWith(partPaths[i]))
					continue;

				string[] path = partPaths[i + 1].Split('.');
				string propertyName = name.Substring(partPaths[i].Length);
				int steps = path.Length;
				if (propertyName == "Theme")
				{
					// The part is the sub-theme itself: its property on the object above it.
					steps--;
					propertyName = path[steps];
				}

				for (int j = 0; j < steps; j++)
					owner = owner.GetType().GetProperty(path[j]).GetValue(owner, null);

				return owner.GetType().GetProperty(propertyName);
			}
			return null;
		}
		#endregion

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the model this theme belongs to.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockModel Model
		{
			get { return model; }
			set { model = value; }
		}

		/// <summary>
		/// Gets or sets the panel this theme overrides the model's theme for; it is told of every
		/// repaint and layout request.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IThemeOwner ThemeOwner
		{
			get { return themeOwner; }
			set { themeOwner = value; }
		}

		/// <summary>
		/// Gets or sets the theme of the auto-hide panels.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockAutoHidePanelTheme AutoHidePanelTheme
		{
			get { return autoHidePanelTheme; }
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "AutoHidePanelTheme");

				autoHidePanelTheme = value;
				autoHidePanelTheme.AssignDockTheme(this);
				OnLayoutRequest();
			}
		}

		/// <summary>
		/// Gets or sets the theme of the containers.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockContainerTheme ContainerTheme
		{
			get { return containerTheme; }
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "ContainerTheme");

				containerTheme = value;
				containerTheme.AssignDockTheme(this);
				OnLayoutRequest();
			}
		}

		/// <summary>
		/// Gets or sets the theme of the document windows.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockDocumentWindowTheme DocumentWindowTheme
		{
			get { return documentWindowTheme; }
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "DocumentWindowTheme");

				documentWindowTheme = value;
				documentWindowTheme.AssignDockTheme(this);
				OnLayoutRequest();
			}
		}

		/// <summary>
		/// Gets or sets the theme of the floating forms.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public FloatingTheme FloatingWindowTheme
		{
			get { return floatingWindowTheme; }
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "FloatingWindowTheme");

				floatingWindowTheme = value;
				floatingWindowTheme.AssignDockTheme(this);
				OnLayoutRequest();
			}
		}

		/// <summary>
		/// Gets or sets the theme of the horizontal splitters.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockSplitterTheme HorizontalSplitterTheme
		{
			get { return horizontalSplitterTheme; }
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "HorizontalSplitterTheme");

				horizontalSplitterTheme = value;
				horizontalSplitterTheme.AssignDockTheme(this);
				OnLayoutRequest();
			}
		}

		/// <summary>
		/// Gets or sets the theme of the vertical splitters.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockSplitterTheme VerticalSplitterTheme
		{
			get { return verticalSplitterTheme; }
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "VerticalSplitterTheme");

				verticalSplitterTheme = value;
				verticalSplitterTheme.AssignDockTheme(this);
				OnLayoutRequest();
			}
		}

		/// <summary>
		/// Gets or sets the theme of the placeholders.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockPlaceholderTheme PlaceholderTheme
		{
			get { return placeholderTheme; }
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "PlaceholderTheme");

				placeholderTheme = value;
				placeholderTheme.AssignDockTheme(this);
				OnLayoutRequest();
			}
		}

		/// <summary>
		/// Gets or sets the theme of the tool windows.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockToolWindowTheme ToolWindowTheme
		{
			get { return toolWindowTheme; }
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "ToolWindowTheme");

				toolWindowTheme = value;
				toolWindowTheme.AssignDockTheme(this);
				OnLayoutRequest();
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when the windows of the theme are requested to repaint.
		/// </summary>
		public event EventHandler RepaintRequest;

		/// <summary>
		/// Occurs when the windows of the theme are requested to repaint and layout.
		/// </summary>
		public event EventHandler LayoutRequest;
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Returns a deep copy with no model, no owner and no subscribers.
		/// </summary>
		public object Clone()
		{
			return new DockTheme(this);
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Disposes the sub-themes; a second call does nothing.
		/// </summary>
		public void Dispose()
		{
			if (!disposed)
			{
				autoHidePanelTheme.Dispose();
				containerTheme.Dispose();
				documentWindowTheme.Dispose();
				floatingWindowTheme.Dispose();
				horizontalSplitterTheme.Dispose();
				verticalSplitterTheme.Dispose();
				placeholderTheme.Dispose();
				toolWindowTheme.Dispose();
				disposed = true;
			}
		}
		#endregion
	}
}
