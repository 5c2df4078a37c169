/*
 * Writes the docking layout to XML and rebuilds it from XML, and also holds a context-menu handler
 * that moves a document page into a new tab group. The SaveLayout overloads all end in the
 * XmlTextWriter version, which writes a PlusDockLayout root with AutohidePanels, DockedWindows
 * (through the recursive SaveNode) and FloatingWindows sections, in that order. The RestoreLayout
 * overloads end in the XmlReader version, which expects those sections in the same order. It
 * clears the model, rebuilds docked windows and floating forms, then applies deferred minimize and
 * maximize state before relayout. RestoreDesignTimeLayout follows the same path but builds panels
 * through the designer and reads only the first two sections.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Xml;
using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Windows.Forms.Docking.Design;                            

namespace Pelmero.Windows.Forms.Docking
{
	public partial class DockModel : Panel,ISupportInitialize,Pelmero.Drawing.IBrushNotify
	{
		#region Private Methods
		/// <summary>
		/// Menu click handler; a sender that is not a PlusMenuItem reaches NewTabGroup as null,
		/// which then does nothing.
		/// </summary>
		private void NewHorizontalTabGroup(object sender, EventArgs e)
		{
			PlusMenuItem pmi = sender as PlusMenuItem;
			NewTabGroup(pmi,Orientation.Horizontal);			
		}

		/// <summary>
		/// Creates a new document next to the one the context menu was opened for, then moves the
		/// manager's pending selector page into it. The target document comes from the menu's Tag,
		/// which is cleared so the same menu does not act on it again. Horizontal inserts with
		/// DockEntryMode.Left; any other orientation inserts with Bottom.
		/// </summary>
		private void NewTabGroup(PlusMenuItem item, Orientation orientation)
		{
			if(item != null)
			{
				PlusContextMenu pcm = item.Parent as PlusContextMenu;

				if(pcm != null)
				{
					DockPanelDocument dpd = pcm.Tag as DockPanelDocument;
					if(dpd!=null)
					{
						pcm.Tag = null;
						DockModelTreeNode tn = dtr.Root.SearchContent(dtr.Root,dpd);
						if(tn!=null)
						{
							DockPanelDocument dpd2 = new DockPanelDocument();
							dpd2.KeepPlaceOnClose=false;
							// The name uses the panel count plus one; with 3 panels the new
							// document is docWindow4.
							dpd2.Name = "docWindow" + (this.AllPanels.Count+1).ToString();
							this.InsertContent(dpd2,tn,(orientation == Orientation.Horizontal ? DockEntryMode.Left : DockEntryMode.Bottom ));
							DockDocumentSelector ds = manager.selectorToMove;
							DockPanelDocument source = manager.sourceDoc;
			
							// Both manager fields must have been set before the menu opened; if
							// either is null, the new document stays in place with no page moved
							// into it.
							if (ds != null && source != null)
							{
								// The new document receives the source's non-ambient and ambient
								// properties before any page moves into it.
								source.PassNonAmbientProperties(dpd2);
								source.PassAmbientProperties(dpd2);
								int i = source.Pages.GetIndexBySelector(ds);
								DockPanelDocumentPage page = source.Pages.GetPageBySelector(ds);
								try
								{
									if(page != null)
									{
										// Signaling is suspended for the transfer and restored in
										// finally, even if TransferBody throws.
										page.signalingSuspended = true;
									}

									// The index check covers a selector that was not found (-1)
									// and an index past the end.
									if(i != -1 && i < source.Pages.Count)
									{
										Control body = source.Pages[i].Body;
										source.TransferBody(i,dpd2);
										// A source document left with no pages is removed from the
										// model.
										if(source.Pages.Count == 0)
										{
											this.RemoveContent(source);
										}
									}
								}
								finally
								{
									if(page != null)
									{
										page.signalingSuspended = false;
									}
								}

								// Clearing the manager fields keeps a later menu action from
								// moving the same page again.
								manager.selectorToMove = null;
								manager.sourceDoc = null;
							}
						}						
					}
				}
			}
		}
		#endregion

		#region Public Methods

 		/// <summary>
 		/// The filename and parameterless overloads default to UTF-16 (Encoding.Unicode).
 		/// </summary>
 		public void SaveLayout(string filename)
		{		
			this.SaveLayout(filename,Encoding.Unicode);			
		}

		public byte[] SaveLayout()
		{		
			return this.SaveLayout(Encoding.Unicode);			
		}

		/// <summary>
		/// Writes into an in-memory stream and returns the bytes written.
		/// </summary>
		public byte[] SaveLayout(Encoding encoding)
		{		
			MemoryStream stream = new MemoryStream();
			this.SaveLayout(stream,encoding);			
			// ToArray returns a copy holding only the bytes written, not the stream's full capacity.
			return stream.ToArray();
		}

		
		/// <summary>
		/// Creates or overwrites the file (append is false); its stream is closed when the
		/// XmlTextWriter closes in SaveLayout(Stream, Encoding).
		/// </summary>
		public void SaveLayout(string filename,Encoding encoding)
		{
			StreamWriter stream = new StreamWriter(filename,false,encoding);			
			this.SaveLayout(stream.BaseStream,encoding);			
		}
	
		public void SaveLayout(Stream stream)
		{		
			SaveLayout(stream,Encoding.Unicode);
		}

		/// <summary>
		/// Rejects a non-writable stream before writing anything; closing the XML writer in finally
		/// also closes the passed stream.
		/// </summary>
		public void SaveLayout(Stream stream, Encoding encoding)
		{		
			if(!stream.CanWrite)
				throw new ArgumentException(SR.GetString("streamNotWritable"), "stream");

			XmlTextWriter xtr = new XmlTextWriter(stream, encoding);

			try
			{
				xtr.Formatting = Formatting.Indented;
				xtr.WriteStartDocument();
				xtr.WriteComment(SR.GetString("plusDock"));
				SaveLayout(xtr);
				xtr.WriteEndDocument();
			}
			finally
			{
				xtr.Close();
			}
		}		




		/// <summary>
		/// Writes only the PlusDockLayout element, so callers can embed it in their own document;
		/// the restore code expects the three sections in exactly this order.
		/// </summary>
		public void SaveLayout(XmlTextWriter writer)
		{
			writer.WriteStartElement("PlusDockLayout");
			// Attribute order matters: the readers fetch Format by position 0 and, for format 2.5,
			// MdiStyle by position 2.
			writer.WriteAttributeString("Format","2.5");
			// The restore code here never reads DateTime.
			writer.WriteAttributeString("DateTime",DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
			writer.WriteAttributeString("MdiStyle",this.MdiStyle.ToString());

			writer.WriteStartElement("AutohidePanels");
			topAutoHidePanel.SaveLayout(writer);
			leftAutoHidePanel.SaveLayout(writer);
			bottomAutoHidePanel.SaveLayout(writer);
			rightAutoHidePanel.SaveLayout(writer);
			writer.WriteEndElement();

			writer.WriteStartElement("DockedWindows");
			// With no panels, DockedWindows is written empty; RestoreLayout skips it because it
			// has no children.
			if(this.AllPanels.Count > 0)
				this.SaveNode(writer,this.RootNode);					
 			writer.WriteEndElement();

			writer.WriteStartElement("FloatingWindows");			
			// Each floating form records its desktop position and size in invariant culture, plus
			// its pages as Selector children, which RestoreFloatingForms reads back.
			foreach(FloatingForm ff in floatingForms)
			{
				writer.WriteStartElement("Form");			
				writer.WriteAttributeString("X",ff.DesktopLocation.X.ToString(System.Globalization.CultureInfo.InvariantCulture));
				writer.WriteAttributeString("Y",ff.DesktopLocation.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
				writer.WriteAttributeString("Height",ff.Size.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
				writer.WriteAttributeString("Width",ff.Size.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Name", ff.Content.WindowName);
				writer.WriteAttributeString("Guid",ff.Content.Guid.ToString());
				writer.WriteAttributeString("RestoreTag",ff.Content.RestoreTag);
				foreach(DockPanelToolWindowPage page in ff.Content.Pages)
				{
					DockToolWindowSelector ds = page.Selector;					
					writer.WriteStartElement("Selector");
					writer.WriteAttributeString("Name",ds.Name);					
					writer.WriteAttributeString("RestoreTag",page.RestoreTag);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WriteEndElement();
		}



		
		/// <summary>
		/// Writes one tree node and recurses. A leaf (content, with no Main and no Split) becomes a
		/// Content element. Any other node becomes a split with ratios and Main/Split children; a
		/// missing child is written as the text null.
		/// </summary>
		private void SaveNode(XmlTextWriter writer,DockModelTreeNode node)
		{						
			writer.WriteStartElement("Node");
			if(node.Content != null && node.Main == null && node.Split == null)
			{
				DockPanel dpl = node.Content as DockPanel;
				writer.WriteStartElement("Content");
				if(dpl != null)
				{					
					string type;
				
					DockPanelToolWindow tw = dpl as DockPanelToolWindow;
					DockPanelDocument doc = dpl as DockPanelDocument;

					// ToolWindow and Document are tested before Placeholder; any other panel is
					// written as DockPanel, which the design-time reader rejects.
					if(tw != null)
						type = "ToolWindow";
					else if(doc != null)
						type = "Document";
					else if(dpl is DockPanelPlaceholder)
						type = "Placeholder";
					else 
						type = "DockPanel";
					writer.WriteAttributeString("Type",type);
					writer.WriteAttributeString("Guid",dpl.Guid.ToString());
					writer.WriteAttributeString("RestoreTag",dpl.RestoreTag);
					writer.WriteAttributeString("Status",dpl.WindowStatus.ToString());

					// The CanClose, CanResize and DockRestrictions flags are written only when
					// they differ from true, true and None.
					if(!dpl.CanClose)
						writer.WriteAttributeString("CanClose",false.ToString());
				
					if(!dpl.CanResize)
						writer.WriteAttributeString("CanResize",false.ToString());
				
					if(dpl.DockRestriction != DockRestrictions.None)
						writer.WriteAttributeString("DockRestrictions",dpl.DockRestriction.ToString());
	
				
					if(tw != null)
					{
						writer.WriteAttributeString("Name",tw.WindowName);

						if(!tw.CanAutoHide)
							writer.WriteAttributeString("CanAutoHide",false.ToString());
						
						if(!tw.CanFloat)
							writer.WriteAttributeString("CanFloat",false.ToString());

						
						if(tw.AutoHideSide != AutoHideSide.Auto)
							writer.WriteAttributeString("AutoHideSide",tw.AutoHideSide.ToString());
						
						writer.WriteAttributeString("HeaderVisible",tw.HeaderVisible.ToString());
						writer.WriteAttributeString("FooterVisible",tw.FooterVisible.ToString());
						// SizeBeforeMin is written as width,height, for example 200,150, with
						// current-culture integer formatting.
						if(tw.WindowStatus == WindowStatus.Minimized)
						{
							writer.WriteAttributeString("Minimized","true");
							writer.WriteAttributeString("SizeBeforeMin",tw.SizeBeforeMin.Width.ToString() + "," + tw.SizeBeforeMin.Height.ToString());
						}

						writer.WriteStartElement("Selectors");
						// Only the first active selector is marked, so at most one Active
						// attribute appears per tool window.
						bool activeAssigned = false;
						for(int i = 0; i < tw.Pages.Count; i++)
						{
							DockPanelToolWindowPage p = tw.Pages[i];
							DockToolWindowSelector ds = p.Selector;					
							writer.WriteStartElement("Selector");
							writer.WriteAttributeString("Name",ds.Name);
							writer.WriteAttributeString("RestoreTag",p.RestoreTag);
							if(ds.Active && !activeAssigned)
							{
								activeAssigned = true;
								writer.WriteAttributeString("Active","true");								
							}

							writer.WriteEndElement();
						}						
						writer.WriteEndElement();
					}

					if(doc != null)
					{
						writer.WriteStartElement("Selectors");
						foreach(DockPanelDocumentPage page in doc.Pages)
						{
							DockDocumentSelector ds = page.Selector;					
							writer.WriteStartElement("Selector");
							writer.WriteAttributeString("Name",ds.Name);
							writer.WriteAttributeString("RestoreTag",page.RestoreTag);

							// Padding is written as top,left,bottom,right, and only when at least
							// one side is nonzero.
							if(page.Body.DockPadding.Bottom != 0 || page.Body.DockPadding.Left != 0 || page.Body.DockPadding.Right != 0 || page.Body.DockPadding.Top != 0)
								writer.WriteAttributeString("DockPadding",page.Body.DockPadding.Top.ToString() + "," + page.Body.DockPadding.Left.ToString() + "," + page.Body.DockPadding.Bottom.ToString() + "," + page.Body.DockPadding.Right.ToString());

							// Unlike the tool-window loop, this marks every active document
							// selector.
							if(ds.Active)
								writer.WriteAttributeString("Active","true");

							writer.WriteEndElement();
						}						
						writer.WriteEndElement();
					}
				}
				writer.WriteEndElement();
			}
			else
			{
				writer.WriteAttributeString("SplitType",node.SplitType.ToString());
				decimal mainRatio = 0.0M;
				decimal splitRatio= 0.0M;
				// A split node with only one child is written as 0/100.
				if(node.Main == null)
				{
					mainRatio = 0;
					splitRatio = 100;
				}
				else if(node.Split == null)
				{
					mainRatio = 0;
					splitRatio = 100;
				}
				else
				{
					int w=0;
					int h=0;
					int w2=0;
					int h2=0;
					// Without a container there are no sizes to compare, so an even 50/50 is
					// written.
					if(node.Container==null)
					{
						mainRatio = 50;
						splitRatio = 50 ;
					}
					else
					{
						w= (int)(node.Container.Width );
						h= (int)(node.Container.Height);
						if(node.Main.Container != null)
						{
							w2= (int)(node.Main.Container.Width  ) ;
							h2= (int)(node.Main.Container.Height);
						}
						if(node.Split.Container != null)
						{
							int w3= (int)(node.Split.Container.Width  );
							int h3= (int)(node.Split.Container.Height  );
						}
						// The ratio is Main's share of the parent's height for a horizontal split,
						// or of its width otherwise, in whole percent. Integer division runs
						// before the decimal cast, so Math.Round has no fraction to round. For
						// example, h2=100 and h=300 give 10000/300=33, so MainRatio is 33 and
						// SplitRatio is 67. A zero parent size gives 0/100.
						if(node.SplitType == DockContainerSplit.Horizontal)
						{
							mainRatio = (h>0 ? Math.Round((decimal)(h2*100/h),0 ) : 0 );
							splitRatio = 100 - mainRatio;
						}
						else
						{
							mainRatio = (w>0 ? Math.Round((decimal)(w2*100/w),0 ) : 0);
							splitRatio = 100 - mainRatio;
						}
					}
				}
				// Ratios are written as invariant integers; the design-time restore multiplies the
				// parent size by each ratio and divides by 100.
				writer.WriteAttributeString("MainRatio",Convert.ToInt32(mainRatio).ToString(System.Globalization.CultureInfo.InvariantCulture));	
				writer.WriteAttributeString("SplitRatio",Convert.ToInt32(splitRatio).ToString(System.Globalization.CultureInfo.InvariantCulture));	
				writer.WriteStartElement("Main");			
				if(node.Main == null)
					writer.WriteString("null");
				else
					this.SaveNode(writer,node.Main);
				writer.WriteEndElement();

				writer.WriteStartElement("Split");			
				if(node.Split == null)
					writer.WriteString("null");
				else
					this.SaveNode(writer,node.Split);
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}


		/// <summary>
		/// Reads a layout from a byte array, such as one returned by SaveLayout().
		/// </summary>
		public void RestoreLayout(byte[] array)
		{
			MemoryStream stream = new MemoryStream(array);			
			this.RestoreLayout(stream);
		}


		/// <summary>
		/// The file stream is closed when the XmlTextReader closes in RestoreLayout(Stream).
		/// </summary>
		public void RestoreLayout(string filename)
		{
			StreamReader stream = new StreamReader(filename);			
			this.RestoreLayout(stream.BaseStream);
		}

		/// <summary>
		/// Requires a readable stream. Clearing XmlResolver stops external resources from being
		/// resolved. Dropping whitespace nodes makes Read land on elements, and MoveToContent puts
		/// the reader on the root that RestoreLayout(XmlReader) checks.
		/// </summary>
		public void RestoreLayout(Stream stream)
		{
			if(!stream.CanRead)
				throw new ArgumentException(SR.GetString("streamNotWritable"), "stream");
		
			
			XmlTextReader xtr = new XmlTextReader(stream);
			xtr.XmlResolver = null;
			try
			{
				xtr.WhitespaceHandling = WhitespaceHandling.None;
				xtr.MoveToContent();
				this.RestoreLayout(xtr);
			}
			finally
			{
				xtr.Close();
			}
		}


	
		/// <summary>
		/// Design-time counterpart of RestoreLayout: it reads only the auto-hide and docked
		/// sections, creates panels through the designer, and does not clear the model first.
		/// </summary>
		internal void RestoreDesignTimeLayout(DockModelDesigner designer, string filename)
		{
			StreamReader sr = new StreamReader(filename);
			Stream stream = sr.BaseStream;
			if(!stream.CanRead)
				throw new ArgumentException(SR.GetString("streamNotWritable"), "stream");
		
			
			XmlTextReader xtr = new XmlTextReader(stream);
			xtr.XmlResolver = null;
			try
			{
				xtr.WhitespaceHandling = WhitespaceHandling.None;
				xtr.MoveToContent();

				this.toMaximize = null;
						
				if(xtr.Name != "PlusDockLayout")
					throw new XmlException(SR.GetString("xmlNotRecognized"));
				// Format is taken from the first attribute, so it must come first on the root
				// element.
				string format = xtr.GetAttribute(0);
				if(format != "1.0" && format != "2.0" && format != "2.5")
					throw new XmlException("File version mismatch");

				// Read moves from the root to its first child, which must be AutohidePanels.
				if(!xtr.Read())
					throw new XmlException("Expected node not found");
				if(xtr.Name == "AutohidePanels")
				{
					XmlDocument doc = new XmlDocument();
					// ReadOuterXml also moves the reader past the element, onto the next sibling
					// that is checked below.
					string xml = xtr.ReadOuterXml();
					doc.LoadXml(xml);
					this.RestoreAutoHide(doc.FirstChild);
				}
				else
					throw new XmlException("AutoHidePanels node not found");

				if(xtr.Name == "DockedWindows")
				{
					XmlDocument doc = new XmlDocument();
					string xml = xtr.ReadOuterXml();
					doc.LoadXml(xml);
					// The first child of DockedWindows is the saved root Node element.
					if(doc.FirstChild != null && doc.FirstChild.HasChildNodes)
						this.RestoreDesignTimeDockedWindows(designer,doc.FirstChild.FirstChild,this.dtr.Root,this.rootContainer.Size);
					this.RefreshLayoutFromTree();	
				}
				else
					throw new XmlException("DockedWindows node not found");											
			}
			finally
			{
				xtr.Close();
			}			
		}


		/// <summary>
		/// Rebuilds one saved Node into treeNode, then recurses into Main and Split with their
		/// computed sizes. A Node's first child is either Main or Content, and its second child, if
		/// any, is Split. A missing SplitType, MainRatio or SplitRatio defaults to Horizontal, 0
		/// and 0.
		/// </summary>
		internal void RestoreDesignTimeDockedWindows(DockModelDesigner designer, XmlNode node, DockModelTreeNode treeNode, System.Drawing.Size size)
		{
			DockContainerSplit split = DockContainerSplit.Horizontal;		
			int mainRatio = 0;
			int splitRatio = 0;
			XmlNode mainNode=null;
			XmlNode splitNode=null;
			if(node.Attributes["SplitType"] != null)			
				split = (DockContainerSplit) Enum.Parse(typeof(DockContainerSplit),node.Attributes["SplitType"].Value);			
			if(node.Attributes["MainRatio"] != null)			
				mainRatio = int.Parse(node.Attributes["MainRatio"].Value,System.Globalization.CultureInfo.InvariantCulture);
			if(node.Attributes["SplitRatio"] != null)			
				splitRatio = int.Parse(node.Attributes["SplitRatio"].Value,System.Globalization.CultureInfo.InvariantCulture);

			treeNode.SplitType = split;
			if(node.ChildNodes.Count > 0) 
			{
				mainNode = node.ChildNodes[0];
				if(node.ChildNodes.Count > 1)
					splitNode = node.ChildNodes[1];
			}

			// Tree children are added only for elements named Main and Split, so a Content leaf
			// gets none.
			if(mainNode !=null && mainNode.Name =="Main")
			{
				treeNode.AddMain();						
			}
			if(splitNode!=null && splitNode.Name=="Split")
			{
				treeNode.AddSplit();						
			}

			if(mainNode != null && mainNode.Name == "Content")
			{
				int selectorActive = -1;
				int i = 0;
				// A Content element without a Type is built as a placeholder.
				string type = "Placeholder";
				string pname = "";
				bool maximized = false;

				if(mainNode.Attributes["Type"]!=null)
				{
					type = mainNode.Attributes["Type"].Value;
				}
				if(mainNode.Attributes["Status"]!=null)
				{
					if(mainNode.Attributes["Status"].Value=="Maximized")
						maximized = true;
				}

				if(type == "ToolWindow")
				{
					if(mainNode.Attributes["Name"]!=null)
					{
						pname = mainNode.Attributes["Name"].Value;
					}

					DockPanelToolWindow tw = designer.CreateToolWindow(pname);
					
					// The first child of Content is the Selectors element. The index of the last
					// selector marked Active is kept, and i counts every selector, including those
					// with no Name.
					foreach(XmlNode cnode in mainNode.ChildNodes[0])
					{
						if(cnode.Attributes["Active"]!=null && cnode.Attributes["Active"].Value == "true")
						{
							selectorActive = i;
						}
						if(cnode.Attributes["Name"]!=null)
						{
							pname = cnode.Attributes["Name"].Value;
							designer.CreateToolWindowPage(tw,pname);
						}																		
						i ++ ;
					}
					if(selectorActive!=-1)
						tw.ActivatePage(selectorActive);
						
					treeNode.Content = tw;
					
					// Only one panel is kept for maximizing; a later maximized leaf replaces an
					// earlier one.
					if(maximized)
						this.toMaximize = tw;
				}
				else if(type == "Document")
				{
					DockPanelDocument doc = designer.CreateDocument("");
					foreach(XmlNode cnode in mainNode.ChildNodes[0])
					{
						if(cnode.Attributes["Active"]!=null && cnode.Attributes["Active"].Value == "true")
						{
							selectorActive = i;
						}
						if(cnode.Attributes["Name"]!=null)
						{																			
							pname = cnode.Attributes["Name"].Value;
							designer.CreateDocumentPage(doc,pname);
						}																		
						i ++ ;
					}
					if(selectorActive!=-1)
						doc.ActivatePage(selectorActive);


					treeNode.Content = doc;
					
					if(maximized)
						this.toMaximize = doc;

				}
				else if(type == "Placeholder")					
				{
					treeNode.Content = designer.CreatePlaceholder("");
				}
				else
					throw new XmlException("Invalid panel type in file");
													 
			} 

			// Each child's size is the parent size times its ratio divided by 100. For example, a
			// horizontal split of height 400 with 25/75 gives heights 100 and 300. A lone child
			// takes the whole size.
			if((treeNode.Main != null) && treeNode.Split != null)
			{
				if(treeNode.SplitType == DockContainerSplit.Horizontal) 
				{
					treeNode.Main.ContainerSize= new Size(size.Width, (int)(size.Height * mainRatio / 100));
					treeNode.Split.ContainerSize = new Size(size.Width,  (int)(size.Height * splitRatio / 100));											
				}
				else
				{
					treeNode.Main.ContainerSize = new Size((int)(size.Width * mainRatio / 100), size.Height);
					treeNode.Split.ContainerSize =  new Size((int)(size.Width * splitRatio / 100), size.Height);											
				}
			
			}
			else
			{
				if(treeNode.Main != null)
					treeNode.Main.ContainerSize = size;
				if(treeNode.Split!=null)
					treeNode.Split.ContainerSize = size;
			}
			// Recursion is passed the first child of Main or Split, which holds the nested Node
			// element.
			if(treeNode.Main !=null)
				this.RestoreDesignTimeDockedWindows(designer, mainNode.FirstChild, treeNode.Main, treeNode.Main.ContainerSize);							
			if(treeNode.Split != null)
				this.RestoreDesignTimeDockedWindows(designer, splitNode.FirstChild, treeNode.Split, treeNode.Split.ContainerSize);				
		}




		/// <summary>
		/// Rebuilds the whole layout from a reader positioned on the PlusDockLayout element. The
		/// root container is hidden and the model cleared before anything is read, so an exception
		/// thrown later leaves an empty, hidden model.
		/// </summary>
		public void RestoreLayout(XmlReader reader)
		{
			rootContainer.Visible = false;
			this.Clear();
			this.toMaximize = null;
			// The current MdiStyle is the default; a 2.5 file may override it, and the style is
			// applied at the end only if it changed.
			DockDocumentMdiStyle style = mdiStyle;
						
			if(reader.Name != "PlusDockLayout")
					throw new XmlException("Xml format is not recognized");
			string format = reader.GetAttribute(0);
			if(format != "1.0" && format != "2.0" && format != "2.5")
				throw new XmlException("File version mismatch");
			if(format == "2.5")
			{

				try
				{
					// MdiStyle is read as the third attribute; a missing attribute or an unknown
					// style name is reported as Invalid Format.
					format = reader.GetAttribute(2);
					if(format.Length > 0)
						style = (DockDocumentMdiStyle) Enum.Parse(typeof(DockDocumentMdiStyle),format);
				}
				catch
				{
					throw new XmlException("Invalid Format");
				}
			}


			if(!reader.Read())
				throw new XmlException("Expected node not found");

			if(reader.Name == "AutohidePanels")
			{
				XmlDocument doc = new XmlDocument();
				string xml = reader.ReadOuterXml();
				doc.LoadXml(xml);
				this.RestoreAutoHide(doc.FirstChild);
			}
			else
				throw new XmlException("AutoHidePanels node not found");

			
			if(reader.Name == "DockedWindows")
			{
				XmlDocument doc = new XmlDocument();
				string xml = reader.ReadOuterXml();
				doc.LoadXml(xml);
				if(doc.HasChildNodes && doc.FirstChild != null && doc.FirstChild.HasChildNodes)
				{
					// toMinimize is locked and cleared while RestoreDockedWindows runs; its
					// entries are minimized only after the tree has been sized and prepared.
					lock(this.toMinimize)
					{
						this.toMinimize.Clear();
						this.RestoreDockedWindows(doc.FirstChild.FirstChild,this.dtr.Root,this.rootContainer.Size);
					}
				}
			}
			else
				throw new XmlException("DockedWindows node not found");			
			
			if(reader.Name=="FloatingWindows")
			{
				XmlDocument doc = new XmlDocument();
				string xml = reader.ReadOuterXml();
				doc.LoadXml(xml);
				this.RestoreFloatingForms(doc);				
			}
			else
				throw new XmlException("FloatingWindows node not found");
			
			// The root takes the container's size before PrepareFromRestore; minimize, maximize
			// and showing floating forms then run in that order.
			this.dtr.Root.ContainerSize = this.rootContainer.Size;
			PrepareFromRestore(RootNode,this.rootContainer);
			lock(this.toMinimize)
			{				
				foreach(DockPanelToolWindow dptw in toMinimize)
				{
					// SizeBeforeMin is saved before MinimizeBody and put back after it, so the
					// pre-minimize size read from the file is kept.
					Size sz = dptw.SizeBeforeMin;
					dptw.MinimizeBody();
					dptw.SizeBeforeMin = sz;
				}
				this.toMinimize.Clear();				
			}	

			if(toMaximize != null)
				MaximizeWindow(toMaximize);

			foreach(FloatingForm ff in floatingForms)
			{
				ff.Show();
			}

			// When single tabs are hidden, docked tool windows with exactly one page lose their
			// footer.
			if(!ShowSingleTabs)
			{
				foreach(object o in this.AllPanels)
				{
					DockPanelToolWindow dptw = o as DockPanelToolWindow;
					if(dptw!=null && dptw.Pages.Count == 1)
					{
						dptw.FooterVisible = false;
					}
				}
			}
			manager.ReadRatios(this.RootNode);
			// After the ratios are read, the root container shrinks by 2 pixels in each dimension.
			rootContainer.Size = new Size(rootContainer.Size.Width-2 , rootContainer.Size.Height - 2);
			Form f = this.FindForm();

			// The layout is recreated unless the host form is minimized; with no form it always
			// runs.
			bool b = f == null || (f != null &&  !(f.WindowState == FormWindowState.Minimized));
			
			rootContainer.Visible = true;
			if(b)
			{
				RecreateLayout();

				CheckVisibility();
			}
			if(style != mdiStyle)
				MdiStyle = style;
		}

		/// <summary>
		/// Builds one floating tool window per Form child of FloatingWindows and lets
		/// RestoreLayoutStep handlers supply panels and pages. The document's first child is the
		/// FloatingWindows element.
		/// </summary>
		private void RestoreFloatingForms(XmlNode node)
		{									
			bool igp = false;
			string restoreTag;
			RestoreLayoutEventArgs rleArgs;

			// These are declared outside the loop, so a Form missing an attribute reuses the
			// previous form's value.
			int x=0;
			int y=0;
			int width=0;
			int height=0;
			string name="";
			
			foreach(XmlNode child in node.ChildNodes[0])
			{
				if(child.Attributes["Name"] != null)
					name = child.Attributes["Name"].Value;
				if(child.Attributes["X"] != null)
					x=int.Parse(child.Attributes["X"].Value,System.Globalization.CultureInfo.InvariantCulture);
				if(child.Attributes["Y"] != null)
					y=int.Parse(child.Attributes["Y"].Value,System.Globalization.CultureInfo.InvariantCulture);
				if(child.Attributes["Height"] != null)
					height=int.Parse(child.Attributes["Height"].Value,System.Globalization.CultureInfo.InvariantCulture);
				if(child.Attributes["Width"] != null)
					width=int.Parse(child.Attributes["Width"].Value,System.Globalization.CultureInfo.InvariantCulture);
				

				

				DockPanelToolWindow dptw = null;
				if(child.Attributes["RestoreTag"] != null)
				{
					restoreTag = child.Attributes["RestoreTag"].Value;
				}
				else
				{
					restoreTag = "";
				}
				rleArgs = new RestoreLayoutEventArgs(RestoreLayoutItem.FloatingForm,RestoreLayoutItemType.ToolWindow,name,restoreTag);
				this.OnRestoreLayoutStep(rleArgs);
					
				// A handler may supply its own panel; the Create action, or no panel, gives a new
				// window with the saved name.
				if(rleArgs.Action == RestoreLayoutAction.Create || rleArgs.Panel == null)
					dptw = new DockPanelToolWindow(name);
				else
					dptw = (DockPanelToolWindow) rleArgs.Panel;
				// ReplaceAndIgnorePages keeps the supplied panel's own pages and skips the saved
				// selectors.
				igp = rleArgs.Action == RestoreLayoutAction.ReplaceAndIgnorePages;
				if(!igp)
				{
					foreach(XmlNode page in child.ChildNodes)
					{
						if(page.Attributes["Name"] != null)
							name = page.Attributes["Name"].Value;
						if(page.Attributes["RestoreTag"] != null)
						{
							restoreTag = page.Attributes["RestoreTag"].Value;
						}
						else
						{
							restoreTag = "";
						}
						rleArgs = new RestoreLayoutEventArgs(RestoreLayoutItem.AutoHidePanel,RestoreLayoutItemType.ToolWindowPage,name,restoreTag);
						this.OnRestoreLayoutStep(rleArgs);
						// A page supplied by a handler is detached from its old parent before
						// being added; otherwise a new page is added by name.
						if(rleArgs.Action != RestoreLayoutAction.Create && rleArgs.ToolWindowPage!=null)
						{
							rleArgs.ToolWindowPage.SetParentInternal(null);						
							dptw.Pages.Add(rleArgs.ToolWindowPage);
						}
						else
						{
							
							dptw.AddPage(name,null);
						}
					}
				}

				dptw.IsFloating = true;
				dptw.Memory.Model = this;
				dptw.FloatingModel = this;
				dptw.WindowStatus = WindowStatus.Floating;
				// The saved position and size go into the PreviousFloat values; RestoreLayout
				// shows the form later.
				dptw.PreviousFloatLocation = new Point(x,y);
				dptw.PreviousFloatSize = new Size(width,height);

				FloatingForm ff = new FloatingForm(this,dptw);
				// The footer is hidden only when there is exactly one page and ShowSingleTabs is
				// true; with one page and ShowSingleTabs false it stays visible.
				bool footerVisible = dptw.Pages.Count > 1 || 
									dptw.Pages.Count == 0 || 
									dptw.Pages.Count == 1 && !ShowSingleTabs;
				
				dptw.FooterVisible = footerVisible;
				dptw.Footer.SetAllSelectorsMenu(false,false,true,false);
				FloatingForms.Add(ff);
			}
		}
		#endregion
	}
}
