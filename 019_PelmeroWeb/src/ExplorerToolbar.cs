/*
 * Builds a fixed row of five image-and-text navigation buttons (back, forward, stop, refresh and
 * home) on a coloured strip. Each button is exposed through a read-only property so a host can
 * wire its Click and set its Enabled state. The toolbar itself handles no clicks.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pelmero.Web{
	/// <summary>
	/// Toolbar with browser navigation buttons
	/// </summary>
  [ToolboxItem(false)]
	public class ExplorerToolBar : System.Windows.Forms.UserControl{
		private System.ComponentModel.Container components=null;
		private ExplorerButton		backButton;
		private ExplorerButton		forwardButton;
		private ExplorerButton		stopButton;
		private ExplorerButton		refreshButton;
		private ExplorerButton		homeButton;
		/// <summary>Constructor</summary>
		public ExplorerToolBar(){
			InitializeComponent();
      // Replaces the SlateGray set by InitializeComponent. InitializeComponent must still run
      // first, because it sets the 32-pixel height that every button's size below is computed
      // from.
      BackColor = Color.FromArgb(114,122,148);		
			// back button
			Bitmap backImage=new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.Web.Images.back16.bmp"));
			// Magenta pixels in the bitmap become transparent.
			backImage.MakeTransparent(Color.Magenta);
			backButton=new ExplorerButton(backImage,"Back");
			backButton.Location=new Point(2,3);
			// With the 32-pixel height, each button is 32-6 = 26 pixels tall with its top at 3,
			// leaving 3 pixels above and below. Anchoring to Top and Left keeps the buttons in
			// place when the toolbar is resized.
			backButton.Size=new Size(60,this.Height-6);
			backButton.Anchor=(AnchorStyles.Top|AnchorStyles.Left);

			// forward button
			Bitmap forwardImage=new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.Web.Images.forward16.bmp"));
			forwardImage.MakeTransparent(Color.Magenta);
			forwardButton=new ExplorerButton(forwardImage,"Forward");
			// Each button starts 2 pixels right of the previous one's right edge: back spans 2 to
			// 62, forward 64 to 139, stop 141 to 201, refresh 203 to 278 and home 280 to 340.
			forwardButton.Location=new Point(backButton.Width+4,3);
			forwardButton.Size=new Size(75,this.Height-6);
			forwardButton.Anchor=(AnchorStyles.Top|AnchorStyles.Left);

			// stop button
			Bitmap stopImage=new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.Web.Images.stop16.bmp"));
			stopImage.MakeTransparent(Color.Magenta);
			stopButton=new ExplorerButton(stopImage,"Stop");
			stopButton.Location=new Point(forwardButton.Right+2,3);
			stopButton.Size=new Size(60,this.Height-6);
			stopButton.Anchor=(AnchorStyles.Top|AnchorStyles.Left);

			// refresh button
			Bitmap refreshImage=new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.Web.Images.refresh16.bmp"));
			refreshImage.MakeTransparent(Color.Magenta);
			refreshButton=new ExplorerButton(refreshImage,"Refresh");
			refreshButton.Location=new Point(stopButton.Right+2,3);
			refreshButton.Size=new Size(75,this.Height-6);
			refreshButton.Anchor=(AnchorStyles.Top|AnchorStyles.Left);

			// home button
			Bitmap homeImage=new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.Web.Images.home_yellow16.bmp"));
			homeImage.MakeTransparent(Color.Magenta);
			homeButton=new ExplorerButton(homeImage,"Home");
			homeButton.Location=new Point(refreshButton.Right+2,3);
			homeButton.Size=new Size(60,this.Height-6);
			homeButton.Anchor=(AnchorStyles.Top|AnchorStyles.Left);
			
			// The buttons are created in order because each Location reads the previous button's
			// Right.
			Controls.AddRange(new Control[]{backButton,forwardButton,stopButton,refreshButton,homeButton});

			// double buffering
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			this.BackColor = System.Drawing.Color.SlateGray;
			this.Name = "ExplorerToolBar";
			this.Size = new System.Drawing.Size(728, 32);
		}
		#endregion
		
		/// <summary>Back button</summary>
    public ExplorerButton BackButton{
      get{
        return backButton;
      }
    }

    /// <summary>Forward button</summary>
    public ExplorerButton ForwardButton{
      get{
        return forwardButton;
      }
    }

    /// <summary>Stop button</summary>
    public ExplorerButton StopButton{
      get{
        return stopButton;
      }
    }

    /// <summary>Refresh button</summary>
    public ExplorerButton RefreshButton{
      get{
        return refreshButton;
      }
    }

    /// <summary>Home button</summary>
    public ExplorerButton HomeButton{
      get{
        return homeButton;
      }
    }
	} 
}
