/*
 * Checks ControlManager: a child counts as at design time once its parent has a site reporting
 * DesignMode, and RemoveAll empties a parent's controls without disposing them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;

namespace Pelmero.Tests.Platform
{
	public class DesignTests
	{
		/// <summary>
		/// DesignSite is a minimal site: DesignMode is true, there is no container and it offers no
		/// services.
		/// </summary>
		private class DesignSite : ISite
		{
			private IComponent component;
			public DesignSite(IComponent component) { this.component = component; }
			public IComponent Component { get { return component; } }
			public IContainer Container { get { return null; } }
			public bool DesignMode { get { return true; } }
			public string Name { get { return "site"; } set { } }
			public object GetService(System.Type serviceType) { return null; }
		}

		[Fact]
		public void ChildOfASitedControlIsAtDesignTimeAndRemoveAllKeepsTheChildren()
		{
			using (Panel parent = new Panel())
			{
				Button child = new Button();
				parent.Controls.Add(child);
				Assert.False(ControlManager.IsDesignTime(child));
				parent.Site = new DesignSite(parent);
				Assert.True(ControlManager.IsDesignTime(child));

				ControlManager.RemoveAll(parent);
				Assert.Empty(parent.Controls);
				Assert.False(child.IsDisposed);
				// The child has left the panel, so disposing the panel no longer disposes it, and
				// the test disposes it by hand.
				child.Dispose();
			}
		}
	}
}
