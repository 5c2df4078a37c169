extern alias PlusDock;

using System.Drawing;
using System.Windows.Forms;
using PlusDock::Pelmero.Windows.Forms.Docking;
using Xunit;

namespace Pelmero.Tests.Docking
{
	/// <summary>
	/// The pages of tool windows and documents, built as the samples' designer code builds them.
	/// The windows need no DockModel for this; closing a document page asks the model for its MDI
	/// style, so only a window inside a model removes document pages.
	/// </summary>
	public class DockPageTests
	{
		/// <summary>The body the user sees: visible, in front of the other bodies.</summary>
		private static bool Shown(Control body)
		{
			return body.Visible && body.Parent.Controls.GetChildIndex(body) == 0;
		}

		[Fact]
		public void ToolWindowPagesAddSelectAndRemove()
		{
			using (Form form = new Form())
			{
				DockPanelToolWindow window = new DockPanelToolWindow();
				DockPanelToolWindowBody body1 = new DockPanelToolWindowBody();
				DockPanelToolWindowBody body5 = new DockPanelToolWindowBody();
				DockPanelToolWindowPage page1 = new DockPanelToolWindowPage();
				DockPanelToolWindowPage page5 = new DockPanelToolWindowPage();
				// As 001_DockingRestrictions' toolWindow2: the pages join before their bodies.
				window.Pages.AddRange(new DockPanelToolWindowPage[] {page1, page5});
				page1.Body = body1;
				page1.Text = "toolWindowPage1";
				page5.Body = body5;
				page5.Text = "toolWindowPage5";
				window.Size = new Size(497, 203);
				form.Controls.Add(window);
				form.Show();
				int changes = 0;
				window.SelectedIndexChanged += delegate { changes++; };

				Assert.Same(window, page5.Parent);
				Assert.Same(window.BodyContainer, body5.Parent);
				window.SelectedIndex = 1;
				Assert.Same(page5, window.SelectedPage);
				Assert.True(page5.Selected);
				Assert.False(page1.Selected);
				Assert.True(Shown(body5));
				Assert.Equal(1, changes);

				window.SelectedPage = page1;
				Assert.Equal(0, window.SelectedIndex);
				Assert.True(Shown(body1));

				window.AddPage("Output", null);
				Assert.Equal(3, window.Pages.Count);
				Assert.Equal(2, window.SelectedIndex);
				Assert.Equal("Output", window.SelectedPage.Text);

				// The last page goes: its left neighbour is shown.
				window.RemovePage(2);
				Assert.Equal(2, window.Pages.Count);
				Assert.Same(page5, window.SelectedPage);
				Assert.True(Shown(body5));

				// An earlier page goes: the selection stays on its page.
				window.Pages.Remove(page1);
				Assert.Null(page1.Parent);
				Assert.False(window.BodyContainer.Controls.Contains(body1));
				Assert.Equal(0, window.SelectedIndex);
				Assert.Same(page5, window.SelectedPage);
			}
		}

		[Fact]
		public void DocumentPagesAddAndSelect()
		{
			using (Form form = new Form())
			{
				DockPanelDocument document = new DockPanelDocument();
				DockPanelDocumentPage[] pages = new DockPanelDocumentPage[3];
				DockPanelDocumentBody[] bodies = new DockPanelDocumentBody[3];
				for (int i = 0; i < 3; i++)
				{
					pages[i] = new DockPanelDocumentPage();
					bodies[i] = new DockPanelDocumentBody();
				}
				// As 013_MDIWindows' docWindow1.
				document.Pages.AddRange(pages);
				document.Size = new Size(421, 358);
				for (int i = 0; i < 3; i++)
				{
					pages[i].Body = bodies[i];
					pages[i].Text = "docWindowPage" + (i + 1);
				}
				form.Controls.Add(document);
				form.Show();
				int changes = 0;
				document.SelectedIndexChanged += delegate { changes++; };

				Assert.Same(document, pages[1].Parent);
				Assert.Same(document.BodyContainer, bodies[1].Parent);
				document.SelectedIndex = 1;
				Assert.Same(pages[1], document.SelectedPage);
				Assert.True(pages[1].Selected);
				Assert.False(pages[2].Selected);
				Assert.True(Shown(bodies[1]));

				changes = 0;
				document.ActivatePage(pages[0]);
				Assert.Equal(0, document.SelectedIndex);
				Assert.True(Shown(bodies[0]));
				Assert.Equal(1, changes);

				Assert.Equal(3, document.AddPage("Notes"));
				Assert.Equal(3, document.SelectedIndex);
				Assert.Equal("Notes", document.SelectedPage.Text);
			}
		}
	}
}
