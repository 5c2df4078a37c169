/*
 * Removes tool windows from the docking tree while recording where they sat, and later puts them
 * back using that record. RemoveContentAndPersistLayout builds a neighbor record, stores it in
 * PopupStore keyed by the window, and saves placement into the window's Memory. RemoveContent then
 * collapses emptied containers and rebuilds the layout. RestoreContent tries redock tokens, then
 * Memory's twin panel, then the stored neighbor record to pick an insert target, and finally sizes
 * the new container back to the remembered size. Layout passes raise _disableResizeFix around
 * Prepare so containers can read ResizeFixDisabled, and snaps and minimize buttons are recomputed
 * after structural changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Pelmero.Drawing;
using Pelmero.Windows.Forms.Docking.Design;

namespace Pelmero.Windows.Forms.Docking {
	public partial class DockModel : Panel, ISupportInitialize, IBrushNotify {
		#region  Methods 

		/// <summary>
		/// Does nothing when the window is not in the tree. Otherwise it reads the window's own
		/// neighbor entry and fills its empty sides from windows already parked in PopupStore. Then
		/// it stores the record, captures the placement and removes the window.
		/// </summary>
		public void RemoveContentAndPersistLayout(DockPanelToolWindow dptw) {
			DockModelTreeNode node = dtr.Root.SearchContent(dtr.Root, dptw);
			if (node != null) {
				// MapNeighbors is called on the window's own node here, while
				// PrepareToolWindowToLeave calls it on the parent node; either way the entry for
				// dptw is read from the returned table.
				Hashtable h = node.MapNeighbors();
				DockContentNeighbor ppnThis = h[dptw] as DockContentNeighbor;
				if (ppnThis != null) {
					IDictionaryEnumerator ide1 = PopupStore.GetEnumerator();
					while(ide1.MoveNext()) {
						DockContentNeighbor tmp = ide1.Value as DockContentNeighbor;
						if (tmp != null) {
							// Sides are mirrored and only empty ones are filled. If a parked
							// window had dptw above it and dptw has no bottom content, that parked
							// window becomes dptw's bottom neighbor. A real neighbor from the tree
							// map always wins, and among parked windows the first one enumerated
							// takes the side.
							if (tmp.TopNeighbor.Content == dptw && !ppnThis.HasBottomContent) {
								ppnThis.BottomNeighbor.Content = ide1.Key as DockPanelToolWindow;
							}
							if (tmp.LeftNeighbor.Content == dptw && !ppnThis.HasRightContent) {
								ppnThis.RightNeighbor.Content = ide1.Key as DockPanelToolWindow;
							}
							if (tmp.BottomNeighbor.Content == dptw && !ppnThis.HasTopContent) {
								ppnThis.TopNeighbor.Content = ide1.Key as DockPanelToolWindow;
							}
							if (tmp.RightNeighbor.Content == dptw && !ppnThis.HasLeftContent) {
								ppnThis.LeftNeighbor.Content = ide1.Key as DockPanelToolWindow;
							}
						}
					}
					// The enumerator is disposed only when it implements IDisposable.
					IDisposable d1 = ide1 as IDisposable;
					if (d1 != null) {
						d1.Dispose();
					}
				}
				// The record is stored even when no neighbor entry was found, so RestoreContent
				// later reads a null record and skips its neighbor rules.
				PopupStore.Add(dptw, ppnThis);

				// The placement must be captured while the window still sits in its container and
				// tree node, because RemoveContent detaches it. Memory.Action is set again only
				// after the removal has finished.
				PrepareToolWindowToLeave(dptw, ppnThis);
				dptw.Memory.FillMemory(dptw, MemoryAction.CustomRemoval);
				RemoveContent(dptw);
				dptw.Memory.Action = MemoryAction.CustomRemoval;
			}
		}

		/// <summary>
		/// Re-adds any page body that is missing from its panel's body container and brings it to
		/// the front. Document panels return after their loop, and tool windows take the second
		/// branch. Any exception is swallowed, so this check never interrupts the caller.
		/// </summary>
		private void VerifyPanel(DockPanel panel) {
			try {
				DockPanelDocument p1 = panel as DockPanelDocument;
				if (p1 != null) {
					foreach (DockPanelDocumentPage page in p1.Pages) {
						if (page.Body != null && !p1.BodyContainer.Controls.Contains(page.Body)) {
							p1.BodyContainer.Controls.Add(page.Body);
							page.Body.BringToFront();
						}
					}
					return;
				}
				DockPanelToolWindow p2 = panel as DockPanelToolWindow;
				if (p2 != null) {
					foreach (DockPanelToolWindowPage page in p2.Pages) {
						if (page.Body != null && !p2.BodyContainer.Controls.Contains(page.Body)) {
							p2.BodyContainer.Controls.Add(page.Body);
							page.Body.BringToFront();
						}
					}
				}
			} catch {
			}
		}
		
		/// <summary>
		/// Suspends depth first, children before the parent. ResumeChildrenLayout resumes the
		/// parent first and then descends, so the two are meant to bracket one batch of changes.
		/// </summary>
		private void SuspendChildrenLayout(Control start) {
			for (int i = 0; i < start.Controls.Count; i++) {
				SuspendChildrenLayout(start.Controls[i]);
			}
			start.SuspendLayout();
		}

		private void ResumeChildrenLayout(Control start) {
			start.ResumeLayout(true);
			for (int i = 0; i < start.Controls.Count; i++) {
				ResumeChildrenLayout(start.Controls[i]);
			}
		}

		/// <summary>
		/// Removes a control from the tree rooted at rootNode and updates the controls beneath. If
		/// the control is the root itself, the root container is emptied and a fresh node is
		/// returned through the ref. If the control's container collapses, sibling controls are
		/// rearranged in place and only snaps are recomputed. Otherwise the subtree under
		/// dockContainer is rebuilt with Prepare. The ref exists so a replacement root can reach
		/// the caller.
		/// </summary>
		private void RemoveContent(Control dockPanel, Panel dockContainer, ref DockModelTreeNode rootNode) {
			DockPanelToolWindow foundToolWindow1 = null;
			DockPanelToolWindow foundToolWindow2 = null;

			DockContainer parentParent = null;
			// fixSnaps marks that the control hierarchy was already rearranged directly, so the
			// final step only recomputes splitter snaps instead of rebuilding. gotFreeRoot marks
			// that the whole model was emptied and the tree edits below must be skipped.
			bool fixSnaps = false;
			bool gotFreeRoot = false;

			DockModelTreeNode node1 = null;

			if (dockPanel != null) {
				DockModelTreeNode node = rootNode.SearchContent(rootNode, dockPanel);
				if (node == rootNode) {
					//In this case the rootNode is the panel that is removed.
					//The next line simply detach all controls from the rootContainer
					//so it can be safely disposed.
					ControlManager.RemoveAll(rootContainer);
					rootNode = new DockModelTreeNode();
					return;
				}
				if (node != null) {

					foundToolWindow1 = dockPanel as DockPanelToolWindow;
					// A minimized window is restored before it leaves. Its partner in a horizontal
					// split is restored too, because RefreshMinimazableWindows only allows
					// minimizing for tool windows paired in a horizontal split, and that pair is
					// about to break.
					if (foundToolWindow1 != null) {
						if (foundToolWindow1.WindowStatus == WindowStatus.Minimized) {
							foundToolWindow1.RestoreBody();
						} else {
							DockModelTreeNode parentNode = node.Parent;
							if (parentNode != null && parentNode.SplitType == DockContainerSplit.Horizontal) {
								if (node.IsInMain() && parentNode.Split != null && parentNode.Split.Content != null) {
									foundToolWindow2 = parentNode.Split.Content as DockPanelToolWindow;
								}
								if (node.IsInSplit() && parentNode.Main != null && parentNode.Main.Content != null) {
									foundToolWindow2 = parentNode.Main.Content as DockPanelToolWindow;
								}
								if (foundToolWindow2 != null && foundToolWindow2.WindowStatus == WindowStatus.Minimized) {
									foundToolWindow2.RestoreBody();
								}
							}
						}
					}

					DockContainer cont = dockPanel.Parent as DockContainer;
					// A container whose only child is this panel becomes empty. If that container
					// is also the only child of the root container, the whole model is empty and a
					// new root is installed.
					if (cont != null && cont.Controls.Count == 1) {
						parentParent = cont.Parent as DockContainer;
						if (parentParent == rootContainer && rootContainer.Controls.Count == 1) {
							//Quick fix to empty a model. Seems to work out well
							ControlManager.RemoveAll(rootContainer);

							RootNode = new DockModelTreeNode();
							node = RootNode;
							rootNode = node;
							gotFreeRoot = true;
							fixSnaps = true;
						} else if (parentParent != null && parentParent.Controls.Count == 3) {
							parentParent.SuspendLayout();
							Control container1 = parentParent.Controls[0], container2 = parentParent.Controls[1], splitter1 = parentParent.Controls[2];
							DockContainer fcont = cont;
							DockContainer fcont2 = null;
							if (container1 != fcont && (container1 is DockContainer)) {
								fcont2 = container1 as DockContainer;
							} else if (container2 != fcont && (container2 is DockContainer)) {
								fcont2 = container2 as DockContainer;
							} else if (splitter1 != fcont && (splitter1 is DockContainer)) {
								fcont2 = splitter1 as DockContainer;
							}
							if (fcont2.Controls.Count == 1 && fcont2.Controls[0] is DockPanelToolWindow) {
								(fcont2.Controls[0] as DockPanelToolWindow).Header.MinButtonVisible = false;
							}

							ControlManager.Remove(parentParent.Controls, fcont);
							if (container1 is Splitter) {
								ControlManager.Remove(parentParent.Controls, container1);
							} else if (container2 is Splitter) {
								ControlManager.Remove(parentParent.Controls, container2);
							} else if (splitter1 is Splitter) {
								ControlManager.Remove(parentParent.Controls, splitter1);
							}

							// When only the sibling remains, it takes over the vacated bounds. For
							// example, a grandparent holding [A, B, splitter] with the panel
							// removed from A leaves B. If B holds a DockPanel, that panel is moved
							// straight into the emptied grandparent and set to fill. Otherwise B
							// itself is moved in and brought to the front.
							if (parentParent.Controls.Count == 1 && fcont2 != null) {
								fcont2.Dock = DockStyle.Fill;
								cont.SuspendLayout();
								ControlManager.Remove(cont.Controls, fcont2);
								Control one = (fcont2.Controls.Count > 0) ? fcont2.Controls[0] as DockPanel : null;
								if (one != null) {
									one.Location = cont.Location;
									one.Size = cont.Size;
									one.Dock = DockStyle.Fill;
									//The cont is discarded As it is too
									//difficult to replace the container and all events binded 
									//to child controls.
									ControlManager.RemoveAll(parentParent);
									parentParent.Controls.Add(one);
									one.BringToFront();
								} else {
									fcont2.Location = cont.Location;
									fcont2.Size = cont.Size;
									parentParent.Controls.Add(fcont2);
									fcont2.BringToFront();
									ControlManager.Remove(parentParent.Controls, cont);
								}
								parentParent.ResumeLayout();
								fixSnaps = true;
							}
							parentParent.ResumeLayout(true);
						}
					}
					// On the in-place path the node is pointed at the grandparent container, so
					// FixSnaps and later passes find the surviving controls.
					if (fixSnaps && !gotFreeRoot) {
						node.Container = parentParent;
					}

					if (!gotFreeRoot) {
						// A content-less node with exactly one child that holds content drops that
						// child, and the child's container becomes the rebuild target, falling
						// back to rootContainer. Every other shape goes through
						// RemoveParentContent.
						if (node.Content == null) {
							if ((node.Main != null && node.Split == null && node.Main.Content != null)
							    || (node.Split != null && node.Main == null && node.Split.Content != null)) {
								if (node.Main != null) {
									dockContainer = node.Main.Container;
									node.Main = null;
								} else {
									dockContainer = node.Split.Container;
									node.Split = null;
								}
								if (dockContainer != null) {
									// Do nothing
								} else {
									dockContainer = rootContainer;
								}
							} else {
								node1 = node.RemoveParentContent();
							}
						} else {
							node1 = node.RemoveParentContent();
						}
						//node1 is set when the last node in tree is removed
						//This results in a fullchange of the tree, so a new root is set.
						if (node1 != null) {
							// The root container stays hidden while it is emptied, prepared from
							// the new root and laid out again, and it is shown only after
							// RecreateLayout.
							rootNode = node1;
							rootContainer.Visible = false;
							ControlManager.RemoveAll(rootContainer);
							rootNode.Container = rootContainer;
							Prepare(rootNode, rootContainer);
							RecreateLayout();
							rootContainer.Visible = true;
							fixSnaps = true;
						}
					}
				}
				if (dockPanel is DockPanel) {
					(dockPanel as DockPanel).WindowStatus = WindowStatus.Undefined;
				}
				// On the full rebuild path, layout is suspended on the container and its parent,
				// the container is hidden and emptied, and Prepare walks rootNode into it. The
				// container then resumes with layout, and the parent resumes without performing
				// one.
				if (!fixSnaps) {
					//default repaint while not fixing snaps
					if (dockContainer.Parent != null) {
						dockContainer.Parent.SuspendLayout();
					}
					dockContainer.SuspendLayout();
					dockContainer.Visible = false;
					ControlManager.RemoveAll(dockContainer);
					Prepare(rootNode, dockContainer);
					RecreateLayout();
					dockContainer.ResumeLayout(true);
					if (dockContainer.Parent != null) {
						dockContainer.Parent.ResumeLayout(false);
					}
					dockContainer.Visible = true;
				} else {
					FixSnaps();
				}
				dtr.Root.RefreshTree();
			}
			// Runs even when dockPanel is null, so the minimize buttons are always re-evaluated.
			RefreshMinimazableWindows();
		}
		
		/// <summary>
		/// Placement rules are tried in a fixed order, and the first one that succeeds wins. They
		/// are redock tokens, the remembered twin panel, the stored record's docked-edge flags, its
		/// corner flags, its edge flags with neighbor searches, a search over any side, and finally
		/// the top of the root. After inserting, the remembered size is applied and the record and
		/// memory are cleared.
		/// </summary>
		internal void RestoreContent(DockPanelToolWindow dptw) {
			// A null record leaves cpn null, and every neighbor-based rule below is skipped.
			DockContentNeighbor cpn = (DockContentNeighbor)PopupStore[dptw];

			Control rn;
			DockToolWindowMemory mem = null;
			DockModelTreeNode node = null;
			bool isRestored = false;

			if (dptw != null) {
				isRestored = ProcessRedockTokens(dptw);
				mem = dptw.Memory;
				if (mem != null && !isRestored) {
					DockPanel twinpanel = mem.TwinPanel;
					if (twinpanel != null) {
						node = RootNode.SearchContent(RootNode, twinpanel);
						if (node != null) {
							// The side comes from the old split orientation and which half the
							// window occupied. For example, a window that was Main in a horizontal
							// split goes Top of its twin, and one that was Split in a vertical
							// split goes Right of it.
							if (mem.SplitWasHorizontal) {
								if (mem.InMain) {
									InsertContent(dptw, node, DockEntryMode.Top);
									isRestored = true;
								} else {
									InsertContent(dptw, node, DockEntryMode.Bottom);
									isRestored = true;
								}
							} else {
								if (mem.InMain) {
									InsertContent(dptw, node, DockEntryMode.Left);
									isRestored = true;
								} else {
									InsertContent(dptw, node, DockEntryMode.Right);
									isRestored = true;
								}
							}
						}
					}
				}
				if (!isRestored && cpn != null) {
					if (cpn.IsTopDocked) {
						isRestored = true;
						InsertContent(dptw, dtr.Root, DockEntryMode.Top);
					} else if (cpn.IsBottomDocked) {
						isRestored = true;
						InsertContent(dptw, dtr.Root, DockEntryMode.Bottom);
					} else if (cpn.IsLeftDocked) {
						isRestored = true;
						InsertContent(dptw, dtr.Root, DockEntryMode.Left);
					} else if (cpn.IsRightDocked) {
						isRestored = true;
						InsertContent(dptw, dtr.Root, DockEntryMode.Right);
					}

					if (!isRestored) {
						if (cpn.IsTopLeft) {
							isRestored = true;
							InsertContent(dptw, dtr.Root, DockEntryMode.TopLeft);
						} else if (cpn.IsTopRight) {
							isRestored = true;
							InsertContent(dptw, dtr.Root, DockEntryMode.TopRight);
						} else if (cpn.IsBottomRight) {
							isRestored = true;
							InsertContent(dptw, dtr.Root, DockEntryMode.BottomRight);
						} else if (cpn.IsBottomLeft) {
							isRestored = true;
							InsertContent(dptw, dtr.Root, DockEntryMode.BottomLeft);
						}

						if (!isRestored) {
							// For a window on the top edge, the search tries its left neighbor
							// first (inserting to that neighbor's Right), then the right neighbor
							// (Left of it), then the bottom neighbor (Top of it), and finally Top
							// of the root. Because each edge branch ends with a root fallback, the
							// general search further down runs only when no edge flag is set.
							if (cpn.IsTop) {
								rn = cpn.LeftNeighbor.Content;
								if (rn != null) {
									node = dtr.Root.SearchContent(dtr.Root, rn);
									if (node != null) {
										InsertContent(dptw, node, DockEntryMode.Right);
										isRestored = true;
									}
								}
								if (!isRestored) {
									rn = cpn.RightNeighbor.Content;
									if (rn != null) {
										node = dtr.Root.SearchContent(dtr.Root, rn);
										if (node != null) {
											InsertContent(dptw, node, DockEntryMode.Left);
											isRestored = true;
										}
									}
								}
								if (!isRestored) {
									rn = cpn.BottomNeighbor.Content;
									if (rn != null) {
										node = dtr.Root.SearchContent(dtr.Root, rn);
										if (node != null) {
											InsertContent(dptw, node, DockEntryMode.Top);
											isRestored = true;
										}
									}
								}
								if (!isRestored) {
									isRestored = true;
									InsertContent(dptw, dtr.Root, DockEntryMode.Top);
								}
							} else if (cpn.IsBottom) {
								rn = cpn.LeftNeighbor.Content;
								if (rn != null) {
									node = dtr.Root.SearchContent(dtr.Root, rn);
									if (node != null) {
										InsertContent(dptw, node, DockEntryMode.Right);
										isRestored = true;
									}
								}
								if (!isRestored) {
									rn = cpn.RightNeighbor.Content;
									if (rn != null) {
										node = dtr.Root.SearchContent(dtr.Root, rn);
										if (node != null) {
											InsertContent(dptw, node, DockEntryMode.Left);
											isRestored = true;
										}
									}
								}
								if (!isRestored) {
									rn = cpn.BottomNeighbor.Content;
									if (rn != null) {
										node = dtr.Root.SearchContent(dtr.Root, rn);
										if (node != null) {
											InsertContent(dptw, node, DockEntryMode.Top);
											isRestored = true;
										}
									}
								}
								if (!isRestored) {
									isRestored = true;
									InsertContent(dptw, dtr.Root, DockEntryMode.Bottom);
								}
							} else if (cpn.IsRight) {
								// Right-edge and left-edge windows search the same way: the top
								// neighbor gets the window Below it, the bottom neighbor Above it,
								// and the left neighbor to its Right, before falling back to that
								// edge of the root.
								rn = cpn.TopNeighbor.Content;
								if (rn != null) {
									node = dtr.Root.SearchContent(dtr.Root, rn);
									if (node != null) {
										InsertContent(dptw, node, DockEntryMode.Bottom);
										isRestored = true;
									}
								}
								if (!isRestored) {
									rn = cpn.BottomNeighbor.Content;
									if (rn != null) {
										node = dtr.Root.SearchContent(dtr.Root, rn);
										if (node != null) {
											InsertContent(dptw, node, DockEntryMode.Top);
											isRestored = true;
										}
									}
								}
								if (!isRestored) {
									rn = cpn.LeftNeighbor.Content;
									if (rn != null) {
										node = dtr.Root.SearchContent(dtr.Root, rn);
										if (node != null) {
											InsertContent(dptw, node, DockEntryMode.Right);
											isRestored = true;
										}
									}
								}
								if (!isRestored) {
									isRestored = true;
									InsertContent(dptw, dtr.Root, DockEntryMode.Right);
								}
							} else if (cpn.IsLeft) {
								rn = cpn.TopNeighbor.Content;
								if (rn != null) {
									node = dtr.Root.SearchContent(dtr.Root, rn);
									if (node != null) {
										InsertContent(dptw, node, DockEntryMode.Bottom);
										isRestored = true;
									}
								}
								if (!isRestored) {
									rn = cpn.BottomNeighbor.Content;
									if (rn != null) {
										node = dtr.Root.SearchContent(dtr.Root, rn);
										if (node != null) {
											InsertContent(dptw, node, DockEntryMode.Top);
											isRestored = true;
										}
									}
								}
								if (!isRestored) {
									rn = cpn.LeftNeighbor.Content;
									if (rn != null) {
										node = dtr.Root.SearchContent(dtr.Root, rn);
										if (node != null) {
											InsertContent(dptw, node, DockEntryMode.Right);
											isRestored = true;
										}
									}
								}
								if (!isRestored) {
									isRestored = true;
									InsertContent(dptw, dtr.Root, DockEntryMode.Left);
								}
							}
							
							// With no edge flag, the neighbors are tried in the order top, left,
							// bottom, right, and the window goes on the side facing each neighbor.
							if (!isRestored) {
								rn = cpn.TopNeighbor.Content;
								if (rn != null) {
									node = dtr.Root.SearchContent(dtr.Root, rn);
									if (node != null) {
										InsertContent(dptw, node, DockEntryMode.Bottom);
										isRestored = true;
									}
								}
								if (!isRestored) {
									rn = cpn.LeftNeighbor.Content;
									if (rn != null) {
										node = dtr.Root.SearchContent(dtr.Root, rn);
										if (node != null) {
											InsertContent(dptw, node, DockEntryMode.Right);
											isRestored = true;
										}
									}
									if (!isRestored) {
										rn = cpn.BottomNeighbor.Content;
										if (rn != null) {
											node = dtr.Root.SearchContent(dtr.Root, rn);
											if (node != null) {
												InsertContent(dptw, node, DockEntryMode.Top);
												isRestored = true;
											}
										}
										if (!isRestored) {
											rn = cpn.RightNeighbor.Content;
											if (rn != null) {
												node = dtr.Root.SearchContent(dtr.Root, rn);
												if (node != null) {
													InsertContent(dptw, node, DockEntryMode.Left);
													isRestored = true;
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Last resort, so a restored window always lands in the tree.
				if (!isRestored) {
					InsertContent(dptw, dtr.Root, DockEntryMode.Top);
				}

				// The size is restored only when the new parent splits the same way the old one
				// did and a non-empty size was remembered. In Main, the parent container takes the
				// remembered extent directly. In Split, the sibling main container grows by the
				// difference. For example, a current height of 300 and a remembered 200 add 100 to
				// the main container.
				if (dptw.Memory != null) {
					DockModelTreeNode newnode = RootNode.SearchContent(RootNode, dptw);
					DockContainer fixCont = null;
					if (newnode != null) {
						DockModelTreeNode pnode = newnode.Parent;
						if (pnode != null) {
							Size s = dptw.Memory.Size;
							if (!s.IsEmpty) {
								if (pnode.SplitType == DockContainerSplit.Horizontal && dptw.Memory.SplitWasHorizontal) {
									if (newnode.IsInMain()) {
										dptw.Parent.Height = dptw.Memory.Size.Height;
									} else {
										fixCont = dptw.Parent as DockContainer;
										if (fixCont != null) {
											fixCont = fixCont.Parent as DockContainer;
											if (fixCont != null) {
												fixCont = fixCont.MainDockContainer;
												if (fixCont != null) {
													fixCont.Height += dptw.Parent.Height - dptw.Memory.Size.Height;
												}
											}
										}
									}	
								} else if (pnode.SplitType == DockContainerSplit.Vertical && dptw.Memory.SplitWasVertical) {
									if (newnode.IsInMain()) {
										dptw.Parent.Width = dptw.Memory.Size.Width;
									} else {
										fixCont = dptw.Parent as DockContainer;
										if (fixCont != null) {
											fixCont = fixCont.Parent as DockContainer;
											if (fixCont != null) {
												fixCont = fixCont.MainDockContainer;
												if (fixCont != null) {
													fixCont.Width += dptw.Parent.Width - dptw.Memory.Size.Width;
												}
											}
										}
									}	
								}
							}
						}
					}
				}
				// The stored record and the memory are cleared once used, so a later removal
				// captures fresh placement data.
				if (PopupStore.Contains(dptw)) {
					PopupStore.Remove(dptw);
				}
				dptw.Memory.ResetMemory();
			}
			RefreshMinimazableWindows();
		}

		internal void RemoveFromStore(DockPanelToolWindow dptw) {
			if (dptw != null && PopupStore.Contains(dptw)) {
				PopupStore.Remove(dptw);
			}
		}

		/// <summary>
		/// Records the window's container location, size and dock style, plus its neighbor record
		/// (the given one, or one mapped from the parent node). With a parent node it also records
		/// the split orientation, which half the window is in and the twin panel in the other half,
		/// which RestoreContent tries before the neighbor rules. Nothing is recorded when the
		/// window has no DockContainer parent.
		/// </summary>
		internal void PrepareToolWindowToLeave(DockPanelToolWindow dptw, DockContentNeighbor neighbor) {
			if (dptw == null) {
				return;
			}
			DockContainer dptwParent = dptw.Parent as DockContainer;
			DockModelTreeNode dptwNode = RootNode.SearchContent(RootNode, dptw);
			DockModelTreeNode parentNode = null;
			if (dptwNode != null) {
				parentNode = dptwNode.Parent;
			}
			DockContentNeighbor cpn = null;
			if (dptwParent != null) {
				dptw.Memory.Location = dptwParent.Location;
				dptw.Memory.Size = dptwParent.Size;
				dptw.Memory.Dock = dptwParent.Dock;
				if (parentNode != null) {
					if (neighbor != null) {
						dptw.Memory.Neighbor = neighbor;
					} else {
						Hashtable h = parentNode.MapNeighbors();
						if (h != null) {
							cpn = (DockContentNeighbor)h[dptw];
						}
						dptw.Memory.Neighbor = cpn;
					}
					dptw.Memory.SplitWasHorizontal = (parentNode.SplitType == DockContainerSplit.Horizontal);
					dptw.Memory.SplitWasVertical = (parentNode.SplitType == DockContainerSplit.Vertical);
					dptw.Memory.InMain = dptwNode.IsInMain();
					dptw.Memory.InSplit = dptwNode.IsInSplit();

					// The twin is only set when the other half exists, and it stays null if that
					// half's content is not a DockPanel.
					if (dptw.Memory.InMain && parentNode.Split != null) {
						dptw.Memory.TwinPanel = parentNode.Split.Content as DockPanel;
					}
					if (dptw.Memory.InSplit && parentNode.Main != null) {
						dptw.Memory.TwinPanel = parentNode.Main.Content as DockPanel;
					}
				}
				dptw.Memory.NodePath = dtr.GetNodePath(dptwNode);
				dptw.Memory.Model = this;
			}
		}

		/// <summary>
		/// Resize correction on the parent container is held off while the document is swapped for
		/// a placeholder (when KeepPlaceOnClose is set) or removed. The flag is reset on the
		/// captured parent reference even if the document no longer sits in it.
		/// </summary>
		internal void RemoveEmptyDocument(DockPanelDocument doc) {
			DockContainer parent = doc.Parent as DockContainer;
			if (parent != null) {
				parent.ResizeCorrectionSuspended = true;
			}
			if (doc.KeepPlaceOnClose) {
				this.Replace(doc, new DockPanelPlaceholder());
			} else {
				RemoveContent(doc);
			}
			if (parent != null) {
				parent.ResizeCorrectionSuspended = false;
			}
		}

		/// <summary>
		/// Has no effect unless minimizing is enabled. A tool window gets the minimize button only
		/// when it and the other child of its parent node are both tool windows in a horizontal
		/// split, and both partners are then marked. Every other tool window is restored if
		/// minimized and loses the button.
		/// </summary>
		internal void RefreshMinimazableWindows() {
			if (!enableWindowMinimizing) {
				return;
			}
			DockPanelToolWindow p2;
			DockModelTreeNode n1, n2;
			bool retryOnMain;
			foreach (DockPanel p in AllPanels) {
				p2 = p as DockPanelToolWindow;
				retryOnMain = false;
				if (p2 != null) {
					n1 = RootNode.SearchContent(RootNode, p2);
					if (n1 != null && n1.Parent != null) {
						n2 = n1.IsInMain() ? n1.Parent.Split : n1.Parent.Main;
						if (n2 != null && n2.Content is DockPanelToolWindow && n1.Parent.SplitType == DockContainerSplit.Horizontal) {
							p2.Header.MinButtonVisible = true;
							(n2.Content as DockPanelToolWindow).Header.MinButtonVisible = true;
							retryOnMain = true;
						}
					}
					if (!retryOnMain) {
						if (p2.WindowStatus == WindowStatus.Minimized) {
							p2.RestoreBody();
						}
						p2.Header.MinButtonVisible = false;
					}
				}
			}
		}

		/// <summary>
		/// Tokens are taken in list order, and the first one that resolves wins. Model always
		/// inserts at the root, Panel inserts next to the token panel's node, and PanelContainer
		/// inserts next to that node's parent. Tokens whose panel is null or not found are skipped.
		/// The method returns false when none resolve.
		/// </summary>
		private bool ProcessRedockTokens(DockPanelToolWindow dptw) {
			if (dptw == null) {
				return false;
			}
			if (dptw.RedockTokens == null || dptw.RedockTokens.Count == 0) {
				return false;
			}
			DockModelTreeNode node;
			foreach (RedockToken token in dptw.RedockTokens) {
				switch (token.RedockDestination) {
					case RedockDestination.Model:
						this.InsertContent(dptw, this.RootNode, token.RedockAlignment);
						return true;
					case RedockDestination.Panel:
						if (token.Panel != null) {
							node = SearchContent(token.Panel);
							if (node != null) {
								this.InsertContent(dptw, node, token.RedockAlignment);
								return true;
							}
						}
						break;
					case RedockDestination.PanelContainer:
						if (token.Panel != null) {
							node = SearchContent(token.Panel);
							if (node != null) {
								node = node.Parent;
								if (node != null) {
									this.InsertContent(dptw, node, token.RedockAlignment);
									return true;
								}
							}
						}
						break;
				}
			}
			return false;
		}

		/// <summary>
		/// Every snap is cleared across the whole tree before any is reassigned, so a splitter
		/// never keeps a snap panel left from a previous arrangement.
		/// </summary>
		private void FixSnaps() {
			this.ClearSnaps(this.RootNode);
			this.FixSnaps(this.RootNode);
		}

		/// <summary>
		/// Walks the tree depth first, Main before Split, and visits each container splitter that
		/// is currently in snap state.
		/// </summary>
		private void ClearSnaps(DockModelTreeNode node) {
			DockContainer dc = node.Container;
			DockSplitter ds;
			if (dc != null) {
				ds = dc.DockSplitter;
				if (ds != null && ds.IsSnap) {
					DockPanel sp = ds.SnapPanel;
					if (sp == null) {
						ds.IsSnap = false;
					} else if (ds.Orientation == Orientation.Horizontal) {
						if (sp.SnapRight && node.Main == null || node.Main.Content != sp) {
							ds.IsSnap = false;
						} else if (sp.SnapLeft && node.Split == null || node.Split.Content != sp) {
							ds.IsSnap = false;
						} else {
							ds.IsSnap = false;
						}
					} else {
						if (sp.SnapBottom && node.Main == null || node.Main.Content != sp) {
							ds.IsSnap = false;
						} else if (sp.SnapTop && node.Split == null || node.Split.Content != sp) {
							ds.IsSnap = false;
						} else {
							ds.IsSnap = false;
						}
					}
				}
			}
			if (node.Main != null) {
				ClearSnaps(node.Main);
			}
			if (node.Split != null) {
				ClearSnaps(node.Split);
			}
		}

		/// <summary>
		/// Only split nodes are handled, meaning nodes with both children and no content. The main
		/// side is checked first: a vertical split snaps to a main panel with SnapRight, and a
		/// horizontal split to one with SnapBottom. The split side, with SnapLeft or SnapTop, is
		/// only considered when Main has no content. Both children are then visited.
		/// </summary>
		private void FixSnaps(DockModelTreeNode node) {
			if (node.Split != null && node.Main != null && node.Content == null) {
				DockContainer dc = node.Container;
				DockPanel dp;
				DockSplitter ds;
				if (dc != null) {
					ds = dc.DockSplitter;
					if (ds != null && !ds.IsSnap) {
						if (node.Main != null && node.Main.Content != null) {
							dp = node.Main.Content as DockPanel;
							if (dp != null) {
								if (node.SplitType == DockContainerSplit.Vertical && dp.SnapRight) {
									ds.SetSnapPanel(dp);
								} else if (node.SplitType == DockContainerSplit.Horizontal && dp.SnapBottom) {
									ds.SetSnapPanel(dp);
								} 
							}
						} else if (node.Split != null && node.Split.Content != null) {
							dp = node.Split.Content as DockPanel;
							if (dp != null) {
								if (node.SplitType == DockContainerSplit.Vertical && dp.SnapLeft) {
									ds.SetSnapPanel(dp);
								} else if (node.SplitType == DockContainerSplit.Horizontal && dp.SnapTop) {
									ds.SetSnapPanel(dp);
								} 
							}
						}
					}
				}
				FixSnaps(node.Main);
				FixSnaps(node.Split);
			}
		}

		/// <summary>
		/// Raises the refreshing and refreshed events around a prepare pass that clears stored
		/// sizes. PrepareLayout runs the same pass but keeps sizes through SetSizes.
		/// </summary>
		public void RefreshLayout() {
			OnLayoutRefreshing();
			PrepareNodes(dtr.Root, rootContainer, true);
			OnLayoutRefreshed();
		}

		private void RefreshLayoutFromTree() {
			// _disableResizeFix works as a nesting counter, so nested prepare passes keep
			// ResizeFixDisabled true until the outermost one ends. The guarded decrement never
			// takes it below zero.
			this._disableResizeFix++;
			PrepareSpecial(RootNode, rootContainer);
			if (this._disableResizeFix > 0) {
				this._disableResizeFix--;
			}
		}

		/// <summary>
		/// Tells the containers to hold back their resize correction while a prepare pass runs.
		/// </summary>
		internal bool ResizeFixDisabled {
			get { return this._disableResizeFix > 0; }
		}

		internal void PrepareLayout() {
			PrepareNodes(dtr.Root, rootContainer, false);
		}

		private void PrepareNodes(DockModelTreeNode startNode, Panel parent, bool clearSizes) {
			this._disableResizeFix++;
			if (clearSizes) {
				RootNode.ClearSizes(startNode);
			} else {
				RootNode.SetSizes(startNode);
			}
			Prepare(startNode, parent);
			if (this._disableResizeFix > 0) {
				this._disableResizeFix--;
			}
		}

		/// <summary>
		/// Same counter guard as the other passes, but without clearing or setting node sizes
		/// first, so the nodes keep whatever sizes they already carry.
		/// </summary>
		private void PrepareFromRestore(DockModelTreeNode node, Panel parent) {
			this._disableResizeFix++;
			Prepare(node, parent);
			if (this._disableResizeFix > 0) {
				this._disableResizeFix--;
			}
		}
		#endregion
	}
}
