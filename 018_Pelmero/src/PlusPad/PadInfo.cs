/*
 * Holds one PAD software description as a typed dataset and moves it between XML files, web URLs
 * and a form-style API of string properties. ReadFromFile and ReadFromURL parse XML into a new
 * PadData and call FixPadFile so every table has a first row, then read the flat PADRING element a
 * second time through a DOM. CreatePadFile builds the same one-row-per-table shape from scratch.
 * Most properties read or write one column of row 0 of one table, returning "" or ignoring the
 * write when that row is missing, and pair with an IsValid regex or list check and a Comment hint
 * string. WritePadFile serializes the dataset, lets ClearFile prune unused sections and
 * untranslated languages, then saves; the paddata field is the single shared state, and Clone
 * hands the same dataset to the new instance.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Net;
using System.ComponentModel;
using System.Collections;
using System.Text.RegularExpressions;

namespace Pelmero.PlusPad
{
	/// <summary>
	/// Serializable, so encoding, includeLang and paddata travel with the object while
	/// lastSelectedLanguage is skipped. Every accessor below goes through row 0 of a PadData table,
	/// which FixPadFile or CreatePadFile provides.
	/// </summary>
	[Serializable]
	public class PadInfo
	{
		/// <summary>
		/// Null until ReadFromFile, ReadFromURL or CreatePadFile runs. While null, every property
		/// getter falls into its catch and returns "" and every setter does nothing, because the
		/// null dereference throws inside the try; ClearLanguage and IsLanguageEmpty dereference it
		/// outside any try, so they need loaded or created data first.
		/// </summary>
		private PadData paddata	= null;
		/// <summary>
		/// Written verbatim into the XML declaration by WritePadFile; an empty string leaves the
		/// encoding attribute out altogether.
		/// </summary>
		string encoding	= "Windows-1252";

		/// <summary>
		/// Searched by substring in ClearFile: each of the eight non-English language blocks is
		/// kept in a written file only when its name, such as "German" or "ChineseSimplified",
		/// occurs somewhere in this string, so the default "" drops all eight.
		/// </summary>
		string includeLang	= "";
		/// <summary>
		/// [NonSerialized] keeps it out of serialized state, so a deserialized instance starts it
		/// at 0, which is not one of the PadLanguages values.
		/// </summary>
		[NonSerialized]	internal int lastSelectedLanguage = 0;
		/// <summary>
		/// Numbered from 1 and covering only the eight optional translations; English has no
		/// member, so ClearLanguage and IsLanguageEmpty cannot address it.
		/// </summary>
		public enum PadLanguages
		{
			Spanish	= 1,
			German	= 2,
			French	= 3,
			Italian	= 4,
			Russian	= 5,
			Japanese	= 6,
			ChineseTraditional	= 7,
			ChineseSimplified	= 8
		}

		/// <summary>
		/// Display names for the eight optional languages; the two Chinese entries contain a space,
		/// unlike the enum member names and the names ClearFile searches for in includeLang.
		/// </summary>
		public string[]	LanguageNames =	{"Spanish",	"German",	"French",	"Italian",	"Russian",	"Japanese",	"Chinese Simplified",	"Chinese Traditional"};

		public	PadInfo()
		{
			paddata	= null;
		}

		/// <summary>
		/// Loads a PAD file in two passes over the same path: DataSet.ReadXml with an inferred
		/// schema fills a fresh PadData, FixPadFile adds any missing rows, then an XmlDocument
		/// reads the file again only to recover the top-level PADRING text. Returns false with a
		/// message box when the first pass throws; errors in the DOM pass are swallowed and the
		/// method still returns true.
		/// </summary>
		public bool	ReadFromFile(string	filename)
		{
			try
			{
				// The old dataset is dropped before parsing, so after a failed read the object
				// holds the partly filled new data, not the previous document.
				paddata	= new PadData();
				paddata.ReadXml(filename,XmlReadMode.InferSchema);
				// Must run before the PADRING copy below, which writes into PADRING[0] and would
				// throw on an empty table; FixPadFile makes sure that row exists.
				FixPadFile();

				FileStream fs =	null;
				try
				{
					fs = new FileStream(filename,FileMode.Open);
					XmlDocument	doc	= new XmlDocument();
					// With no resolver, the DOM pass fetches no DTDs or external entities that the
					// file refers to.
					doc.XmlResolver = null;
					doc.Load(fs);

					// The indexer returns the first child element with that name, so a root with
					// another name gives null and the PADRING step is skipped.
					XmlNode	top	= doc["XML_DIZ_INFO"];

					if(top	!= null	&& top["PADRING"] != null)
					{
						// A written file stores PADRING flattened to a single element (see
						// ClearFile), so its whole inner text is the ring description; for
						// <PADRING>abc</PADRING>, ringdesc is "abc".
						string ringdesc	= top["PADRING"].InnerText;
						try
						{
							// Setting the form flag to "Y" marks the section as in use, so a later
							// WritePadFile keeps and flattens it instead of removing it.
							paddata.PADRING[0].PADRING_FORM	= "Y";
							paddata.PADRING[0].PADRING	= ringdesc;
						}
						catch{}
					}

				}
				catch
				{

				}
				finally
				{
					if(fs != null)
					{
						fs.Close();
					}
				}
			}
			catch(	Exception e)
			{
				MessageBox.Show("There was an error while importing your data: " +	e.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same two-pass load as ReadFromFile, but the XML comes from an HTTP request. A malformed
		/// URL or any failure to get a response returns false without a message; only errors while
		/// parsing the downloaded body show a message box.
		/// </summary>
		public bool	ReadFromURL(string url)
		{
			try
			{
				paddata	= new PadData();

				// A malformed url throws here and lands in the outer catch, which returns false
				// silently.
				Uri	uri	= new Uri(url);


				HttpWebResponse	response = null;
				Stream fs;

				HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(uri);

				// GetResponse throws when this expires, and the catch below turns that into a
				// false result.
				request.Timeout	= 30000; //30	seconds

				try
				{
					// fs and response are assigned only when GetResponse returns; on any throw the
					// method returns before reaching the finally below, so response is never null
					// there.
					response = (HttpWebResponse)request.GetResponse();
					fs = response.GetResponseStream();
				}
				catch
				{
					// A failed request, such as a missing page, reads nothing.
					return false;
				}


				try
				{

					if(fs != null)
					{
						// A network response stream is read once and cannot seek, so the body is
						// buffered in memory to be parsed twice, first by the dataset and then by
						// XmlDocument.
						MemoryStream ms = new MemoryStream();
						fs.CopyTo(ms);
						// Rewinding after CopyTo is required; otherwise ReadXml would start at the
						// end of the buffer and see no data.
						ms.Position = 0;
						paddata.ReadXml(ms,XmlReadMode.InferSchema);
						FixPadFile();
						// Second rewind for the DOM pass, since ReadXml has consumed the buffer.
						ms.Position = 0;
						XmlDocument	doc	= new XmlDocument();
						doc.XmlResolver = null;
						doc.Load(ms);

						XmlNode	top	= doc["XML_DIZ_INFO"];

						if(top	!= null	&& top["PADRING"] != null)
						{
							string ringdesc	= top["PADRING"].InnerText;
							try
							{
								// Same PADRING recovery as in ReadFromFile; a throw on an empty
								// PADRING table is absorbed by the empty catch.
								paddata.PADRING[0].PADRING_FORM	= "Y";
								paddata.PADRING[0].PADRING	= ringdesc;
							}
							catch{}
						}

					}
				}
				catch(Exception	e)
				{
					MessageBox.Show("There was an error while importing your data: " +	e.Message);
					return false;
				}
				finally
				{
					response.Close();
					if(fs != null)
					{
						fs.Close();
					}
				}

			}
			catch
			{
				return false;
			}

			return true;

		}
		/// <summary>
		/// Serializes the dataset into a string that starts with a hand-built XML declaration,
		/// strips the namespace attribute text, reparses the result as a DOM, prunes it with
		/// ClearFile and saves it. Returns false on any failure; only failures after serialization
		/// show a message box naming the destination.
		/// </summary>
		public bool	WritePadFile(string	destination)
		{
			// The check is case-sensitive, so "pad.XML" becomes "pad.XML.xml".
			if(!destination.EndsWith(".xml"))
			{
				destination	+= ".xml";
			}

			try
			{
				// With the default encoding the declaration reads <?xml version="1.0"
				// encoding="Windows-1252" ?>; with "" it is just <?xml version="1.0" ?>.
				string writeencoding = encoding;
				if(writeencoding != "")
					writeencoding =	"encoding=\"" + writeencoding + "\" ";

				StringBuilder outputstring = new StringBuilder();
				outputstring.Append("<?xml version=\"1.0\" " + writeencoding + "?>");

				// The StringWriter appends to outputstring itself, so the dataset XML lands right
				// after the declaration in the same buffer.
				StringWriter tw	= new StringWriter(	outputstring );
				try
				{

					// IgnoreSchema writes the data only, so no inline XSD enters the file.
					paddata.WriteXml(tw,XmlWriteMode.IgnoreSchema);
				}
				catch
				{
					// Returning inside the try still runs the finally, so the writer is closed on
					// this path too.
					return false;
				}
				finally
				{
					if(tw != null)
						tw.Close();

				}

				// Removing this exact attribute text from the buffer before parsing keeps the
				// namespace declaration out of the saved file; text spelled any other way is not
				// matched and stays.
				string xmlNamespace	= @"xmlns=""http://tempuri.org/PadFile.xsd""";
				outputstring.Replace(xmlNamespace,"");

				StringReader sr	= new StringReader(outputstring.ToString());

				XmlDocument	xdoc = new XmlDocument();
				xdoc.Load(sr);


				// Pruning has to happen on the reloaded DOM and before Save, because the dataset
				// itself keeps every section and every language row.
				ClearFile(xdoc);
				// XmlDocument.Save picks the file's byte encoding from the declaration's encoding
				// attribute, which is why that attribute is built from the encoding field.
				xdoc.Save(destination);


			}
			catch
			{
				// Reached when reparsing, pruning or saving fails, for example on an unwritable
				// path; serialization failures returned false above without this message.
				MessageBox.Show("Cannot write the file:" + destination, "Error", MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Removes from the serialized document the optional sections the user has not enabled:
		/// ASP, ESC, TPA, MSN and PADRING when their FORM column is "", and each non-English
		/// description whose name is absent from includeLang. Each check has its own try, so a
		/// missing row or element only skips that one step and the rest still run.
		/// </summary>
		private	void ClearFile(XmlDocument xdoc	)
		{
			XmlNode	top	= xdoc["XML_DIZ_INFO"];
			if(top ==	null)
				return;

			XmlNode	node1 = null;
			XmlNode	node2 = null;

			try
			{
				// ASP[0] throws when the table has no row; the catch then leaves the ASP element
				// in place.
				if(paddata.ASP[0].ASP_FORM ==	"")
				{
					node1 =	top["ASP"];
					if(node1 != null)
						top.RemoveChild(node1);
				}
			}
			catch{}

			try
			{
				if(paddata.ESC[0].ESC_FORM ==	"")
				{
					node1 =	top["ESC"];
					if(node1 != null)
						top.RemoveChild(node1);
				}
			}
			catch{}

			try
			{
				if(paddata.TPA[0].TPA_FORM ==	"")
				{
					node1 =	top["TPA"];
					if(node1 != null)
						top.RemoveChild(node1);
				}
			}
			catch{}

			try
			{
				if(paddata.MSN[0].MSN_FORM ==	"")
				{
					node1 =	top["MSN"];
					if(node1 != null)
						top.RemoveChild(node1);
				}
			}
			catch{}

			try
			{

				if(paddata.PADRING[0].PADRING_FORM == "")
				{
					node1 =	top["PADRING"];
					if(node1 != null)
						top.RemoveChild(node1);

				}
				else
				{
					// Flattens the section: for
					// <PADRING><PADRING_FORM>Y</PADRING_FORM><PADRING>text</PADRING></PADRING> the
					// flag child is removed and the outer element is swapped for its inner PADRING
					// child, leaving <PADRING>text</PADRING>, the shape ReadFromFile reads back.
					node1 =	top["PADRING"];
					node2 =	node1["PADRING_FORM"];
					if(node2 != null)
					{
						node1.RemoveChild(node2);
					}
					node2 =	node1["PADRING"];
					top.ReplaceChild(node2,node1);
				}

			}
			catch{}


			try
			{
				// IndexOf is a substring test; with includeLang "Spanish,German" this block and
				// the German one keep their elements and the other six language elements are
				// removed. If Program_Descriptions is absent, node1 is null and the catch skips
				// the step.
				if(includeLang.IndexOf("Spanish") == -1)
				{
					node1 =	top["Program_Descriptions"];
					node2 =	node1["Spanish"];
					if(node2 != null)
						node1.RemoveChild(node2);

				}
			}
			catch{}

			try
			{
				if(includeLang.IndexOf("German") == -1)
				{
					node1 =	top["Program_Descriptions"];
					node2 =	node1["German"];
					if(node2 != null)
						node1.RemoveChild(node2);

				}
			}
			catch{}

			try
			{
				if(includeLang.IndexOf("French") == -1)
				{
					node1 =	top["Program_Descriptions"];
					node2 =	node1["French"];
					if(node2 != null)
						node1.RemoveChild(node2);

				}
			}
			catch{}

			try
			{
				if(includeLang.IndexOf("Italian") == -1)
				{
					node1 =	top["Program_Descriptions"];
					node2 =	node1["Italian"];
					if(node2 != null)
						node1.RemoveChild(node2);

				}
			}
			catch{}

			try
			{
				if(includeLang.IndexOf("Japanese") == -1)
				{
					node1 =	top["Program_Descriptions"];
					node2 =	node1["Japanese"];
					if(node2 != null)
						node1.RemoveChild(node2);

				}
			}
			catch{}

			try
			{
				// Needs the unspaced name in includeLang; the text "Chinese Traditional" with a
				// space does not contain it.
				if(includeLang.IndexOf("ChineseTraditional") == -1)
				{
					node1 =	top["Program_Descriptions"];
					node2 =	node1["ChineseTraditional"];
					if(node2 != null)
						node1.RemoveChild(node2);

				}
			}
			catch{}

			try
			{
				if(includeLang.IndexOf("ChineseSimplified") == -1)
				{
					node1 =	top["Program_Descriptions"];
					node2 =	node1["ChineseSimplified"];
					if(node2 != null)
						node1.RemoveChild(node2);

				}
			}
			catch{}
			try
			{
				if(includeLang.IndexOf("Russian") == -1)
				{
					node1 =	top["Program_Descriptions"];
					node2 =	node1["Russian"];
					if(node2 != null)
						node1.RemoveChild(node2);

				}
			}
			catch{}
			return;
		}

		/// <summary>
		/// Gives every table of a freshly read dataset at least one row, so the row-0 accessors and
		/// ClearFile have something to read. Parent tables are filled before their children because
		/// child rows take the parent's row 0 as their relation argument: Company_Info before
		/// Contact_Info and Support_Info, Program_Info before File_Info and Expire_Info,
		/// Program_Descriptions before the language tables, Web_Info before the URL tables. One try
		/// covers every step, so an exception stops the remaining tables from being filled without
		/// any report.
		/// </summary>
		private void FixPadFile()
		{
			try
			{
				// Tables that already have rows are left alone, so values read from the file are
				// never overwritten and rows beyond the first are kept.
				if(paddata.MASTER_PAD_VERSION_INFO.Rows.Count == 0)
				{
					paddata.MASTER_PAD_VERSION_INFO.AddMASTER_PAD_VERSION_INFORow("1.5","Portable Application Description, or PAD for short, is a data set that is used by shareware authors to disseminate information to anyone interested in their software products. To find out more go to http://www.asp-shareware.org/pad", "Pelmero PlusPad 1.0");
				}

				if(paddata.Company_Info.Rows.Count == 0)
				{
					paddata.Company_Info.AddCompany_InfoRow("", "",	"",	"",	"",	"",	"",	"");
				}

				if(paddata.Contact_Info.Rows.Count == 0)
				{
					// Company_Info[0] exists at this point, either read from the file or added
					// just above.
					paddata.Contact_Info.AddContact_InfoRow("","","","","","",paddata.Company_Info[0]);
				}

				if(paddata.Support_Info.Rows.Count == 0)
				{
					paddata.Support_Info.AddSupport_InfoRow("", "",	"",	"",	"",	"",	"",	paddata.Company_Info[0]);
				}

				if(paddata.Program_Info.Rows.Count == 0)
				{
					paddata.Program_Info.AddProgram_InfoRow("", "",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"");
				}


				if(paddata.File_Info.Rows.Count	== 0)
				{
					paddata.File_Info.AddFile_InfoRow("","","","","","","",paddata.Program_Info[0]);
				}

				if(paddata.Expire_Info.Rows.Count == 0)
				{
					paddata.Expire_Info.AddExpire_InfoRow("","","","","","","",paddata.Program_Info[0]);
				}

				if(paddata.Program_Descriptions.Rows.Count == 0)
				{
					// Called without values; this row is the parent passed to each of the nine
					// language rows below.
					paddata.Program_Descriptions.AddProgram_DescriptionsRow();
				}

				if(paddata.English.Rows.Count == 0)
				{
					paddata.English.AddEnglishRow("","","","","","",paddata.Program_Descriptions[0]);
				}

				if(paddata.Spanish.Rows.Count == 0)
				{
					paddata.Spanish.AddSpanishRow("","","","","","",paddata.Program_Descriptions[0]);
				}

				if(paddata.German.Rows.Count == 0)
				{
					paddata.German.AddGermanRow("","","","","","",paddata.Program_Descriptions[0]);
				}

				if(paddata.French.Rows.Count == 0)
				{
					paddata.French.AddFrenchRow("","","","","","",paddata.Program_Descriptions[0]);
				}

				if(paddata.Italian.Rows.Count == 0)
				{
					paddata.Italian.AddItalianRow("","","","","","",paddata.Program_Descriptions[0]);
				}

				if(paddata.Russian.Rows.Count == 0)
				{
					paddata.Russian.AddRussianRow("","","","","","",paddata.Program_Descriptions[0]);
				}

				if(paddata.Japanese.Rows.Count == 0)
				{
					paddata.Japanese.AddJapaneseRow("","","","","","",paddata.Program_Descriptions[0]);
				}

				if(paddata.ChineseSimplified.Rows.Count == 0)
				{
					paddata.ChineseSimplified.AddChineseSimplifiedRow("","","","","","",paddata.Program_Descriptions[0]);
				}

				if(paddata.ChineseTraditional.Rows.Count == 0)
				{
					paddata.ChineseTraditional.AddChineseTraditionalRow("","","","","","",paddata.Program_Descriptions[0]);
				}

				if(paddata.Web_Info.Rows.Count == 0)
				{
					// Parent row for the Application_URLs and Download_URLs rows added next.
					paddata.Web_Info.AddWeb_InfoRow();
				}


				if(paddata.Application_URLs.Rows.Count == 0)
				{
					paddata.Application_URLs.AddApplication_URLsRow("","","","","",paddata.Web_Info[0]);
				}

				if(paddata.Download_URLs.Rows.Count	== 0)
				{
					paddata.Download_URLs.AddDownload_URLsRow("","","","",paddata.Web_Info[0]);
				}


				if(paddata.Permissions.Rows.Count == 0)
				{
					paddata.Permissions.AddPermissionsRow("","");
				}


				// All arguments are "", so the added FORM columns are empty and ClearFile drops
				// the ASP, ESC, TPA, MSN and PADRING sections on write until a user sets them.
				if(paddata.ASP.Rows.Count == 0)
				{
					paddata.ASP.AddASPRow("","","");
				}


				if(paddata.ESC.Rows.Count == 0)
				{
					paddata.ESC.AddESCRow("","","");
				}


				if(paddata.TPA.Rows.Count == 0)
				{
					paddata.TPA.AddTPARow("","","","");
				}


				if(paddata.MSN.Rows.Count == 0)
				{
					paddata.MSN.AddMSNRow("","");
				}


				if(paddata.PADRING.Rows.Count == 0)
				{
					paddata.PADRING.AddPADRINGRow("","");
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Replaces the current data with a new dataset holding exactly one empty row per table,
		/// added in the same parent-before-child order as FixPadFile, with the version stamped as
		/// "1.15", the value PadFileVersionIsValid accepts.
		/// </summary>
		public void	CreatePadFile()
		{
			paddata	= new PadData();
			// Naming the dataset sets the root element of written XML to XML_DIZ_INFO, the element
			// ClearFile looks for; under another root ClearFile would find nothing and prune
			// nothing.
			paddata.DataSetName	= "XML_DIZ_INFO";

			paddata.MASTER_PAD_VERSION_INFO.AddMASTER_PAD_VERSION_INFORow("1.15","Portable Application Description, or PAD for short, is a data set that is used by shareware authors to disseminate information to anyone interested in their software products. To find out more go to http://www.asp-shareware.org/pad", "Pelmero PlusPad 1.0");
			paddata.Company_Info.AddCompany_InfoRow("",	"",	"",	"",	"",	"",	"",	"");
			paddata.Contact_Info.AddContact_InfoRow("","","","","","",paddata.Company_Info[0]);
			paddata.Support_Info.AddSupport_InfoRow("",	"",	"",	"",	"",	"",	"",	paddata.Company_Info[0]);
			paddata.Program_Info.AddProgram_InfoRow("",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"",	"");
			paddata.File_Info.AddFile_InfoRow("","","","","","","",paddata.Program_Info[0]);
			paddata.Expire_Info.AddExpire_InfoRow("","","","","","","",paddata.Program_Info[0]);
			paddata.Program_Descriptions.AddProgram_DescriptionsRow();

			paddata.English.AddEnglishRow("","","","","","",paddata.Program_Descriptions[0]);
			paddata.Spanish.AddSpanishRow("","","","","","",paddata.Program_Descriptions[0]);
			paddata.German.AddGermanRow("","","","","","",paddata.Program_Descriptions[0]);
			paddata.French.AddFrenchRow("","","","","","",paddata.Program_Descriptions[0]);
			paddata.Italian.AddItalianRow("","","","","","",paddata.Program_Descriptions[0]);
			paddata.Russian.AddRussianRow("","","","","","",paddata.Program_Descriptions[0]);
			paddata.Japanese.AddJapaneseRow("","","","","","",paddata.Program_Descriptions[0]);
			paddata.ChineseSimplified.AddChineseSimplifiedRow("","","","","","",paddata.Program_Descriptions[0]);
			paddata.ChineseTraditional.AddChineseTraditionalRow("","","","","","",paddata.Program_Descriptions[0]);

			paddata.Web_Info.AddWeb_InfoRow();

			paddata.Application_URLs.AddApplication_URLsRow("","","","","",paddata.Web_Info[0]);
			paddata.Download_URLs.AddDownload_URLsRow("","","","",paddata.Web_Info[0]);
			paddata.Permissions.AddPermissionsRow("","");
			// Every form flag starts as "", so a new file is written without the ASP, TPA, ESC,
			// MSN and PADRING sections until the matching FORM property is set.
			paddata.ASP.AddASPRow("","","");
			paddata.TPA.AddTPARow("","","","");
			paddata.ESC.AddESCRow("","","");
			paddata.MSN.AddMSNRow("","");
			paddata.PADRING.AddPADRINGRow("","");
		}

		/// <summary>
		/// Blanks the six text columns (five description lengths and keywords) of row 0 of the
		/// chosen language table; the row itself stays, so IsLanguageEmpty then returns true. Does
		/// nothing when the table has no row or the value matches no case.
		/// </summary>
		public	void ClearLanguage(PadLanguages	language)
		{
			switch(language)
			{

				case PadLanguages.Spanish:
					if(paddata.Spanish.Rows.Count == 0)
						return;
					paddata.Spanish[0].Char_Desc_2000 =	"";
					paddata.Spanish[0].Char_Desc_250 = "";
					paddata.Spanish[0].Char_Desc_45	= "";
					paddata.Spanish[0].Char_Desc_450 = "";
					paddata.Spanish[0].Char_Desc_80	= "";
					paddata.Spanish[0].Keywords	= "";
					break;
				case PadLanguages.Russian:
					if(paddata.Russian.Rows.Count ==	0)
						return;
					paddata.Russian[0].Char_Desc_2000 =	"";
					paddata.Russian[0].Char_Desc_250 = "";
					paddata.Russian[0].Char_Desc_45	= "";
					paddata.Russian[0].Char_Desc_450 = "";
					paddata.Russian[0].Char_Desc_80	= "";
					paddata.Russian[0].Keywords	= "";
					break;
				case PadLanguages.Japanese:
					if(paddata.Japanese.Rows.Count ==	0)
						return;
					paddata.Japanese[0].Char_Desc_2000 = "";
					paddata.Japanese[0].Char_Desc_250 =	"";
					paddata.Japanese[0].Char_Desc_45 = "";
					paddata.Japanese[0].Char_Desc_450 =	"";
					paddata.Japanese[0].Char_Desc_80 = "";
					paddata.Japanese[0].Keywords = "";
					break;
				case PadLanguages.Italian:
					if(paddata.Italian.Rows.Count ==	0)
						return;
					paddata.Italian[0].Char_Desc_2000 =	"";
					paddata.Italian[0].Char_Desc_250 = "";
					paddata.Italian[0].Char_Desc_45	= "";
					paddata.Italian[0].Char_Desc_450 = "";
					paddata.Italian[0].Char_Desc_80	= "";
					paddata.Italian[0].Keywords	= "";
					break;
				case PadLanguages.German:
					if(paddata.German.Rows.Count ==	0)
						return;
					paddata.German[0].Char_Desc_2000 = "";
					paddata.German[0].Char_Desc_250	= "";
					paddata.German[0].Char_Desc_45 = "";
					paddata.German[0].Char_Desc_450	= "";
					paddata.German[0].Char_Desc_80 = "";
					paddata.German[0].Keywords = "";
					break;
				case PadLanguages.French:
					if(paddata.French.Rows.Count	== 0)
						return;
					paddata.French[0].Char_Desc_2000 = "";
					paddata.French[0].Char_Desc_250	= "";
					paddata.French[0].Char_Desc_45 = "";
					paddata.French[0].Char_Desc_450	= "";
					paddata.French[0].Char_Desc_80 = "";
					paddata.French[0].Keywords = "";
					break;
				case PadLanguages.ChineseSimplified:
					if(paddata.ChineseSimplified.Rows.Count == 0)
						return;
					paddata.ChineseSimplified[0].Char_Desc_2000	= "";
					paddata.ChineseSimplified[0].Char_Desc_250 = "";
					paddata.ChineseSimplified[0].Char_Desc_45 =	"";
					paddata.ChineseSimplified[0].Char_Desc_450 = "";
					paddata.ChineseSimplified[0].Char_Desc_80 =	"";
					paddata.ChineseSimplified[0].Keywords =	"";
					break;
				case PadLanguages.ChineseTraditional:
					if(paddata.ChineseTraditional.Rows.Count == 0)
						return;
					paddata.ChineseTraditional[0].Char_Desc_2000 = "";
					paddata.ChineseTraditional[0].Char_Desc_250	= "";
					paddata.ChineseTraditional[0].Char_Desc_45 = "";
					paddata.ChineseTraditional[0].Char_Desc_450	= "";
					paddata.ChineseTraditional[0].Char_Desc_80 = "";
					paddata.ChineseTraditional[0].Keywords = "";
					break;

			}
		}

		/// <summary>
		/// Returns true when the language table has no row or when all six columns of row 0 equal
		/// ""; one non-empty column, even keywords alone, makes it false. A value outside the enum
		/// skips every case and returns false.
		/// </summary>
		public	bool IsLanguageEmpty(PadLanguages language)
		{
			switch(language)
			{
				case PadLanguages.Spanish:
					if(paddata.Spanish.Rows.Count == 0)
						return	true;
					if(paddata.Spanish[0].Char_Desc_2000 ==	"" && paddata.Spanish[0].Char_Desc_250 == ""  && paddata.Spanish[0].Char_Desc_45 ==	""	&& paddata.Spanish[0].Char_Desc_450	== "" && paddata.Spanish[0].Char_Desc_80 ==	"" && paddata.Spanish[0].Keywords ==""	)
					{
						return	true;
					}
					break;
				case PadLanguages.Russian:
					if(paddata.Russian.Rows.Count ==	0)
						return	true;
					if(paddata.Russian[0].Char_Desc_2000 ==	"" && paddata.Russian[0].Char_Desc_250 == ""  && paddata.Russian[0].Char_Desc_45 ==	""	&& paddata.Russian[0].Char_Desc_450	== "" && paddata.Russian[0].Char_Desc_80 ==	"" && paddata.Russian[0].Keywords ==""	)
					{
						return	true;
					}
					break;
				case PadLanguages.Japanese:
					if(paddata.Japanese.Rows.Count ==	0)
						return	true;
					if(paddata.Japanese[0].Char_Desc_2000 ==	"" && paddata.Japanese[0].Char_Desc_250	== "" && paddata.Japanese[0].Char_Desc_45 == "" && paddata.Japanese[0].Char_Desc_450 == "" && paddata.Japanese[0].Char_Desc_80 ==	"" && paddata.Japanese[0].Keywords == "" )
					{
						return	true;
					}
					break;
				case PadLanguages.Italian:
					if(paddata.Italian.Rows.Count ==	0)
						return	true;
					if(paddata.Italian[0].Char_Desc_2000 ==	"" && paddata.Italian[0].Char_Desc_250 == ""  && paddata.Italian[0].Char_Desc_45 ==	""	&& paddata.Italian[0].Char_Desc_450	== "" && paddata.Italian[0].Char_Desc_80 ==	"" && paddata.Italian[0].Keywords ==""	)
					{
						return	true;
					}
					break;
				case PadLanguages.German:
					if(paddata.German.Rows.Count ==	0)
						return	true;
					if(paddata.German[0].Char_Desc_2000	== "" && paddata.German[0].Char_Desc_250 ==	""	&& paddata.German[0].Char_Desc_45 == "" && paddata.German[0].Char_Desc_450 == "" && paddata.German[0].Char_Desc_80 == "" && paddata.German[0].Keywords == ""	)
					{
						return	true;
					}
					break;
				case PadLanguages.French:
					if(paddata.French.Rows.Count ==	0)
						return	true;
					if(paddata.French[0].Char_Desc_2000	== "" && paddata.French[0].Char_Desc_250 ==	""	&& paddata.French[0].Char_Desc_45 == "" && paddata.French[0].Char_Desc_450 == "" && paddata.French[0].Char_Desc_80 == "" && paddata.French[0].Keywords == ""	)
					{
						return	true;
					}
					break;
				case PadLanguages.ChineseSimplified:
					if(paddata.ChineseSimplified.Rows.Count == 0)
						return	true;
					if(paddata.ChineseSimplified[0].Char_Desc_2000 ==	"" && paddata.ChineseSimplified[0].Char_Desc_250 ==	"" && paddata.ChineseSimplified[0].Char_Desc_45 == "" && paddata.ChineseSimplified[0].Char_Desc_450 ==	"" && paddata.ChineseSimplified[0].Char_Desc_80	== "" && paddata.ChineseSimplified[0].Keywords == "" )
					{
						return	true;
					}
					break;
				case PadLanguages.ChineseTraditional:
					if(paddata.ChineseTraditional.Rows.Count == 0)
						return	true;
					if(paddata.ChineseTraditional[0].Char_Desc_2000	== "" && paddata.ChineseTraditional[0].Char_Desc_250 ==	 "" && paddata.ChineseTraditional[0].Char_Desc_45 == "" && paddata.ChineseTraditional[0].Char_Desc_450 == "" && paddata.ChineseTraditional[0].Char_Desc_80 == "" && paddata.ChineseTraditional[0].Keywords == "")
					{
						return	true;
					}
					break;
			}
			return false;
		}



		/// <summary>
		/// Used by Clone to set the private field of another instance.
		/// </summary>
		private	void SetPadData(PadData	p)
		{
			paddata	= p;
		}

		/// <summary>
		/// Returns a new PadInfo that refers to the same PadData object, not a copy, so edits
		/// through either instance show in both; encoding and includeLang are not carried over and
		/// keep their defaults in the copy.
		/// </summary>
		public PadInfo Clone()
		{
			PadInfo	copy = new PadInfo();
			copy.SetPadData(paddata);
			return	copy;
		}

		//
		//	Public	interface, properties
		//

		internal PadData PadD
		{
			// Exposes the live dataset itself; changes made through it bypass the try/catch guards
			// of the properties below.
			get{ return paddata;}
		}

		public string Encoding
		{
			get {	return encoding;}
			set{encoding = value;}
		}

		public string IncludeLang
		{
			get	{	return includeLang;}
			set{includeLang=value;}
		}



		//
		//	Validation functions
		//

		public string PadFileVersion
		{
			// Read-only here: the version comes from the loaded file, FixPadFile or CreatePadFile.
			// Returns "" when no version row exists.
			get
			{
				try
				{
					return paddata.MASTER_PAD_VERSION_INFO[0].MASTER_PAD_VERSION;
				}
				catch
				{
					return "";
				}
			}

		}



		internal bool PadFileVersionIsValid
		{
			get
			{
				// Exact string comparison; "1.15" passes, while "1.150" or " 1.15" does not.
				return   (PadFileVersion == "1.15");
			}
		}



		internal string PadFileVersionComment
		{
			get
			{
				return "Currently supported pad version is 1.15";
			}
		}


		/// <summary>
		/// Getter and setter follow the pattern shared by most properties below: work on row 0 of
		/// one table, return "" when reading fails and drop the value silently when writing fails,
		/// for example before any data is loaded.
		/// </summary>
		public string PadFileEditor
		{
			get
			{
				try
				{
					return paddata.MASTER_PAD_VERSION_INFO[0].MASTER_PAD_EDITOR;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.MASTER_PAD_VERSION_INFO[0].MASTER_PAD_EDITOR = value;
				}
				catch{}
			}

		}



		internal bool PadFileEditorIsValid
		{
			get
			{
				// Editor and information texts are not checked; both always count as valid and
				// their hint strings are empty.
				return  true;
			}
		}



		internal string PadFileEditorComment
		{
			get
			{
				return "";
			}
		}

		public string PadFileInformation
		{
			get
			{
				try
				{
					return paddata.MASTER_PAD_VERSION_INFO[0].MASTER_PAD_INFO;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.MASTER_PAD_VERSION_INFO[0].MASTER_PAD_INFO = value;
				}
				catch{}
			}

		}



		internal bool PadFileInformationIsValid
		{
			get
			{
				return  true;
			}
		}



		internal string PadFileInformationComment
		{
			get
			{
				return "";
			}
		}



		public string CompanyName
		{
			get
			{
				try
				{
					return paddata.Company_Info[0].Company_Name;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Company_Info[0].Company_Name = value;
				}
				catch{}
			}

		}



		internal bool CompanyNameIsValid
		{
			get
			{
				// The negated class forbids '<' and tab, so no markup tag can start inside the
				// field; length 2-40. "Ab" passes, "A" and "A<B" fail. The lazy ? changes nothing
				// about which strings match, because ^ and \Z anchor both ends.
				return Regex.IsMatch(CompanyName,@"^[^<\x09]{2,40}?\Z");
			}
		}



		internal string CompanyNameComment
		{
			get
			{
				return "2-40 characters";
			}
		}



		public string CompanyAddress1
		{
			get
			{
				try
				{
					return paddata.Company_Info[0].Address_1;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Company_Info[0].Address_1 = value;
				}
				catch{}
			}

		}



		internal bool CompanyAddress1IsValid
		{
			get
			{
				// Either empty or 1-40 characters from letters, digits, space, '.', '-', ',', '#'
				// and the character range \xbc-\xff, where accented letters such as é fall. "12
				// Main St." passes; "Flat 3/4" fails on the '/'.
				return Regex.IsMatch(CompanyAddress1,@"^([a-zA-Z\xbc-\xff0-9\ \.\-\,#]{1,40}?){0,1}\Z");
			}
		}



		internal string CompanyAddress1Comment
		{
			get
			{
				return "0-40 characters";
			}
		}



		public string CompanyAddress2
		{
			get
			{
				try
				{
					return paddata.Company_Info[0].Address_2;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Company_Info[0].Address_2 = value;
				}
				catch{}
			}

		}



		internal bool CompanyAddress2IsValid
		{
			get
			{
				return Regex.IsMatch(CompanyAddress2,@"^([a-zA-Z\xbc-\xff0-9\ \.\-\,#]{1,40}?){0,1}\Z");
			}
		}



		internal string CompanyAddress2Comment
		{
			get
			{
				return "0-40 characters";
			}
		}



		public string CompanyCity
		{
			get
			{
				try
				{
					return paddata.Company_Info[0].City_Town;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Company_Info[0].City_Town = value;
				}
				catch{}
			}

		}



		internal bool CompanyCityIsValid
		{
			get
			{
				// Like the address class but without '#' and with 2-40 characters, so an empty
				// city fails.
				return Regex.IsMatch(CompanyCity,@"^[a-zA-Z\ \xbc-\xff0-9\ \.\-\,]{2,40}?\Z");
			}
		}



		internal string CompanyCityComment
		{
			get
			{
				return "2-40 characters";
			}
		}



		public string CompanyState
		{
			get
			{
				try
				{
					return paddata.Company_Info[0].State_Province;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Company_Info[0].State_Province = value;
				}
				catch{}
			}

		}



		internal bool CompanyStateIsValid
		{
			get
			{
				// Same class as the city with 0-30 characters, so an empty state is valid.
				return Regex.IsMatch(CompanyState,@"^[a-zA-Z\ \xbc-\xff0-9\ \.\-\,]{0,30}?\Z");
			}
		}



		internal string CompanyStateComment
		{
			get
			{
				return "0-30 characters";
			}
		}



		public string CompanyZip
		{
			get
			{
				try
				{
					return paddata.Company_Info[0].Zip_Postal_Code;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Company_Info[0].Zip_Postal_Code = value;
				}
				catch{}
			}

		}



		internal bool CompanyZipIsValid
		{
			get
			{
				// Only '<' and tab are excluded, so letters and spaces as in "AB1 2CD" pass; up to
				// 20 characters, empty allowed.
				return Regex.IsMatch(CompanyZip,@"^[^<\x09]{0,20}?\Z");
			}
		}



		internal string CompanyZipComment
		{
			get
			{
				return "0-20 characters";
			}
		}



		public string CompanyCountry
		{
			get
			{
				try
				{
					return paddata.Company_Info[0].Country;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Company_Info[0].Country = value;
				}
				catch{}
			}

		}



		internal bool CompanyCountryIsValid
		{
			get
			{
				// Only ASCII letters and spaces, 2-40 long: "New Zealand" passes, while "Côte
				// d'Ivoire" fails on the ô and the apostrophe.
				return Regex.IsMatch(CompanyCountry,@"^[a-z\ A-Z]{2,40}?\Z");
			}
		}



		internal string CompanyCountryComment
		{
			get
			{
				return "2-40 alphabetic";
			}
		}



		public string CompanyWebsite
		{
			get
			{
				try
				{
					return paddata.Company_Info[0].Company_WebSite_URL;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Company_Info[0].Company_WebSite_URL = value;
				}
				catch{}
			}

		}



		internal bool CompanyWebsiteIsValid
		{
			get
			{
				return Regex.IsMatch(CompanyWebsite,@"^http:\/\/.{2,70}?\Z");
			}
		}



		internal string CompanyWebsiteComment
		{
			get
			{
				return "URL http:// + 2-70 characters";
			}
		}



		public string AuthorFirstName
		{
			get
			{
				try
				{
					return paddata.Contact_Info[0].Author_First_Name;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Contact_Info[0].Author_First_Name = value;
				}
				catch{}
			}

		}



		internal bool AuthorFirstNameIsValid
		{
			get
			{
				// Same rule as CompanyName with 2-30 characters; the author and contact name
				// checks below repeat it.
				return Regex.IsMatch(AuthorFirstName,@"^[^<\x09]{2,30}?\Z");
			}
		}



		internal string AuthorFirstNameComment
		{
			get
			{
				return "Name 2-30 characters";
			}
		}



		public string AuthorLastName
		{
			get
			{
				try
				{
					return paddata.Contact_Info[0].Author_Last_Name;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Contact_Info[0].Author_Last_Name = value;
				}
				catch{}
			}

		}



		internal bool AuthorLastNameIsValid
		{
			get
			{
				return Regex.IsMatch(AuthorLastName,@"^[^<\x09]{2,30}?\Z");
			}
		}



		internal string AuthorLastNameComment
		{
			get
			{
				return "Name 2-30 characters";
			}
		}



		public string AuthorEmail
		{
			get
			{
				try
				{
					return paddata.Contact_Info[0].Author_Email;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Contact_Info[0].Author_Email = value;
				}
				catch{}
			}

		}



		internal bool AuthorEmailIsValid
		{
			get
			{
				return Regex.IsMatch(AuthorEmail,@"^.{2,30}?\@.{2,20}?\..{2,20}?\Z");
			}
		}



		internal string AuthorEmailComment
		{
			get
			{
				return "Email address 2-30@2-20.2-20 characters ";
			}
		}



		public string ContactFirstName
		{
			get
			{
				try
				{
					return paddata.Contact_Info[0].Contact_First_Name;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Contact_Info[0].Contact_First_Name = value;
				}
				catch{}
			}

		}



		internal bool ContactFirstNameIsValid
		{
			get
			{
				return Regex.IsMatch(ContactFirstName,@"^[^<\x09]{2,30}?\Z");
			}
		}



		internal string ContactFirstNameComment
		{
			get
			{
				return "Name 2-30 characters";
			}
		}



		public string ContactLastName
		{
			get
			{
				try
				{
					return paddata.Contact_Info[0].Contact_Last_Name;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Contact_Info[0].Contact_Last_Name = value;
				}
				catch{}
			}

		}



		internal bool ContactLastNameIsValid
		{
			get
			{
				return Regex.IsMatch(ContactLastName,@"^[^<\x09]{2,30}?\Z");
			}
		}



		internal string ContactLastNameComment
		{
			get
			{
				return "Name 2-30 characters";
			}
		}



		public string ContactEmail
		{
			get
			{
				try
				{
					return paddata.Contact_Info[0].Contact_Email;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Contact_Info[0].Contact_Email = value;
				}
				catch{}
			}

		}



		internal bool ContactEmailIsValid
		{
			get
			{
				// Same email shape as AuthorEmailIsValid; the support, sales and general addresses
				// below use it too.
				return Regex.IsMatch(ContactEmail,@"^.{2,30}?\@.{2,20}?\..{2,20}?\Z");
			}
		}



		internal string ContactEmailComment
		{
			get
			{
				return "Email address 2-30@2-20.2-20 characters ";
			}
		}



		public string SupportEmail
		{
			get
			{
				try
				{
					return paddata.Support_Info[0].Support_Email;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Support_Info[0].Support_Email = value;
				}
				catch{}
			}

		}



		internal bool SupportEmailIsValid
		{
			get
			{
				return Regex.IsMatch(SupportEmail,@"^.{2,30}?\@.{2,20}?\..{2,20}?\Z");
			}
		}



		internal string SupportEmailComment
		{
			get
			{
				return "Email address 2-30@2-20.2-20 characters ";
			}
		}



		public string SupportPhone
		{
			get
			{
				try
				{
					return paddata.Support_Info[0].Support_Phone;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Support_Info[0].Support_Phone = value;
				}
				catch{}
			}

		}



		internal bool SupportPhoneIsValid
		{
			get
			{
				// Up to two leading '+' and then, optionally, 7-40 characters from digits, '#',
				// '*', '(', ')', '-', '/' and '_'. The ?? makes the group optional, so an empty
				// phone is valid; "+1(555)1234567" passes and "555 1234" fails on the space.
				return Regex.IsMatch(SupportPhone,@"^\+{0,2}([0-9|#|*|(|)|\-|\/|_]{7,40}?)??\Z");
			}
		}



		internal string SupportPhoneComment
		{
			get
			{
				return "Phone number with punctuations";
			}
		}



		public string SalesEmail
		{
			get
			{
				try
				{
					return paddata.Support_Info[0].Sales_Email;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Support_Info[0].Sales_Email = value;
				}
				catch{}
			}

		}



		internal bool SalesEmailIsValid
		{
			get
			{
				return Regex.IsMatch(SalesEmail,@"^.{2,30}?\@.{2,20}?\..{2,20}?\Z");
			}
		}



		internal string SalesEmailComment
		{
			get
			{
				return "Email address 2-30@2-20.2-20 characters ";
			}
		}



		public string SalesPhone
		{
			get
			{
				try
				{
					return paddata.Support_Info[0].Sales_Phone;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Support_Info[0].Sales_Phone = value;
				}
				catch{}
			}

		}



		internal bool SalesPhoneIsValid
		{
			get
			{
				return Regex.IsMatch(SalesPhone,@"^\+{0,2}([0-9|#|*|(|)|\-|\/|_]{7,40}?)??\Z");
			}
		}



		internal string SalesPhoneComment
		{
			get
			{
				return "Ehone number with punctuations";
			}
		}



		public string GeneralEmail
		{
			get
			{
				try
				{
					return paddata.Support_Info[0].General_Email;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Support_Info[0].General_Email = value;
				}
				catch{}
			}

		}



		internal bool GeneralEmailIsValid
		{
			get
			{
				return Regex.IsMatch(GeneralEmail,@"^.{2,30}?\@.{2,20}?\..{2,20}?\Z");
			}
		}



		internal string GeneralEmailComment
		{
			get
			{
				return "Email address 2-30@2-20.2-20 characters ";
			}
		}



		public string GeneralPhone
		{
			get
			{
				try
				{
					return paddata.Support_Info[0].General_Phone;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Support_Info[0].General_Phone = value;
				}
				catch{}
			}

		}



		internal bool GeneralPhoneIsValid
		{
			get
			{
				return Regex.IsMatch(GeneralPhone,@"^\+{0,2}([0-9|#|*|(|)|\-|\/|_]{7,40}?)??\Z");
			}
		}



		internal string GeneralPhoneComment
		{
			get
			{
				return "Phone number with punctuations";
			}
		}



		public string GeneralFax
		{
			get
			{
				try
				{
					return paddata.Support_Info[0].Fax_Phone;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Support_Info[0].Fax_Phone = value;
				}
				catch{}
			}

		}



		internal bool GeneralFaxIsValid
		{
			get
			{
				// Same phone pattern as the support, sales and general numbers.
				return Regex.IsMatch(GeneralFax,@"^\+{0,2}([0-9|#|*|(|)|\-|\/|_]{7,40}?)??\Z");
			}
		}



		internal string GeneralFaxComment
		{
			get
			{
				return "Phone number with punctuations";
			}
		}



		public string ProgramName
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Name;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Name = value;
				}
				catch{}
			}

		}



		internal bool ProgramNameIsValid
		{
			get
			{
				// 1-40 characters other than '<' and tab; empty fails, so a program name is
				// required.
				return Regex.IsMatch(ProgramName,@"^[^<\x09]{1,40}?\Z");
			}
		}



		internal string ProgramNameComment
		{
			get
			{
				return "Name 1-40 characters";
			}
		}



		public string ProgramVersion
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Version;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Version = value;
				}
				catch{}
			}

		}



		internal bool ProgramVersionIsValid
		{
			get
			{
				// Letters, digits, '_' and '.' only, 1-15 long: "2.0.1" passes, "2.0 beta" fails
				// on the space.
				return Regex.IsMatch(ProgramVersion,@"^[a-z_A-Z0-9\.]{1,15}?\Z");
			}
		}



		internal string ProgramVersionComment
		{
			get
			{
				return "Program version is alphanumic with '.' 1-15 characters";
			}
		}



		public string ProgramReleaseMonth
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Release_Month;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Release_Month = value;
				}
				catch{}
			}

		}



		internal bool ProgramReleaseMonthIsValid
		{
			get
			{
				int month;
				// Convert.ToInt32 throws FormatException on "" or non-digits; the catch maps that
				// to -1 so the range test fails instead of the property throwing.
				try
				{
					month	= Convert.ToInt32(ProgramReleaseMonth);
				}
				catch
				{
					month = -1;
				}
				// Needs both exactly two digits and a value in 1-12: "07" gives 7 and passes, "7"
				// fails the regex, "13" and "00" fail the range.
				bool result = Regex.IsMatch(ProgramReleaseMonth,@"^[0-9]{2}?\Z") && (month > 0) && (month < 13);
				return	result;
			}
		}



		internal string ProgramReleaseMonthComment
		{
			get
			{
				return "2 digits month";
			}
		}



		public string ProgramReleaseDay
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Release_Day;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Release_Day = value;
				}
				catch{}
			}

		}



		internal bool ProgramReleaseDayIsValid
		{
			get
			{
				int day;
				try
				{
					day	= Convert.ToInt32(ProgramReleaseDay);
				}
				catch
				{
					day = -1;
				}
				// Same two-step check with the range 1-31; "31" passes with any month, since day
				// and month are not checked together.
				bool result = Regex.IsMatch(ProgramReleaseDay,@"^[0-9]{2}?\Z") && (day > 0) && (day < 32);
				return	result;
			}
		}



		internal string ProgramReleaseDayComment
		{
			get
			{
				return "2 digits day";
			}
		}



		public string ProgramReleaseYear
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Release_Year;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Release_Year = value;
				}
				catch{}
			}

		}



		internal bool ProgramReleaseYearIsValid
		{
			get
			{
				// The first two digits must be 19, 20 or 21, followed by exactly two more: "2004"
				// passes, "1899" and "04" fail.
				return Regex.IsMatch(ProgramReleaseYear,@"^(19|20|21)[0-9]{2}?\Z");
			}
		}



		internal string ProgramReleaseYearComment
		{
			get
			{
				return "Year 4 digits (1900-2199)";
			}
		}



		public string ProgramCostDollars
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Cost_Dollars;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Cost_Dollars = value;
				}
				catch{}
			}

		}



		internal bool ProgramCostDollarsIsValid
		{
			get
			{
				// Empty, or one or more digits and dots: "19.95" passes, "$19" and "19,95" fail.
				return Regex.IsMatch(ProgramCostDollars,@"^([0-9|.]+){0,1}\Z");
			}
		}



		internal string ProgramCostDollarsComment
		{
			get
			{
				return "Cost amount is a numeric value with '.'";
			}
		}



		public string ProgramCostOther
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Cost_Other;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Cost_Other = value;
				}
				catch{}
			}

		}



		internal bool ProgramCostOtherIsValid
		{
			get
			{
				// 0-120 characters without '<' or tab.
				return Regex.IsMatch(ProgramCostOther,@"^[^<\x09]{0,120}?\Z");
			}
		}



		internal string ProgramCostOtherComment
		{
			get
			{
				return "0-120 characters";
			}
		}



		public string ProgramCostOtherCode
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Cost_Other_Code;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Cost_Other_Code = value;
				}
				catch{}
			}

		}



		internal bool ProgramCostOtherCodeIsValid
		{
			get
			{
				// Info.Currencies is copied into an ArrayList on each read so IndexOf can search
				// it; the value is upper-cased first and then compared by exact string equality,
				// so "eur" and "EUR" are looked up the same way.
				ArrayList a = new ArrayList(Info.Currencies);
				if(a.IndexOf(ProgramCostOtherCode.ToUpper()) == -1)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}



		internal string ProgramCostOtherCodeComment
		{
			get
			{
				return "Currency code is not in list.";
			}
		}



		public string ProgramType
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Type;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Type = value;
				}
				catch{}
			}

		}



		internal bool ProgramTypeIsValid
		{
			get
			{
				// Exact, case-sensitive alternatives anchored at both ends: "Freeware" passes,
				// "freeware" and "Freeware " do not; empty fails.
				return Regex.IsMatch(ProgramType,@"^(Shareware|Freeware|Adware|Demo|Commercial|Data Only)\Z");
			}
		}



		internal string ProgramTypeComment
		{
			get
			{
				return "Must be one of: 'Shareware', 'Freeware', 'Adware', 'Demo', 'Commercial', 'Data Only'";
			}
		}



		public string ProgramReleaseStatus
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Release_Status;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Release_Status = value;
				}
				catch{}
			}

		}



		internal bool ProgramReleaseStatusIsValid
		{
			get
			{
				// Case-sensitive exact match against the six listed statuses; empty fails.
				return Regex.IsMatch(ProgramReleaseStatus,@"^(Major Update|Minor Update|New Release|Beta|Alpha|Media Only)\Z"	);
			}
		}



		internal string ProgramReleaseStatusComment
		{
			get
			{
				return "Must be one of: 'Major Update', 'Minor Update', 'New Release', 'Beta', 'Alpha', 'Media Only'";
			}
		}



		public string ProgramInstallSupport
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Install_Support;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Install_Support = value;
				}
				catch{}
			}

		}



		internal bool ProgramInstallSupportIsValid
		{
			get
			{
				// One of the four phrases exactly, case-sensitive; empty fails.
				return Regex.IsMatch(ProgramInstallSupport,@"^(Install and Uninstall|Install Only|No Install Support|Uninstall Only)\Z");
			}
		}



		internal string ProgramInstallSupportComment
		{
			get
			{
				return "Option must be one of: 'Install and Uninstall', 'Install Only', 'No Install Support', 'Uninstall Only'";
			}
		}



		public string ProgramOSSupport
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_OS_Support;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_OS_Support = value;
				}
				catch{}
			}

		}



		internal bool ProgramOSSupportIsValid
		{
			get
			{
				// One to ten OS names, each followed by any run of commas and spaces:
				// "Win98,WinXP" and "Win98, WinXP, " pass, while an unlisted name or an empty
				// string fails.
				return Regex.IsMatch(ProgramOSSupport,@"^((Win 3.1x|Win95|Win98|WinME|WinNT 3.x|WinNT 4.x|WinXP|Windows2000|Windows2003|Windows CE|Unix|Linux|Linux Console|Linux Gnome|Linux GPL|Linux Open Source|MS-DOS|AS\/400|OS\/2|OS\/2 Warp|OS\/2 Warp 4|MAC 68k|Mac PPC|Mac OS X|Mac Other|Palm OS 1.0|Palm OS 2.0|Palm OS 2.1|Palm OS 3.0|Palm OS 3.1|Palm OS 3.2|Pocket PC|RIM|Symbian|OpenVMS|Netware|BEOS|Java|Not Applicable)[, ]*){1,10}?\Z");
			}
		}



		internal string ProgramOSSupportComment
		{
			get
			{
				return "OS missing or not in list.";
			}
		}



		public string ProgramLanguage
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Language;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Language = value;
				}
				catch{}
			}

		}



		internal bool ProgramLanguageIsValid
		{
			get
			{
				// A run of 1-30 tokens, each a listed language or a comma, with no spaces:
				// "English,German" passes, "English, German" fails on the space.
				return Regex.IsMatch(ProgramLanguage,@"^(Arabic|Chinese|Czech|Danish|German|Greek|English|Finnish|French|German|Greek|Hindi|Hungarian|Italian|Japanese|Korean|Other|Polish|Portuguese|Russian|Spanish|Swedish|Turkish|Urdu|Vietnamese|Yiddish|,){1,30}?\Z");
			}
		}



		internal string ProgramLanguageComment
		{
			get
			{
				return "Language is not in list.";
			}
		}



		public string ProgramChangeInfo
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Change_Info;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Change_Info = value;
				}
				catch{}
			}

		}



		internal bool ProgramChangeInfoIsValid
		{
			get
			{
				// 0-300 characters without '<' or tab; line breaks are allowed here, unlike in the
				// single-line description fields.
				return Regex.IsMatch(ProgramChangeInfo,@"^[^<\x09]{0,300}?\Z");
			}
		}



		internal string ProgramChangeInfoComment
		{
			get
			{
				return "0-300 characters";
			}
		}



		public string ProgramCategoryClass
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Category_Class;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Category_Class = value;
				}
				catch{}
			}

		}



		internal bool ProgramCategoryClassIsValid
		{
			get
			{
				// Checked against Info.Classes the same way as the currency code: upper-cased,
				// then exact equality with one list entry.
				ArrayList a = new ArrayList(Info.Classes);
				if(a.IndexOf(ProgramCategoryClass.ToUpper()) == -1)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}



		internal string ProgramCategoryClassComment
		{
			get
			{
				return "Category Class is not in list.";
			}
		}



		public string ProgramSpecificCategory
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Specific_Category;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Specific_Category = value;
				}
				catch{}
			}

		}



		internal bool ProgramSpecificCategoryIsValid
		{
			get
			{
				// Same upper-cased lookup, against Info.Categories.
				ArrayList a = new ArrayList(Info.Categories);
				if(a.IndexOf(ProgramSpecificCategory.ToUpper()) == -1)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}



		internal string ProgramSpecificCategoryComment
		{
			get
			{
				return "Category is not in list.";
			}
		}



		public string ProgramCategories
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_Categories;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_Categories = value;
				}
				catch{}
			}

		}



		internal bool ProgramCategoriesIsValid
		{
			get
			{
				return Regex.IsMatch(ProgramCategories,@"^[^<\x09]{0,300}?\Z");
			}
		}



		internal string ProgramCategoriesComment
		{
			get
			{
				return "0-300 characters";
			}
		}



		public string ProgramSystemRequirements
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Program_System_Requirements;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Program_System_Requirements = value;
				}
				catch{}
			}

		}



		internal bool ProgramSystemRequirementsIsValid
		{
			get
			{
				return Regex.IsMatch(ProgramSystemRequirements,@"^[^[^<\x09]{0,100}?\Z");
			}
		}



		internal string ProgramSystemRequirementsComment
		{
			get
			{
				return "0-100 characters";
			}
		}



		public string ProgramIncludesJavaVM
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Includes_JAVA_VM;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Includes_JAVA_VM = value;
				}
				catch{}
			}

		}



		internal bool ProgramIncludesJavaVMIsValid
		{
			get
			{
				// Empty or a single Y, y, N or n; the VB runtime and DirectX flags below use the
				// same rule.
				return Regex.IsMatch(ProgramIncludesJavaVM,@"^[Y|y|N|n]{0,1}?\Z");
			}
		}



		internal string ProgramIncludesJavaVMComment
		{
			get
			{
				return "One of Y, y, N, or n";
			}
		}



		public string ProgramIncludesVBRuntime
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Includes_VB_Runtime;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Includes_VB_Runtime = value;
				}
				catch{}
			}

		}



		internal bool ProgramIncludesVBRuntimeIsValid
		{
			get
			{
				return Regex.IsMatch(ProgramIncludesVBRuntime,@"^[Y|y|N|n]{0,1}?\Z");
			}
		}



		internal string ProgramIncludesVBRuntimeComment
		{
			get
			{
				return "One of Y, y, N, or n";
			}
		}



		public string ProgramIncludesDirectX
		{
			get
			{
				try
				{
					return paddata.Program_Info[0].Includes_DirectX;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Program_Info[0].Includes_DirectX = value;
				}
				catch{}
			}

		}



		internal bool ProgramIncludesDirectXIsValid
		{
			get
			{
				return Regex.IsMatch(ProgramIncludesDirectX,@"^[Y|y|N|n]{0,1}?\Z");
			}
		}



		internal string ProgramIncludesDirectXComment
		{
			get
			{
				return "One of Y, y, N, or n";
			}
		}



		public string FileNameVersioned
		{
			get
			{
				try
				{
					return paddata.File_Info[0].Filename_Versioned;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.File_Info[0].Filename_Versioned = value;
				}
				catch{}
			}

		}



		internal bool FileNameVersionedIsValid
		{
			get
			{
				// Lower-cased first, so case does not matter. 1-7 name characters, then a digit, a
				// dot and a listed extension: "setup12.zip" passes as "setup1" + "2" + ".zip",
				// while "setup.zip" fails for lack of a digit before the dot.
				return Regex.IsMatch(FileNameVersioned.ToLower(),@"^[a-z_A-Z0-9]{1,7}?[0-9]\.(bin|com|exe|hqx|gz|gzip|sea|sis|sit|tar|taz|tgx|uu|z|zip)?\Z");
			}
		}



		internal string FileNameVersionedComment
		{
			get
			{
				return "File name 1-8 alphanumeric characters with one of these extensions: bin, com, exe, hqx, gz, gzip, sea, sis, sit, tar, taz, tgx, uu, z, zip";
			}
		}



		public string FileNamePrevious
		{
			get
			{
				try
				{
					return paddata.File_Info[0].Filename_Previous;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.File_Info[0].Filename_Previous = value;
				}
				catch{}
			}

		}



		internal bool FileNamePreviousIsValid
		{
			get
			{
				// Same rule as FileNameVersionedIsValid.
				return Regex.IsMatch(FileNamePrevious.ToLower(),@"^[a-z_A-Z0-9]{1,7}?[0-9]\.(bin|com|exe|hqx|gz|gzip|sea|sis|sit|tar|taz|tgx|uu|z|zip)?\Z");
			}
		}



		internal string FileNamePreviousComment
		{
			get
			{
				return "File name 1-8 alphanumeric characters with one of these extensions: bin, com, exe, hqx, gz, gzip, sea, sis, sit, tar, taz, tgx, uu, z, zip";
			}
		}



		public string FileNameGeneric
		{
			get
			{
				try
				{
					return paddata.File_Info[0].Filename_Generic;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.File_Info[0].Filename_Generic = value;
				}
				catch{}
			}

		}



		internal bool FileNameGenericIsValid
		{
			get
			{
				// 1-8 name characters with no required digit: "setup.zip" passes, "installer.zip"
				// fails with nine.
				return Regex.IsMatch(FileNameGeneric.ToLower(),@"^[a-z_A-Z0-9]{1,8}?\.(bin|com|exe|hqx|gz|gzip|sea|sis|sit|tar|taz|tgx|uu|z|zip)?\Z");
			}
		}



		internal string FileNameGenericComment
		{
			get
			{
				return "File name 1-8 alphanumeric characters with one of these extensions: bin, com, exe, hqx, gz, gzip, sea, sis, sit, tar, taz, tgx, uu, z, zip";
			}
		}



		public string FileNameLong
		{
			get
			{
				try
				{
					return paddata.File_Info[0].Filename_Long;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.File_Info[0].Filename_Long = value;
				}
				catch{}
			}

		}



		internal bool FileNameLongIsValid
		{
			get
			{
				// Also allows '-' and up to 40 name characters: "my-tool_v2.exe" passes; a space
				// or a second dot, as in "tool.v2.zip", fails.
				return Regex.IsMatch(FileNameLong.ToLower(),@"^[a-zA-Z_0-9\-]{1,40}?\.(bin|com|exe|hqx|gz|gzip|sea|sis|sit|tar|taz|tgx|uu|z|zip)?\Z");
			}
		}



		internal string FileNameLongComment
		{
			get
			{
				return "File name 1-40 alphanumeric characters with one of these extensions: bin, com, exe, hqx, gz, gzip, sea, sis, sit, tar, taz, tgx, uu, z, zip";
			}
		}



		public string FileSizeBytes
		{
			get
			{
				try
				{
					return paddata.File_Info[0].File_Size_Bytes;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.File_Info[0].File_Size_Bytes = value;
				}
				catch{}
			}

		}



		internal bool FileSizeBytesIsValid
		{
			get
			{
				// 3-16 digits or dots: "1024" and "1.048.576" pass, "64" fails for being shorter
				// than three characters.
				return Regex.IsMatch(FileSizeBytes,@"^[0-9.]{3,16}?\Z");
			}
		}



		internal string FileSizeBytesComment
		{
			get
			{
				return "Size 1-16 digits";
			}
		}



		public string FileSizeK
		{
			get
			{
				try
				{
					return paddata.File_Info[0].File_Size_K;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.File_Info[0].File_Size_K = value;
				}
				catch{}
			}

		}



		internal bool FileSizeKIsValid
		{
			get
			{
				// 1-12 digits or dots, so an empty value fails; the megabyte check below allows
				// 1-8.
				return Regex.IsMatch(FileSizeK,@"^[0-9.]{1,12}?\Z");
			}
		}



		internal string FileSizeKComment
		{
			get
			{
				return "Size 1-12 digits";
			}
		}



		public string FileSizeMB
		{
			get
			{
				try
				{
					return paddata.File_Info[0].File_Size_MB;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.File_Info[0].File_Size_MB = value;
				}
				catch{}
			}

		}



		internal bool FileSizeMBIsValid
		{
			get
			{
				return Regex.IsMatch(FileSizeMB,@"^[0-9.]{1,8}?\Z");
			}
		}



		internal string FileSizeMBComment
		{
			get
			{
				return "Size 1-8 digits";
			}
		}



		public string HasExpireInfo
		{
			get
			{
				try
				{
					return paddata.Expire_Info[0].Has_Expire_Info;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Expire_Info[0].Has_Expire_Info = value;
				}
				catch{}
			}

		}



		internal bool HasExpireInfoIsValid
		{
			get
			{
				// Exactly one Y, y, N or n; unlike the runtime flags, an empty value fails.
				return Regex.IsMatch(HasExpireInfo,@"^[Y|y|N|n]{1}?\Z");
			}
		}



		internal string HasExpireInfoComment
		{
			get
			{
				return "One of Y, y, N, or n";
			}
		}



		public string ExpireCount
		{
			get
			{
				try
				{
					return paddata.Expire_Info[0].Expire_Count;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Expire_Info[0].Expire_Count = value;
				}
				catch{}
			}

		}



		internal bool ExpireCountIsValid
		{
			get
			{
				// Up to three leading digits, then up to four groups of exactly three digits, each
				// optionally led by '.' or ',': "1,000" passes as "1" + ",000", "1000" as "1" +
				// "000", "12345" as "12" + "345", while "1,00" fails. Empty passes, and the
				// longest value has 3 + 4 x 3 = 15 digits.
				return Regex.IsMatch(ExpireCount,@"^[0-9]{0,3}?([\.,]{0,1}?[0-9]{3}?){0,4}?\Z");
			}
		}



		internal string ExpireCountComment
		{
			get
			{
				return "0-15 digits optionally comma separated every 1000";
			}
		}



		public string ExpireBasedOn
		{
			get
			{
				try
				{
					return paddata.Expire_Info[0].Expire_Based_On;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Expire_Info[0].Expire_Based_On = value;
				}
				catch{}
			}

		}



		internal bool ExpireBasedOnIsValid
		{
			get
			{
				// Empty, or exactly "Days", "Uses" or "Either/Or" with a forward slash.
				return Regex.IsMatch(ExpireBasedOn,@"^(Days|Uses|Either\/Or){0,1}?\Z");
			}
		}



		internal string ExpireBasedOnComment
		{
			get
			{
				return "or of 'Days', 'Uses', 'Either\\Or'"	;
			}
		}



		public string ExpireOtherInfo
		{
			get
			{
				try
				{
					return paddata.Expire_Info[0].Expire_Other_Info;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Expire_Info[0].Expire_Other_Info = value;
				}
				catch{}
			}

		}



		internal bool ExpireOtherInfoIsValid
		{
			get
			{
				return Regex.IsMatch(ExpireOtherInfo,@"^[^[^<\x09]{0,100}?\Z");
			}
		}



		internal string ExpireOtherInfoComment
		{
			get
			{
				return "Expire info 0-100 characters";
			}
		}



		public string ExpireMonth
		{
			get
			{
				try
				{
					return paddata.Expire_Info[0].Expire_Month;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Expire_Info[0].Expire_Month = value;
				}
				catch{}
			}

		}



		internal bool ExpireMonthIsValid
		{
			get
			{
				// Any two digits pass, such as "00" or "99"; no month range is tested here, unlike
				// ProgramReleaseMonthIsValid.
				return Regex.IsMatch(ExpireMonth,@"^[0-9]{2}?\Z");
			}
		}



		internal string ExpireMonthComment
		{
			get
			{
				return "2 digits month";
			}
		}



		public string ExpireDay
		{
			get
			{
				try
				{
					return paddata.Expire_Info[0].Expire_Day;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Expire_Info[0].Expire_Day = value;
				}
				catch{}
			}

		}



		internal bool ExpireDayIsValid
		{
			get
			{
				return Regex.IsMatch(ExpireDay,@"^[0-9]{2}?\Z");
			}
		}



		internal string ExpireDayComment
		{
			get
			{
				return "2 digits day";
			}
		}



		public string ExpireYear
		{
			get
			{
				try
				{
					return paddata.Expire_Info[0].Expire_Year;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Expire_Info[0].Expire_Year = value;
				}
				catch{}
			}

		}



		internal bool ExpireYearIsValid
		{
			get
			{
				// Same 1900-2199 pattern as the release year.
				return Regex.IsMatch(ExpireYear,@"^(19|20|21)[0-9]{2}?\Z");
			}
		}



		internal string ExpireYearComment
		{
			get
			{
				return "Year 4 digits (1900-2199)";
			}
		}



		/// <summary>
		/// English text lives in its own table like the other languages, but ClearFile never
		/// removes it and PadLanguages has no member for it, so it is always written.
		/// </summary>
		public string EnglishKeywords
		{
			get
			{
				try
				{
					return paddata.English[0].Keywords;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.English[0].Keywords = value;
				}
				catch{}
			}

		}



		internal bool EnglishKeywordsIsValid
		{
			get
			{
				return Regex.IsMatch(EnglishKeywords,@"^[^[^<\x09]{0,250}?\Z");
			}
		}



		internal string EnglishKeywordsComment
		{
			get
			{
				return "keywords 0-250 characters";
			}
		}



		public string EnglishDescription45
		{
			get
			{
				try
				{
					return paddata.English[0].Char_Desc_45;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.English[0].Char_Desc_45 = value;
				}
				catch{}
			}

		}



		internal bool EnglishDescription45IsValid
		{
			get
			{
				// Besides '<' and tab, line feed and carriage return are excluded, so the text
				// must be a single line of 0-45 characters; the 80, 250, 450 and 2000 variants
				// differ only in the limit.
				return Regex.IsMatch(EnglishDescription45,@"^[^<\x09\x0a\x0d]{0,45}?\Z");
			}
		}



		internal string EnglishDescription45Comment
		{
			get
			{
				return "Single line (no breaks, no HTML) description 0-45 characters";
			}
		}



		public string EnglishDescription80
		{
			get
			{
				try
				{
					return paddata.English[0].Char_Desc_80;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.English[0].Char_Desc_80 = value;
				}
				catch{}
			}

		}



		internal bool EnglishDescription80IsValid
		{
			get
			{
				return Regex.IsMatch(EnglishDescription80,@"^[^<\x09\x0a\x0d]{0,80}?\Z");
			}
		}



		internal string EnglishDescription80Comment
		{
			get
			{
				return "Single line (no breaks, no HTML) description 0-80 characters";
			}
		}



		public string EnglishDescription250
		{
			get
			{
				try
				{
					return paddata.English[0].Char_Desc_250;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.English[0].Char_Desc_250 = value;
				}
				catch{}
			}

		}



		internal bool EnglishDescription250IsValid
		{
			get
			{
				return Regex.IsMatch(EnglishDescription250,@"^[^<\x09\x0a\x0d]{0,250}?\Z");
			}
		}



		internal string EnglishDescription250Comment
		{
			get
			{
				return "Single line (no breaks, no HTML) description 0-250 characters";
			}
		}



		public string EnglishDescription450
		{
			get
			{
				try
				{
					return paddata.English[0].Char_Desc_450;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.English[0].Char_Desc_450 = value;
				}
				catch{}
			}

		}



		internal bool EnglishDescription450IsValid
		{
			get
			{
				return Regex.IsMatch(EnglishDescription450,@"^[^<\x09\x0a\x0d]{0,450}?\Z");
			}
		}



		internal string EnglishDescription450Comment
		{
			get
			{
				return "Single line (no breaks, no HTML) description 0-450 characters";
			}
		}



		public string EnglishDescription2000
		{
			get
			{
				try
				{
					return paddata.English[0].Char_Desc_2000;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.English[0].Char_Desc_2000 = value;
				}
				catch{}
			}

		}



		internal bool EnglishDescription2000IsValid
		{
			get
			{
				return Regex.IsMatch(EnglishDescription2000,@"^[^<\x09\x0a\x0d]{0,2000}?\Z");
			}
		}



		internal string EnglishDescription2000Comment
		{
			get
			{
				return "Single line (no breaks, no HTML) description 0-2000 characters";
			}
		}



		public string ApplicationIconUrl
		{
			get
			{
				try
				{
					return paddata.Application_URLs[0].Application_Icon_URL;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Application_URLs[0].Application_Icon_URL = value;
				}
				catch{}
			}

		}



		internal bool ApplicationIconUrlIsValid
		{
			get
			{
				return Regex.IsMatch(ApplicationIconUrl,@"^http:\/\/.{2,120}?\.(gif|jpg|png)\Z");
			}
		}



		internal string ApplicationIconUrlComment
		{
			get
			{
				return "URL http:// + 2-120 characters type=gif, jpg, or png";
			}
		}



		public string ApplicationInfoUrl
		{
			get
			{
				try
				{
					return paddata.Application_URLs[0].Application_Info_URL;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Application_URLs[0].Application_Info_URL = value;
				}
				catch{}
			}

		}



		internal bool ApplicationInfoUrlIsValid
		{
			get
			{
				// Any http address with 2-120 further characters; https fails.
				return Regex.IsMatch(ApplicationInfoUrl,@"^http:\/\/.{2,120}?\Z");
			}
		}



		internal string ApplicationInfoUrlComment
		{
			get
			{
				return "URL http:// + 2-120 characters";
			}
		}



		public string ApplicationOrderUrl
		{
			get
			{
				try
				{
					return paddata.Application_URLs[0].Application_Order_URL;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Application_URLs[0].Application_Order_URL = value;
				}
				catch{}
			}

		}



		internal bool ApplicationOrderUrlIsValid
		{
			get
			{
				// The s?? makes https acceptable, the only URL check in this class that allows it.
				return Regex.IsMatch(ApplicationOrderUrl,@"^http[s]??:\/\/.{2,120}?\Z");
			}
		}



		internal string ApplicationOrderUrlComment
		{
			get
			{
				return "URL http:// + 2-120 characters (https:// ok too)";
			}
		}



		public string ApplicationScreenshotUrl
		{
			get
			{
				try
				{
					return paddata.Application_URLs[0].Application_Screenshot_URL;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Application_URLs[0].Application_Screenshot_URL = value;
				}
				catch{}
			}

		}



		internal bool ApplicationScreenshotUrlIsValid
		{
			get
			{
				return Regex.IsMatch(ApplicationScreenshotUrl,@"^http:\/\/.{2,120}?\.(gif|jpg|png)\Z");
			}
		}



		internal string ApplicationScreenshotUrlComment
		{
			get
			{
				return "URL http:// + 2-120 characters type=gif, jpg, or png";
			}
		}



		public string ApplicationXMLUrl
		{
			get
			{
				try
				{
					return paddata.Application_URLs[0].Application_XML_File_URL;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Application_URLs[0].Application_XML_File_URL = value;
				}
				catch{}
			}

		}



		internal bool ApplicationXMLUrlIsValid
		{
			get
			{
				// Must end in .xml, .cgi, .php or .asp, case-sensitive.
				return Regex.IsMatch(ApplicationXMLUrl,@"^http:\/\/.{2,120}?\.(xml|cgi|php|asp)\Z");
			}
		}



		internal string ApplicationXMLUrlComment
		{
			get
			{
				return "URL http:// + 2-120 characters type=xml";
			}
		}



		public string PrimaryDownloadURL
		{
			get
			{
				try
				{
					return paddata.Download_URLs[0].Primary_Download_URL;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Download_URLs[0].Primary_Download_URL = value;
				}
				catch{}
			}

		}



		internal bool PrimaryDownloadURLIsValid
		{
			get
			{
				return Regex.IsMatch(PrimaryDownloadURL.ToLower(),@"^(http|ftp):\/\/.{2,120}?\.(bin|com|exe|hqx|gz|gzip|sea|sis|sit|tar|taz|tgx|uu|z|zip)\Z");
			}
		}



		internal string PrimaryDownloadURLComment
		{
			get
			{
				return "URL ftp or http:// + 2-120 characters type=exe, zip, or other";
			}
		}



		public string SecondaryDownloadURL
		{
			get
			{
				try
				{
					return paddata.Download_URLs[0].Secondary_Download_URL;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Download_URLs[0].Secondary_Download_URL = value;
				}
				catch{}
			}

		}



		internal bool SecondaryDownloadURLIsValid
		{
			get
			{
				return Regex.IsMatch(SecondaryDownloadURL.ToLower(),@"^(http|ftp):\/\/.{2,120}?\.(bin|com|exe|hqx|gz|gzip|sea|sis|sit|tar|taz|tgx|uu|z|zip)\Z");
			}
		}



		internal string SecondaryDownloadURLComment
		{
			get
			{
				return "URL ftp or http:// + 2-120 characters type=exe, zip, or other";
			}
		}



		public string AdditionalDownloadURL1
		{
			get
			{
				try
				{
					return paddata.Download_URLs[0].Additional_Download_URL_1;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Download_URLs[0].Additional_Download_URL_1 = value;
				}
				catch{}
			}

		}



		internal bool AdditionalDownloadURL1IsValid
		{
			get
			{
				return Regex.IsMatch(AdditionalDownloadURL1.ToLower(),@"^(http|ftp):\/\/.{2,120}?\.(bin|com|exe|hqx|gz|gzip|sea|sis|sit|tar|taz|tgx|uu|z|zip)\Z");
			}
		}



		internal string AdditionalDownloadURL1Comment
		{
			get
			{
				return "URL ftp or http:// + 2-120 characters type=exe, zip, or other";
			}
		}



		public string AdditionalDownloadURL2
		{
			get
			{
				try
				{
					return paddata.Download_URLs[0].Additional_Download_URL_2;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Download_URLs[0].Additional_Download_URL_2 = value;
				}
				catch{}
			}

		}



		internal bool AdditionalDownloadURL2IsValid
		{
			get
			{
				return Regex.IsMatch(AdditionalDownloadURL2.ToLower(),@"^(http|ftp):\/\/.{2,120}?\.(bin|com|exe|hqx|gz|gzip|sea|sis|sit|tar|taz|tgx|uu|z|zip)\Z");
			}
		}



		internal string AdditionalDownloadURL2Comment
		{
			get
			{
				return "URL ftp or http:// + 2-120 characters type=exe, zip, or other";
			}
		}



		public string DistributionPermissions
		{
			get
			{
				try
				{
					return paddata.Permissions[0].Distribution_Permissions;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Permissions[0].Distribution_Permissions = value;
				}
				catch{}
			}

		}



		internal bool DistributionPermissionsIsValid
		{
			get
			{
				// 0-2000 characters without '<' or tab; line breaks are allowed.
				return Regex.IsMatch(DistributionPermissions,@"^[^<\x09]{0,2000}?\Z");
			}
		}



		internal string DistributionPermissionsComment
		{
			get
			{
				return "Alphanumeric 0-2000 characters";
			}
		}



		public string EULA
		{
			get
			{
				try
				{
					return paddata.Permissions[0].EULA;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.Permissions[0].EULA = value;
				}
				catch{}
			}

		}



		internal bool EULAIsValid
		{
			get
			{
				// Only tab is excluded, so '<' is allowed here unlike the other free-text fields;
				// up to 20000 characters.
				return Regex.IsMatch(EULA,@"^[^\x09]{0,20000}?\Z");
			}
		}



		internal string EULAComment
		{
			get
			{
				return "Alphanumeric 0-20000 characters";
			}
		}



		/// <summary>
		/// Has no validation pair: this value only decides, in ClearFile, whether the ASP section
		/// is written; "" drops it, any other text keeps it.
		/// </summary>
		public string AspFORM
		{
			get
			{
				try
				{
					return paddata.ASP[0].ASP_FORM;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.ASP[0].ASP_FORM = value;
				}
				catch{}
			}

		}



		public string AspMember
		{
			get
			{
				try
				{
					return paddata.ASP[0].ASP_Member;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.ASP[0].ASP_Member = value;
				}
				catch{}
			}

		}



		internal bool AspMemberIsValid
		{
			get
			{
				return Regex.IsMatch(AspMember,@"^[Y|y|N|n]{1}?\Z");
			}
		}



		internal string AspMemberComment
		{
			get
			{
				return "One of Y, y, N, or n";
			}
		}



		public string AspMemberNumber
		{
			get
			{
				try
				{
					return paddata.ASP[0].ASP_Member_Number;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.ASP[0].ASP_Member_Number = value;
				}
				catch{}
			}

		}



		internal bool AspMemberNumberIsValid
		{
			get
			{
				// {10}? is an exact count made lazy, so exactly ten digits are needed; nine digits
				// fail and so does empty.
				return Regex.IsMatch(AspMemberNumber,@"^[0-9]{10}?\Z");
			}
		}



		internal string AspMemberNumberComment
		{
			get
			{
				return "Numeric 2-10 characters";
			}
		}



		/// <summary>
		/// Same role as AspFORM, for the ESC section.
		/// </summary>
		public string EscFORM
		{
			get
			{
				try
				{
					return paddata.ESC[0].ESC_FORM;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.ESC[0].ESC_FORM = value;
				}
				catch{}
			}

		}



		public string EscMember
		{
			get
			{
				try
				{
					return paddata.ESC[0].ESC_Member;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.ESC[0].ESC_Member = value;
				}
				catch{}
			}

		}



		internal bool EscMemberIsValid
		{
			get
			{
				return Regex.IsMatch(EscMember,@"^[Y|y|N|n]{1}?\Z");
			}
		}



		internal string EscMemberComment
		{
			get
			{
				return "One of Y, y, N, or n";
			}
		}



		public string EscMemberNumber
		{
			get
			{
				try
				{
					return paddata.ESC[0].ESC_Member_Number;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.ESC[0].ESC_Member_Number = value;
				}
				catch{}
			}

		}



		internal bool EscMemberNumberIsValid
		{
			get
			{
				// Exactly four digits.
				return Regex.IsMatch(EscMemberNumber,@"^[0-9]{4}?\Z");
			}
		}



		internal string EscMemberNumberComment
		{
			get
			{
				return "Numeric 4 characters";
			}
		}



		/// <summary>
		/// Same role as AspFORM, for the TPA section.
		/// </summary>
		public string TpaFORM
		{
			get
			{
				try
				{
					return paddata.TPA[0].TPA_FORM;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.TPA[0].TPA_FORM = value;
				}
				catch{}
			}

		}



		public string TpaMember
		{
			get
			{
				try
				{
					return paddata.TPA[0].TPA_Member;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.TPA[0].TPA_Member = value;
				}
				catch{}
			}

		}



		internal bool TpaMemberIsValid
		{
			get
			{
				return Regex.IsMatch(TpaMember,@"^[Y|y|N|n]{1}?\Z");
			}
		}



		internal string TpaMemberComment
		{
			get
			{
				return "One of Y, y, N, or n";
			}
		}



		public string TpaMemberNumber
		{
			get
			{
				try
				{
					return paddata.TPA[0].TPA_Member_Number;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.TPA[0].TPA_Member_Number = value;
				}
				catch{}
			}

		}



		internal bool TpaMemberNumberIsValid
		{
			get
			{
				// Any 0-10 characters except a newline; empty passes.
				return Regex.IsMatch(TpaMemberNumber,@"^.{0,10}?\Z");
			}
		}



		internal string TpaMemberNumberComment
		{
			get
			{
				return "10 characters";
			}
		}



		public string TpaLicenseType
		{
			get
			{
				try
				{
					return paddata.TPA[0].Trial_License_Type;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.TPA[0].Trial_License_Type = value;
				}
				catch{}
			}

		}



		internal bool TpaLicenseTypeIsValid
		{
			get
			{
				// The trailing empty alternative lets an empty value pass; otherwise the text must
				// consist of the listed phrases, case-sensitive.
				return Regex.IsMatch(TpaLicenseType,@"^(Trialware|Time-limited trial|Feature-limited trial|){0,20}\Z");
			}
		}



		internal string TpaLicenseTypeComment
		{
			get
			{
				return "One of 'Trialware', 'Time-limited trial', 'Feature-limited trial'";
			}
		}



		/// <summary>
		/// Same role as AspFORM, for the MSN section.
		/// </summary>
		public string MsnFORM
		{
			get
			{
				try
				{
					return paddata.MSN[0].MSN_FORM;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.MSN[0].MSN_FORM = value;
				}
				catch{}
			}

		}



		public string MSNIs32Bit
		{
			get
			{
				try
				{
					return paddata.MSN[0].MSN_IS_32BIT;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.MSN[0].MSN_IS_32BIT = value;
				}
				catch{}
			}

		}



		internal bool MSNIs32BitIsValid
		{
			get
			{
				// Exactly one Y, y, N or n, like the membership flags.
				return Regex.IsMatch(MSNIs32Bit,@"^[Y|y|N|n]{1}?\Z");
			}
		}



		internal string MSNIs32BitValidComment
		{
			get
			{
				return "One of Y, y, N, or n";
			}
		}



		/// <summary>
		/// ReadFromFile and ReadFromURL set this to "Y" when the file holds a PADRING element;
		/// ClearFile drops the section when it is "" and otherwise flattens it down to the Padring
		/// text.
		/// </summary>
		public string PadringFORM
		{
			get
			{
				try
				{
					return paddata.PADRING[0].PADRING_FORM;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.PADRING[0].PADRING_FORM = value;
				}
				catch{}
			}

		}



		/// <summary>
		/// The ring description that is read from, and written back as, the flat PADRING element.
		/// </summary>
		public string Padring
		{
			get
			{
				try
				{
					return paddata.PADRING[0].PADRING;
				}
				catch
				{
					return "";
				}
			}

			set
			{
				try
				{
					paddata.PADRING[0].PADRING = value;
				}
				catch{}
			}

		}



		internal bool PadringIsValid
		{
			get
			{
				// No content check is made; the ring text always counts as valid.
				return true;
			}
		}



		internal string PadringComment
		{
			get
			{
				return "";
			}
		}


	}
}
