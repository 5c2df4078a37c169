/*
 * Hosts the ActiveX web browser control under an ExplorerToolBar and turns toolbar clicks into
 * browser calls. Two counters drive the Back and Forward buttons: backCount, moved in
 * NavigateComplete2, and forwardAllowed, moved by the Back, Forward and Home clicks. fromBack
 * marks a completion that came from Back. Every navigation start and completion is passed on as
 * NavigationStarted and NavigationEnded with the URL. Most calls into the control sit in empty
 * catch blocks, so a call that throws leaves the counters unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SHDocVw;
using System.Runtime.CompilerServices;

namespace Pelmero.Web{

	/// <summary>Provides a Web Browser</summary>
  [ToolboxItem(false)]
	public class WebBrowser : System.Windows.Forms.UserControl	{
    private ExplorerToolBar			toolbar;
		private	AxSHDocVw.AxWebBrowser	axWebBrowser2;
		/// <summary>
		/// Starts at -1, so the first completed navigation brings it to 0. Back is turned off only
		/// when a Back completion brings it down to 0.
		/// </summary>
		private int backCount=-1;
		private int forwardAllowed=0;
    private bool fromBack=false;
    private bool fromForward=false;
    private System.ComponentModel.Container components = null;
    private bool beware;
    private string  homePage="";

		/// <summary>Constructor</summary>
		public WebBrowser(){
			// Must run first because it creates axWebBrowser2, which the lines below use.
			InitializeComponent();
			// explorer toolbar
			toolbar=new ExplorerToolBar();
			toolbar.Dock=DockStyle.Top;
			toolbar.BackButton.Click+=new System.EventHandler(BackButton_Click);
			toolbar.ForwardButton.Click+=new System.EventHandler(ForwardButton_Click);
			toolbar.StopButton.Click+=new System.EventHandler(StopButton_Click);
			toolbar.HomeButton.Click+=new System.EventHandler(HomeButton_Click);
			toolbar.RefreshButton.Click+=new System.EventHandler(RefreshButton_Click);
			// Both history buttons start disabled, and the navigation handlers turn them on.
			toolbar.BackButton.Enabled=false;
			toolbar.ForwardButton.Enabled=false;


			// browser
			axWebBrowser2.CreateControl();
			axWebBrowser2.Dock=DockStyle.Fill;
      axWebBrowser2.BeforeNavigate2+= new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(axWebBrowser2_BeforeNavigate2);
      axWebBrowser2.NavigateComplete2+=new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(axWebBrowser2_NavigateComplete2);
			// The toolbar is added after the browser, so it has the higher index and is docked
			// first, taking the top strip. The browser's Fill then takes what remains.
			Controls.Add(toolbar);
		}

		/// <summary>Constructor</summary>
		/// <param name="homepage">Page to display at start.</param>
		public WebBrowser(string homepage):this(){
			homePage=homepage;
		}
    
    /// <summary>Free resources</summary>
		protected override void Dispose(bool disposing){
			if(disposing){
				axWebBrowser2.Dispose();
				axWebBrowser2=null;

				if (components != null){
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
    
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WebBrowser));
			this.axWebBrowser2 = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser2)).BeginInit();
			this.SuspendLayout();
			// 
			// axWebBrowser2
			// 

			this.axWebBrowser2.Enabled = true;
			this.axWebBrowser2.Location = new System.Drawing.Point(312, 176);

			this.axWebBrowser2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser2.OcxState")));
			this.axWebBrowser2.Size = new System.Drawing.Size(300, 150);
			this.axWebBrowser2.TabIndex = 0;
			// 
			// WebBrowser
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.axWebBrowser2});
			this.Name = "WebBrowser";
			this.Size = new System.Drawing.Size(632, 368);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void BackButton_Click(object sender, System.EventArgs e){
      try{
        axWebBrowser2.GoBack();
        // Each Back click gives one step that Forward can undo; fromBack tells NavigateComplete2
        // to count down instead of up. Set only once GoBack has not thrown.
        fromBack=true;
        forwardAllowed++; 
        if (!toolbar.ForwardButton.Enabled){
          toolbar.ForwardButton.Enabled=true;
        }
      }catch{
      }
		}

		/// <summary>
		/// forwardAllowed is lowered only after GoForward returns, and Forward is turned off when
		/// it reaches 0. The completion then raises backCount like any other navigation, which
		/// turns Back on.
		/// </summary>
		private void ForwardButton_Click(object sender, System.EventArgs e){
      try{
        fromForward=true;
        axWebBrowser2.GoForward();
        if (forwardAllowed>0){
           forwardAllowed--;
        }
        if (forwardAllowed==0){
						toolbar.ForwardButton.Enabled=false;
          }
      }catch{
      }
		}

		private void StopButton_Click(object sender, System.EventArgs e){
      try{
			axWebBrowser2.Stop();
      }catch{
      }
		}

		private void HomeButton_Click(object sender, System.EventArgs e){
      try{
        // Going home drops the Forward count. An empty homePage falls back to the control's own
        // home page.
        forwardAllowed=0;
        toolbar.ForwardButton.Enabled=false;
        if (homePage==""){
          axWebBrowser2.GoHome();
        }else{
          NavigateTo(homePage);
        }
      }catch{
      }
		}

		private void RefreshButton_Click(object sender, System.EventArgs e){
    	object arg=0;
      try{
		    axWebBrowser2.Refresh2(ref arg);
      }catch{
      }
		}
		
		/// <summary>Go to address</summary>
		/// <param name="address">URL</param>
		public void NavigateTo(string address){
			// Navigate2 takes its arguments as object references: 0 for the flags and an empty
			// string for each of the last three. Unlike the button handlers, this method has no
			// catch, so an exception reaches the caller.
			object	arg=0,objAddress;
			string s=""; 
			object	empty = s;
		  Cursor.Current=Cursors.WaitCursor;
			objAddress=address;
			axWebBrowser2.Navigate2(ref objAddress,ref arg,ref empty,ref empty,ref empty);
			Cursor.Current=Cursors.Default;
		}
    
    /// <summary>Go to home</summary>
    public void GoHome(){
      try{
        if (homePage==""){
		      axWebBrowser2.GoHome();
        }else{
          NavigateTo(homePage);
        }
      }catch{
      }
    }

    /// <summary>Go back</summary>
    public void GoBack(){
      // Unlike the toolbar's Back handler, this neither sets fromBack nor changes forwardAllowed,
      // so its completion adds one to backCount like a new page.
      try{
        axWebBrowser2.GoBack();
      }catch{
      }
    }

    /// <summary>Go forward</summary>
    public void GoForward(){
      try{
         axWebBrowser2.GoForward();
      }catch{
      }
    }
    
    /// <summary>Refresh current</summary>
    public void RefreshPage(){
			object	arg=0;
      try{
	      axWebBrowser2.Refresh2(ref arg);
      }catch{
      }
    }

    /// <summary>Stop navigating</summary>
    public void Stop(){
      try{
      	axWebBrowser2.Stop();
      }catch{
      }
    }

    /// <summary>Home page</summary>
    public string HomePage{
      get{
        return homePage;
      }
      set{
        homePage=value;
      }
    }

    /// <summary>
    /// e.uRL arrives as an object and is passed on as its string form.
    /// </summary>
    private void axWebBrowser2_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e){
      if (NavigationStarted != null){
        NavigationStarted(this,new BrowserEventArgs(e.uRL.ToString()));
      }
    }

    private void axWebBrowser2_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e){
      // Subscribers are notified before the history counters change.
      if (NavigationEnded!=null){
        NavigationEnded(this,new BrowserEventArgs(e.uRL.ToString()));
      }

      if (beware){
         beware=false;
         return;
      }
     
      // Example: the first page gives backCount 0 and turns Back on, and a second page makes it 1.
      // Back then sets fromBack, and its completion brings backCount to 0 and turns Back off,
      // while Forward is on with forwardAllowed at 1. Forward drops forwardAllowed to 0 and turns
      // Forward off, and its completion raises backCount to 1, turning Back on.
      if (!fromBack){
        backCount++;
        if (fromForward){
           fromForward=false;
        }
        if (backCount>=0){
          if (!toolbar.BackButton.Enabled){
            toolbar.BackButton.Enabled=true;
          }

        }
      }else{
        fromBack=false;
        if (backCount>0){
          backCount--;
        }
        if (backCount==0){
            toolbar.BackButton.Enabled=false;
        }
      }
    }
    
    /// <summary>Event handler</summary>
    public delegate void BrowserEventHandler(object sender,BrowserEventArgs e);

    /// <summary>Event on navigation started</summary>    
		public event BrowserEventHandler NavigationStarted;

    /// <summary>Event on navigation ended</summary>    
		public event BrowserEventHandler NavigationEnded;

    /// <summary>Event arguments for browser events</summary>		
		public class BrowserEventArgs:System.EventArgs{
      private string			    url;
      
      /// <summary>Constructor</summary>
      /// <param name="url">Url</param>
      public BrowserEventArgs(string url){
        this.url=url;
      }
    
      /// <summary>Url</summary>
      public string Url{
        get{
          return url;
        }
      }
		}

    /// <summary>Reference to managed ActiveX control</summary>
    public AxSHDocVw.AxWebBrowser AxBrowser{
      // Returns null after disposal, since Dispose clears the field.
      get{
        return axWebBrowser2;
      }
    }
    
    /// <summary>The explorer toolbar</summary>
    public ExplorerToolBar ExplorerToolBar{
      get{
        return toolbar;
      }
    }
	}
}
