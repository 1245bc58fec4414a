/*
 * Runs a Windows Forms launcher toolbar whose eight launch buttons can float horizontally or
 * vertically, or be docked to a screen edge through the ApplicationDesktopToolbar from the AppBar
 * library. The context menu, the orientation button and the button-size toggle all go through
 * cmnuMain_FloatOrDock_Click. That handler keeps one docking item checked in _cmnuDocking_current
 * and hands off to Configure_Float or Configure_Dock. Floating layouts are applied directly by
 * Configure_Horizontal and Configure_Vertical. A docked toolbar receives those same methods, plus
 * Configure_AutoHide, as callbacks. The appBar field is the shared state every handler checks to
 * tell docked from floating.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using AppBar;

#endregion

namespace PASS.PASS_ToolBar
{
	/// <summary>
	/// The form is itself the window handed to the docking toolbar, and its context menu carries
	/// every float and dock choice.
	/// </summary>
	public class frmToolBar : System.Windows.Forms.Form
	{
		// Fields --------------------------------------[ BEG ]--

		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// The control buttons take their icons from this list; ImageListIndex values are paired
		/// with Tag values: 1 Minimize, 2 AutoHide, 3 UnHide, 4 Horizontal, 5 Vertical.
		/// </summary>
		private System.Windows.Forms.ImageList il32bit_16x16;
		/// <summary>
		/// cmnuMain_FloatOrDock_Click walks these items on its first call to clear check marks,
		/// leaving only ButtonConfig alone.
		/// </summary>
		private System.Windows.Forms.ContextMenu cmnuMain;
		private System.Windows.Forms.MenuItem cmnuMain_FloatHoriz;
		private System.Windows.Forms.MenuItem cmnuMain_Separator20;
		private System.Windows.Forms.MenuItem cmnuMain_FloatVert;
		private System.Windows.Forms.MenuItem cmnuMain_Separator10;
		private System.Windows.Forms.MenuItem cmnuMain_DockAutoHide;
		private System.Windows.Forms.MenuItem cmnuMain_DockTop;
		private System.Windows.Forms.MenuItem cmnuMain_DockRight;
		private System.Windows.Forms.MenuItem cmnuMain_DockBottom;
		private System.Windows.Forms.MenuItem cmnuMain_DockLeft;
		private System.Windows.Forms.MenuItem cmnuMain_ButtonConfig;
		private System.Windows.Forms.MenuItem cmnuMain_Separator90;
		private System.Windows.Forms.MenuItem cmnuMain_Exit;
		private System.Windows.Forms.Button btnCancel;
		private WelveVo.PELRITOFlatControls.PelritoFlatButton btnExit;
		private WelveVo.PELRITOFlatControls.PelritoFlatButton btnWindowState;
		private WelveVo.PELRITOFlatControls.PelritoFlatButton btnOrientation;
		private System.Windows.Forms.Panel pnlControl;
		private WelveVo.PELRITOFlatControls.PelritoFlatButton btn1;
		private WelveVo.PELRITOFlatControls.PelritoFlatButton btn2;
		private WelveVo.PELRITOFlatControls.PelritoFlatButton btnLaunch_PASS_ImageUpload;
		private WelveVo.PELRITOFlatControls.PelritoFlatButton btn4;
		private WelveVo.PELRITOFlatControls.PelritoFlatButton btnLaunch_MOST;
		private WelveVo.PELRITOFlatControls.PelritoFlatButton btnLaunch_MOST_ImageDataLink;
		private WelveVo.PELRITOFlatControls.PelritoFlatButton btnLaunch_MOST_ReportViewer;
		private WelveVo.PELRITOFlatControls.PelritoFlatButton btnLaunch_MOST_FAQBuilder;
		private System.Windows.Forms.Panel pnlLaunch;

		/// <summary>
		/// Owns the tooltip and the image list, so Dispose releases them together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// Fields --------------------------------------[ END ]--

		private bool gblRunModeIs_DebugMode = false;
		private bool gblRunModeIs_DesignMode = false;
		
		/// <summary>
		/// Null while floating. Configure_Dock creates it; Configure_Float and the button-size
		/// toggle clear it.
		/// </summary>
		private ApplicationDesktopToolbar appBar = null;
		/// <summary>
		/// The launch button height is 88 with text labels and 64 without, switched by
		/// cmnuMain_ButtonConfig_Click. Layouts and docking sizes add 18, e.g. 88 + 18 = 106.
		/// </summary>
		private int gblToolBar_ButtonHeight = 88;
		/// <summary>
		/// The launch button width is fixed. The horizontal layout steps by this plus 1 (65 px),
		/// and the vertical floating width is this plus 18 (82 px).
		/// </summary>
		private int gblToolBar_ButtonWidth = 64;

		/// <summary>
		/// Builds the controls, then runs the Float - Horizontal menu handler, so the first layout,
		/// check marks and _cmnuDocking_current come from the same path the menu uses.
		/// </summary>
		public frmToolBar()
		{
			InitializeComponent();
			
			// Debug or DesignMode
			this.gblRunModeIs_DebugMode = Debugger.IsAttached;
			if (Process.GetCurrentProcess().ProcessName.ToLower() == "devenv")
				this.gblRunModeIs_DesignMode = true;

            //確保 cmnuDocking_current 參照到預設值之 Float-Horiz ContextMenu
            // 故須先實作 Checked Mutual Exclusion, 且須確保之
            this.cmnuMain_FloatOrDock_Click(this.cmnuMain_FloatHoriz, EventArgs.Empty);
			
			// Placed at the launch panel's corner and sent to the back, so the panel covers it
			// while it still answers Esc as the form's CancelButton.
			this.btnCancel.Location = this.pnlLaunch.Location;
			this.btnCancel.SendToBack();

			// ToolTips
            this.btnExit.ToolTip_SetString(this.toolTip1, "Exit PASS");
			this.btnWindowState.ToolTip_SetString(this.toolTip1, "Minimize the PASS ToolBar");
			this.btnOrientation.ToolTip_SetString(this.toolTip1, "Orient the PASS ToolBar Vertically");
			this.btnLaunch_PASS_ImageUpload.ToolTip_SetString(this.toolTip1, "PASS Image Upload Tool");
			this.btnLaunch_MOST.ToolTip_SetString(this.toolTip1, "MOST - Jalvizo Order Submission Tools");
			this.btnLaunch_MOST_ImageDataLink.ToolTip_SetString(this.toolTip1, "MOST Image to Data Link Tool");
			this.btnLaunch_MOST_ReportViewer.ToolTip_SetString(this.toolTip1, "MOST Report Viewer");
			this.btnLaunch_MOST_FAQBuilder.ToolTip_SetString(this.toolTip1, "MOST FAQ Builder");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the component container; the base form then disposes
			// its child controls.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: eight 64 x 88 launch buttons 65 px apart in a 520 x 106 auto-scrolling
        /// panel to the right of a 24 px control strip. All Float and Dock menu items share one
        /// click handler. Float - Horizontal and Buttons With Text start checked, and AutoHide
        /// starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmToolBar));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.il32bit_16x16 = new System.Windows.Forms.ImageList(this.components);
            this.cmnuMain = new System.Windows.Forms.ContextMenu();
            this.cmnuMain_FloatHoriz = new System.Windows.Forms.MenuItem();
            this.cmnuMain_FloatVert = new System.Windows.Forms.MenuItem();
            this.cmnuMain_Separator10 = new System.Windows.Forms.MenuItem();
            this.cmnuMain_DockAutoHide = new System.Windows.Forms.MenuItem();
            this.cmnuMain_DockTop = new System.Windows.Forms.MenuItem();
            this.cmnuMain_DockRight = new System.Windows.Forms.MenuItem();
            this.cmnuMain_DockBottom = new System.Windows.Forms.MenuItem();
            this.cmnuMain_DockLeft = new System.Windows.Forms.MenuItem();
            this.cmnuMain_Separator20 = new System.Windows.Forms.MenuItem();
            this.cmnuMain_ButtonConfig = new System.Windows.Forms.MenuItem();
            this.cmnuMain_Separator90 = new System.Windows.Forms.MenuItem();
            this.cmnuMain_Exit = new System.Windows.Forms.MenuItem();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnExit = new WelveVo.PELRITOFlatControls.PelritoFlatButton();
            this.btnWindowState = new WelveVo.PELRITOFlatControls.PelritoFlatButton();
            this.btnOrientation = new WelveVo.PELRITOFlatControls.PelritoFlatButton();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.btn1 = new WelveVo.PELRITOFlatControls.PelritoFlatButton();
            this.btn2 = new WelveVo.PELRITOFlatControls.PelritoFlatButton();
            this.btnLaunch_PASS_ImageUpload = new WelveVo.PELRITOFlatControls.PelritoFlatButton();
            this.btn4 = new WelveVo.PELRITOFlatControls.PelritoFlatButton();
            this.btnLaunch_MOST = new WelveVo.PELRITOFlatControls.PelritoFlatButton();
            this.btnLaunch_MOST_ImageDataLink = new WelveVo.PELRITOFlatControls.PelritoFlatButton();
            this.btnLaunch_MOST_ReportViewer = new WelveVo.PELRITOFlatControls.PelritoFlatButton();
            this.btnLaunch_MOST_FAQBuilder = new WelveVo.PELRITOFlatControls.PelritoFlatButton();
            this.pnlLaunch = new System.Windows.Forms.Panel();
            this.pnlControl.SuspendLayout();
            this.pnlLaunch.SuspendLayout();
            this.SuspendLayout();
            //
            // il32bit_16x16
            //
            this.il32bit_16x16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.il32bit_16x16.ImageSize = new System.Drawing.Size(16, 16);
            this.il32bit_16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il32bit_16x16.ImageStream")));
            this.il32bit_16x16.TransparentColor = System.Drawing.Color.Transparent;
            //
            // cmnuMain
            //
            this.cmnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.cmnuMain_FloatHoriz,
                                                                                      this.cmnuMain_FloatVert,
                                                                                      this.cmnuMain_Separator10,
                                                                                      this.cmnuMain_DockAutoHide,
                                                                                      this.cmnuMain_DockTop,
                                                                                      this.cmnuMain_DockRight,
                                                                                      this.cmnuMain_DockBottom,
                                                                                      this.cmnuMain_DockLeft,
                                                                                      this.cmnuMain_Separator20,
                                                                                      this.cmnuMain_ButtonConfig,
                                                                                      this.cmnuMain_Separator90,
                                                                                      this.cmnuMain_Exit});
            //
            // cmnuMain_FloatHoriz
            //
            this.cmnuMain_FloatHoriz.Checked = true;
            this.cmnuMain_FloatHoriz.DefaultItem = true;
            this.cmnuMain_FloatHoriz.Index = 0;
            this.cmnuMain_FloatHoriz.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftH;
            this.cmnuMain_FloatHoriz.Text = "Float - Horizontal";
            this.cmnuMain_FloatHoriz.Click += new System.EventHandler(this.cmnuMain_FloatOrDock_Click);
            //
            // cmnuMain_FloatVert
            //
            this.cmnuMain_FloatVert.Index = 1;
            this.cmnuMain_FloatVert.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftV;
            this.cmnuMain_FloatVert.Text = "Float - Vertical";
            this.cmnuMain_FloatVert.Click += new System.EventHandler(this.cmnuMain_FloatOrDock_Click);
            //
            // cmnuMain_Separator10
            //
            this.cmnuMain_Separator10.Index = 2;
            this.cmnuMain_Separator10.Text = "-";
            //
            // cmnuMain_DockAutoHide
            //
            this.cmnuMain_DockAutoHide.Enabled = false;
            this.cmnuMain_DockAutoHide.Index = 3;
            this.cmnuMain_DockAutoHide.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftA;
            this.cmnuMain_DockAutoHide.Text = "AutoHide";
            this.cmnuMain_DockAutoHide.Click += new System.EventHandler(this.cmnuMain_DockAutoHide_Click);
            //
            // cmnuMain_DockTop
            //
            this.cmnuMain_DockTop.Index = 4;
            this.cmnuMain_DockTop.Text = "Dock - Top";
            this.cmnuMain_DockTop.Click += new System.EventHandler(this.cmnuMain_FloatOrDock_Click);
            //
            // cmnuMain_DockRight
            //
            this.cmnuMain_DockRight.Index = 5;
            this.cmnuMain_DockRight.Text = "Dock - Right";
            this.cmnuMain_DockRight.Click += new System.EventHandler(this.cmnuMain_FloatOrDock_Click);
            //
            // cmnuMain_DockBottom
            //
            this.cmnuMain_DockBottom.Index = 6;
            this.cmnuMain_DockBottom.Text = "Dock - Bottom";
            this.cmnuMain_DockBottom.Click += new System.EventHandler(this.cmnuMain_FloatOrDock_Click);
            //
            // cmnuMain_DockLeft
            //
            this.cmnuMain_DockLeft.Index = 7;
            this.cmnuMain_DockLeft.Text = "Dock - Left";
            this.cmnuMain_DockLeft.Click += new System.EventHandler(this.cmnuMain_FloatOrDock_Click);
            //
            // cmnuMain_Separator20
            //
            this.cmnuMain_Separator20.Index = 8;
            this.cmnuMain_Separator20.Text = "-";
            //
            // cmnuMain_ButtonConfig
            //
            this.cmnuMain_ButtonConfig.Checked = true;
            this.cmnuMain_ButtonConfig.Index = 9;
            this.cmnuMain_ButtonConfig.Text = "Buttons With Text";
            this.cmnuMain_ButtonConfig.Click += new System.EventHandler(this.cmnuMain_ButtonConfig_Click);
            //
            // cmnuMain_Separator90
            //
            this.cmnuMain_Separator90.Index = 10;
            this.cmnuMain_Separator90.Text = "-";
            //
            // cmnuMain_Exit
            //
            this.cmnuMain_Exit.Index = 11;
            this.cmnuMain_Exit.Text = "Exit";
            this.cmnuMain_Exit.Click += new System.EventHandler(this.cmnuMain_Exit_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(16, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(32, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "esc";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnExit
            //
            this.btnExit.BackColor = System.Drawing.SystemColors.Control;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.ImageList = this.il32bit_16x16;
            this.btnExit.ImageListIndex = 0;
            this.btnExit.Location = new System.Drawing.Point(0, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(24, 24);
            this.btnExit.TabIndex = 1;
            this.btnExit.TextAlign = WelveVo.PELRITOFlatControls.PelritoFlatButtonTextAlignment.Centered;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            //
            // btnWindowState
            //
            this.btnWindowState.BackColor = System.Drawing.SystemColors.Control;
            this.btnWindowState.Image = ((System.Drawing.Image)(resources.GetObject("btnWindowState.Image")));
            this.btnWindowState.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnWindowState.ImageList = this.il32bit_16x16;
            this.btnWindowState.ImageListIndex = 1;
            this.btnWindowState.Location = new System.Drawing.Point(0, 25);
            this.btnWindowState.Name = "btnWindowState";
            this.btnWindowState.Size = new System.Drawing.Size(24, 24);
            this.btnWindowState.TabIndex = 2;
            this.btnWindowState.Tag = "Minimize";
            this.btnWindowState.TextAlign = WelveVo.PELRITOFlatControls.PelritoFlatButtonTextAlignment.Centered;
            this.btnWindowState.Click += new System.EventHandler(this.btnWindowState_Click);
            //
            // btnOrientation
            //
            this.btnOrientation.BackColor = System.Drawing.SystemColors.Control;
            this.btnOrientation.Image = ((System.Drawing.Image)(resources.GetObject("btnOrientation.Image")));
            this.btnOrientation.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOrientation.ImageList = this.il32bit_16x16;
            this.btnOrientation.ImageListIndex = 5;
            this.btnOrientation.Location = new System.Drawing.Point(0, 50);
            this.btnOrientation.Name = "btnOrientation";
            this.btnOrientation.Size = new System.Drawing.Size(24, 24);
            this.btnOrientation.TabIndex = 3;
            this.btnOrientation.Tag = "Vertical";
            this.btnOrientation.TextAlign = WelveVo.PELRITOFlatControls.PelritoFlatButtonTextAlignment.Centered;
            this.btnOrientation.Click += new System.EventHandler(this.btnOrientation_Click);
            //
            // pnlControl
            //
            this.pnlControl.Controls.Add(this.btnExit);
            this.pnlControl.Controls.Add(this.btnWindowState);
            this.pnlControl.Controls.Add(this.btnOrientation);
            this.pnlControl.Location = new System.Drawing.Point(0, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(24, 106);
            this.pnlControl.TabIndex = 10;
            //
            // btn1
            //
            this.btn1.BackColor = System.Drawing.SystemColors.Control;
            this.btn1.Location = new System.Drawing.Point(0, 0);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(64, 88);
            this.btn1.TabIndex = 1;
            this.btn1.Click += new System.EventHandler(this.btnX_Click);
            //
            // btn2
            //
            this.btn2.BackColor = System.Drawing.SystemColors.Control;
            this.btn2.Location = new System.Drawing.Point(65, 0);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(64, 88);
            this.btn2.TabIndex = 2;
            this.btn2.Click += new System.EventHandler(this.btnX_Click);
            //
            // btnLaunch_PASS_ImageUpload
            //
            this.btnLaunch_PASS_ImageUpload.BackColor = System.Drawing.SystemColors.Control;
            this.btnLaunch_PASS_ImageUpload.Image = ((System.Drawing.Image)(resources.GetObject("btnLaunch_PASS_ImageUpload.Image")));
            this.btnLaunch_PASS_ImageUpload.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLaunch_PASS_ImageUpload.Location = new System.Drawing.Point(130, 0);
            this.btnLaunch_PASS_ImageUpload.Name = "btnLaunch_PASS_ImageUpload";
            this.btnLaunch_PASS_ImageUpload.Size = new System.Drawing.Size(64, 88);
            this.btnLaunch_PASS_ImageUpload.TabIndex = 3;
            this.btnLaunch_PASS_ImageUpload.TextAlign = WelveVo.PELRITOFlatControls.PelritoFlatButtonTextAlignment.Below;
            this.btnLaunch_PASS_ImageUpload.TextValue = "Image Upload";
            this.btnLaunch_PASS_ImageUpload.Click += new System.EventHandler(this.btnX_Click);
            //
            // btn4
            //
            this.btn4.BackColor = System.Drawing.SystemColors.Control;
            this.btn4.Location = new System.Drawing.Point(195, 0);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(64, 88);
            this.btn4.TabIndex = 4;
            this.btn4.Click += new System.EventHandler(this.btnX_Click);
            //
            // btnLaunch_MOST
            //
            this.btnLaunch_MOST.BackColor = System.Drawing.SystemColors.Control;
            this.btnLaunch_MOST.Image = ((System.Drawing.Image)(resources.GetObject("btnLaunch_MOST.Image")));
            this.btnLaunch_MOST.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLaunch_MOST.Location = new System.Drawing.Point(260, 0);
            this.btnLaunch_MOST.Name = "btnLaunch_MOST";
            this.btnLaunch_MOST.Size = new System.Drawing.Size(64, 88);
            this.btnLaunch_MOST.TabIndex = 5;
            this.btnLaunch_MOST.TextAlign = WelveVo.PELRITOFlatControls.PelritoFlatButtonTextAlignment.Below;
            this.btnLaunch_MOST.TextValue = "MOST";
            this.btnLaunch_MOST.Click += new System.EventHandler(this.btnX_Click);
            //
            // btnLaunch_MOST_ImageDataLink
            //
            this.btnLaunch_MOST_ImageDataLink.BackColor = System.Drawing.SystemColors.Control;
            this.btnLaunch_MOST_ImageDataLink.Image = ((System.Drawing.Image)(resources.GetObject("btnLaunch_MOST_ImageDataLink.Image")));
            this.btnLaunch_MOST_ImageDataLink.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLaunch_MOST_ImageDataLink.Location = new System.Drawing.Point(325, 0);
            this.btnLaunch_MOST_ImageDataLink.Name = "btnLaunch_MOST_ImageDataLink";
            this.btnLaunch_MOST_ImageDataLink.Size = new System.Drawing.Size(64, 88);
            this.btnLaunch_MOST_ImageDataLink.TabIndex = 6;
            this.btnLaunch_MOST_ImageDataLink.TextAlign = WelveVo.PELRITOFlatControls.PelritoFlatButtonTextAlignment.Below;
            this.btnLaunch_MOST_ImageDataLink.TextValue = "MOST Image Link";
            this.btnLaunch_MOST_ImageDataLink.Click += new System.EventHandler(this.btnX_Click);
            //
            // btnLaunch_MOST_ReportViewer
            //
            this.btnLaunch_MOST_ReportViewer.BackColor = System.Drawing.SystemColors.Control;
            this.btnLaunch_MOST_ReportViewer.Image = ((System.Drawing.Image)(resources.GetObject("btnLaunch_MOST_ReportViewer.Image")));
            this.btnLaunch_MOST_ReportViewer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLaunch_MOST_ReportViewer.Location = new System.Drawing.Point(390, 0);
            this.btnLaunch_MOST_ReportViewer.Name = "btnLaunch_MOST_ReportViewer";
            this.btnLaunch_MOST_ReportViewer.Size = new System.Drawing.Size(64, 88);
            this.btnLaunch_MOST_ReportViewer.TabIndex = 7;
            this.btnLaunch_MOST_ReportViewer.TextAlign = WelveVo.PELRITOFlatControls.PelritoFlatButtonTextAlignment.Below;
            this.btnLaunch_MOST_ReportViewer.TextValue = "MOST Report Viewer";
            this.btnLaunch_MOST_ReportViewer.Click += new System.EventHandler(this.btnX_Click);
            //
            // btnLaunch_MOST_FAQBuilder
            //
            this.btnLaunch_MOST_FAQBuilder.BackColor = System.Drawing.SystemColors.Control;
            this.btnLaunch_MOST_FAQBuilder.Image = ((System.Drawing.Image)(resources.GetObject("btnLaunch_MOST_FAQBuilder.Image")));
            this.btnLaunch_MOST_FAQBuilder.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLaunch_MOST_FAQBuilder.Location = new System.Drawing.Point(455, 0);
            this.btnLaunch_MOST_FAQBuilder.Name = "btnLaunch_MOST_FAQBuilder";
            this.btnLaunch_MOST_FAQBuilder.Size = new System.Drawing.Size(64, 88);
            this.btnLaunch_MOST_FAQBuilder.TabIndex = 8;
            this.btnLaunch_MOST_FAQBuilder.TextAlign = WelveVo.PELRITOFlatControls.PelritoFlatButtonTextAlignment.Below;
            this.btnLaunch_MOST_FAQBuilder.TextValue = "MOST FAQ Builder";
            this.btnLaunch_MOST_FAQBuilder.Click += new System.EventHandler(this.btnX_Click);
            //
            // pnlLaunch
            //
            this.pnlLaunch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.pnlLaunch.AutoScroll = true;
            this.pnlLaunch.Controls.Add(this.btnLaunch_MOST_FAQBuilder);
            this.pnlLaunch.Controls.Add(this.btnLaunch_MOST_ReportViewer);
            this.pnlLaunch.Controls.Add(this.btnLaunch_MOST);
            this.pnlLaunch.Controls.Add(this.btn4);
            this.pnlLaunch.Controls.Add(this.btnLaunch_PASS_ImageUpload);
            this.pnlLaunch.Controls.Add(this.btnLaunch_MOST_ImageDataLink);
            this.pnlLaunch.Controls.Add(this.btn1);
            this.pnlLaunch.Controls.Add(this.btn2);
            this.pnlLaunch.Location = new System.Drawing.Point(25, 0);
            this.pnlLaunch.Name = "pnlLaunch";
            this.pnlLaunch.Size = new System.Drawing.Size(520, 106);
            this.pnlLaunch.TabIndex = 20;
            //
            // frmToolBar
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(545, 106);
            this.ContextMenu = this.cmnuMain;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlControl);
            this.Controls.Add(this.pnlLaunch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmToolBar";
            this.Text = "Demo_PELRITOAppBar";
            this.toolTip1.SetToolTip(this, "Jalvizo Virtual Processes");
            this.Load += new System.EventHandler(this.frmToolBar_Load);
            this.Activated += new System.EventHandler(this.frmToolBar_Activated);
            this.pnlControl.ResumeLayout(false);
            this.pnlLaunch.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread; Run returns when this
		/// form closes.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.Run(new frmToolBar());
		}

		#region Form Events --------------------------------[ BEG ]--

		private void frmToolBar_Activated(object sender, EventArgs e)
		{}
		private void frmToolBar_Load(object sender, System.EventArgs e)
		{}

		private void cmnuMain_Exit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Only a docked toolbar can auto-hide. When docked, the check mark is toggled and pushed
		/// to appBar; otherwise the item is forced unchecked and disabled.
		/// </summary>
		private void cmnuMain_DockAutoHide_Click(object sender, System.EventArgs e)
		{
			if (this.appBar != null)
			{
				this.cmnuMain_DockAutoHide.Checked = !this.cmnuMain_DockAutoHide.Checked;
				this.appBar.AutoHide = this.cmnuMain_DockAutoHide.Checked;
			}
            else
			{
				this.cmnuMain_DockAutoHide.Checked = false;
				this.cmnuMain_DockAutoHide.Enabled = false;
			}
		}
		/// <summary>
		/// Called by the menu, the constructor, the orientation button and the button-size toggle.
		/// It first fixes the check marks, then points _cmnuDocking_current at the chosen item and
		/// dispatches on the item's text prefix.
		/// </summary>
		private void cmnuMain_FloatOrDock_Click(object sender, System.EventArgs e)
		{
			// The old current is unchecked in its own ContextMenu
			MenuItem newSender = (MenuItem)sender;
			// Re-sending the current item, as the button-size toggle does, changes no check marks.
			// The first call finds no current item, so it clears every item except ButtonConfig,
			// which is an independent toggle. Later calls uncheck only the previous choice.
			if (this._cmnuDocking_current != newSender)
				if (this._cmnuDocking_current == null)
				{
					// Uncheck ALL other upper-level ContextMenu MenuItems
					foreach (MenuItem cmnuMain_Docking_item in newSender.Parent.MenuItems)
					{
						if (cmnuMain_Docking_item != cmnuMain_ButtonConfig)
							cmnuMain_Docking_item.Checked = false;
					}
				}
                else
					this._cmnuDocking_current.Checked = false;
			
			// Configure
			if (newSender.Text.StartsWith("Float"))
			{
				// A floating toolbar cannot auto-hide, so this item is reset before the layout is
				// applied.
				this.cmnuMain_DockAutoHide.Checked = false;
				this.cmnuMain_DockAutoHide.Enabled = false;
                this._cmnuDocking_current = newSender;
                this._cmnuDocking_current.Checked = true;
				// The full text is passed, e.g. "Float - Vertical"; its ending picks the layout.
				this.Configure_Float(newSender.Text);
			}
            else if (newSender.Text.StartsWith("Dock"))
			{
				// AutoHide becomes available, but its check mark is not changed here.
				this.cmnuMain_DockAutoHide.Enabled = true;
                this._cmnuDocking_current = newSender;
                this._cmnuDocking_current.Checked = true;
				this.Configure_Dock(newSender.Text);
			}
		}
		/// <summary>
		/// Toggles between labelled 64 x 88 buttons and unlabelled 64 x 64 buttons, then re-applies
		/// the current docking choice so the window or docked size follows the new height.
		/// </summary>
		private void cmnuMain_ButtonConfig_Click(object sender, System.EventArgs e)
		{
			this.cmnuMain_ButtonConfig.Checked = !this.cmnuMain_ButtonConfig.Checked;
			if (this.cmnuMain_ButtonConfig.Checked)
			{
				// With labels, the image sits at the top with text below; btn1, btn2 and btn4
				// carry no text in either mode.
				this.gblToolBar_ButtonHeight = 88;
				this.btn1.ImageAlign = ContentAlignment.TopCenter; this.btn1.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight); this.btn1.TextValue = "";
				this.btn2.ImageAlign = ContentAlignment.TopCenter; this.btn2.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight); this.btn2.TextValue = "";
				this.btnLaunch_PASS_ImageUpload.ImageAlign = ContentAlignment.TopCenter; this.btnLaunch_PASS_ImageUpload.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight);
				this.btnLaunch_PASS_ImageUpload.TextValue = "Image Upload";
				this.btn4.ImageAlign = ContentAlignment.TopCenter; this.btn4.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight); this.btn4.TextValue = "";
				this.btnLaunch_MOST.ImageAlign = ContentAlignment.TopCenter; this.btnLaunch_MOST.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight); this.btnLaunch_MOST.TextValue = "MOST";
				this.btnLaunch_MOST_ImageDataLink.ImageAlign = ContentAlignment.TopCenter; this.btnLaunch_MOST_ImageDataLink.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight);
				this.btnLaunch_MOST_ImageDataLink.TextValue = "MOST Image Link";
				this.btnLaunch_MOST_ReportViewer.ImageAlign = ContentAlignment.TopCenter; this.btnLaunch_MOST_ReportViewer.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight);
				this.btnLaunch_MOST_ReportViewer.TextValue = "MOST Report Viewer";
				this.btnLaunch_MOST_FAQBuilder.ImageAlign = ContentAlignment.TopCenter; this.btnLaunch_MOST_FAQBuilder.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight);
				this.btnLaunch_MOST_FAQBuilder.TextValue = "MOST FAQ Builder";
			}
            else
			{
				// Without labels, images are centred and all text is cleared; a floating
				// horizontal client height becomes 64 + 18 = 82.
				this.gblToolBar_ButtonHeight = 64;

				this.btn1.ImageAlign = ContentAlignment.MiddleCenter; this.btn1.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight); this.btn1.TextValue = "";
				this.btn2.ImageAlign = ContentAlignment.MiddleCenter; this.btn2.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight); this.btn2.TextValue = "";
				this.btnLaunch_PASS_ImageUpload.ImageAlign = ContentAlignment.MiddleCenter; this.btnLaunch_PASS_ImageUpload.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight);
				this.btnLaunch_PASS_ImageUpload.TextValue = "";
				this.btn4.ImageAlign = ContentAlignment.MiddleCenter; this.btn4.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight); this.btn4.TextValue = "";
				this.btnLaunch_MOST.ImageAlign = ContentAlignment.MiddleCenter; this.btnLaunch_MOST.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight); this.btnLaunch_MOST.TextValue = "";
				this.btnLaunch_MOST_ImageDataLink.ImageAlign = ContentAlignment.MiddleCenter; this.btnLaunch_MOST_ImageDataLink.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight);
				this.btnLaunch_MOST_ImageDataLink.TextValue = "";
				this.btnLaunch_MOST_ReportViewer.ImageAlign = ContentAlignment.MiddleCenter; this.btnLaunch_MOST_ReportViewer.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight);
				this.btnLaunch_MOST_ReportViewer.TextValue = "";
				this.btnLaunch_MOST_FAQBuilder.ImageAlign = ContentAlignment.MiddleCenter; this.btnLaunch_MOST_FAQBuilder.Size = new Size(this.gblToolBar_ButtonWidth, this.gblToolBar_ButtonHeight);
				this.btnLaunch_MOST_FAQBuilder.TextValue = "";
			}
			
			// A left or right dock depends only on width, so just the vertical layout is redone. A
			// top or bottom dock was sized from the old height, so the toolbar is disposed and
			// rebuilt. When floating, re-sending the current item reruns Configure_Float, which
			// resizes the client area.
			if (this.appBar != null)
				if (this.appBar.Edge == AppBarEdges.ABE_LEFT
					|| this.appBar.Edge == AppBarEdges.ABE_RIGHT)
					this.Configure_Vertical(true);
				else
				{
					this.appBar.Dispose(); this.appBar = null;
					// Re-sending the current Dock item skips the uncheck step, and because appBar
					// is now null, Configure_Dock builds a new toolbar with the new height + 18.
					this.cmnuMain_FloatOrDock_Click(this._cmnuDocking_current, EventArgs.Empty);
				}
			else
				// Is Unattached, so reset to update Button dimensions
				this.cmnuMain_FloatOrDock_Click(this._cmnuDocking_current, EventArgs.Empty);
		}

		/// <summary>
		/// Reached through the form's CancelButton when Esc is pressed; it closes the form like
		/// Exit does.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// The Tag records the button's next action. Docked, AutoHide and UnHide set
		/// appBar.AutoHide; floating, Minimize minimizes the form. Any other Tag disables the
		/// button and resets it to the AutoHide (docked) or Minimize (floating) state without
		/// acting.
		/// </summary>
		private void btnWindowState_Click(object sender, System.EventArgs e)
		{
			if (this.appBar != null)
			{
				// Attached
				if (this.btnWindowState.Tag.ToString() == "AutoHide")
					this.appBar.AutoHide = true;
				else if (this.btnWindowState.Tag.ToString() == "UnHide")
					this.appBar.AutoHide = false;
				else // Maximize
				{
					this.btnWindowState.Enabled = false;
					this.btnWindowState.ImageListIndex = 2;
					this.btnWindowState.Tag = "AutoHide";
                    this.btnWindowState.ToolTip_SetString(this.toolTip1, "AutoHide the PASS ToolBar");
				}
			}
            else
			{
				if (this.btnWindowState.Tag.ToString() == "Minimize")
					this.WindowState = FormWindowState.Minimized;
				else // Maximize
				{
					this.btnWindowState.Enabled = false;
					this.btnWindowState.ImageListIndex = 1;
					this.btnWindowState.Tag = "Minimize";
                    this.btnWindowState.ToolTip_SetString(this.toolTip1, "Minimize the PASS ToolBar");
				}
			}
		}
		/// <summary>
		/// The Tag holds the orientation to switch to. Horizontal goes to Dock - Bottom when
		/// docked, or Float - Horizontal when floating; Vertical goes to Dock - Right or Float -
		/// Vertical.
		/// </summary>
		private void btnOrientation_Click(object sender, System.EventArgs e)
		{
			if (this.btnOrientation.Tag.ToString() == "Horizontal")
				if (this.appBar != null)
					this.cmnuMain_FloatOrDock_Click(this.cmnuMain_DockBottom, EventArgs.Empty);
				else
					this.cmnuMain_FloatOrDock_Click(this.cmnuMain_FloatHoriz, EventArgs.Empty);
            else if (this.btnOrientation.Tag.ToString() == "Vertical")
				if (this.appBar != null)
					this.cmnuMain_FloatOrDock_Click(this.cmnuMain_DockRight, EventArgs.Empty);
				else
					this.cmnuMain_FloatOrDock_Click(this.cmnuMain_FloatVert, EventArgs.Empty);
		}
		#endregion ------------------------------------------[ END ]--

		#region AppBar ------------------------------------[ BEG ]--
		/// <summary>
		/// Maps the item text to an edge by its ending: Top, Bottom and Left are matched, and
		/// anything else docks right.
		/// </summary>
		private void Configure_Dock(string configText)
		{
			AppBarEdges edge = AppBarEdges.ABE_RIGHT; // Default
			if (configText.EndsWith("Top") || configText.EndsWith("Bottom"))
				if (configText.EndsWith("Top"))
					edge = AppBarEdges.ABE_TOP;
				else
					edge = AppBarEdges.ABE_BOTTOM;
            else if (configText.EndsWith("Left"))
				edge = AppBarEdges.ABE_LEFT;

			// The first dock creates the toolbar with this form, both layout methods,
			// Configure_AutoHide, height + 18 and width + 18 (106 and 82 with labels). Sizes are
			// passed only here, which is why the size toggle rebuilds the toolbar. Later docks
			// just change Edge.
			if (this.appBar == null)
				this.appBar = new ApplicationDesktopToolbar(
					this,
					edge,
					new AltitudeConfigDelegate(this.Configure_Horizontal),
					new AltitudeConfigDelegate(this.Configure_Vertical),
					new AutoHideChangedDelegate(this.Configure_AutoHide),
					this.gblToolBar_ButtonHeight + 18,
					this.gblToolBar_ButtonWidth + 18,
					false);
			else
				this.appBar.Edge = edge;
		}

		private void Configure_Float(string configText)
		{
			this.btnWindowState.Enabled = true;
			// From a docked state, UnDock is asked for the requested altitude, and the toolbar is
			// disposed when UnDock returns false. Either way appBar is cleared; this path does not
			// call the layout methods itself.
			if (this.appBar != null)
				// It's being called to revert to Floating mode
			{
				if (configText.EndsWith("Horizontal"))
					if (!this.appBar.UnDock(Altitude.ALT_HORIZ))
						this.appBar.Dispose();		// Revert to independent behavior
                    else
                    { }
                else if (configText.EndsWith("Vertical"))
                    if (!this.appBar.UnDock(Altitude.ALT_VERT))
						this.appBar.Dispose();		// Revert to independent behavior
                    else
                    { }
                this.appBar = null;
			}
            else
				// First called to Configure for Floating
			{
				// From a floating state, the layout is applied directly with asDocked false, which
				// also sets the client size.
				if (configText.EndsWith("Horizontal"))
					// Make Images visible
					Configure_Horizontal(false);
                else if (configText.EndsWith("Vertical"))
					// Make Images visible
					Configure_Vertical(false);
			}
		}

		/// <summary>
		/// Callback given to the docking toolbar. It keeps the AutoHide item and the window-state
		/// button in step; the Tag set here is what btnWindowState_Click acts on next.
		/// </summary>
		private void Configure_AutoHide(bool asAutoHide)
		{
			if (asAutoHide)
			{
				this.cmnuMain_DockAutoHide.Checked = true;
				this.cmnuMain_DockAutoHide.Enabled = true;
				this.btnWindowState.Enabled = true;
				this.btnWindowState.ImageListIndex = 3;
				this.btnWindowState.Tag = "UnHide";
                this.btnWindowState.ToolTip_SetString(this.toolTip1, "UnHide the PASS ToolBar");
			}
            else
			{
				this.cmnuMain_DockAutoHide.Checked = false;
				this.cmnuMain_DockAutoHide.Enabled = true;
				this.btnWindowState.Enabled = true;
				this.btnWindowState.ImageListIndex = 2;
				this.btnWindowState.Tag = "AutoHide";
                this.btnWindowState.ToolTip_SetString(this.toolTip1, "AutoHide the PASS ToolBar");
			}
		}

		/// <summary>
		/// Puts the control strip down the left and the launch buttons in a row. Only a floating
		/// call sets the client size and the Minimize state; a docked call uses the current client
		/// size as is.
		/// </summary>
		private void Configure_Horizontal(bool asDocked)
		{
			this.btnOrientation.ImageListIndex = 5;
			this.btnOrientation.Tag = "Vertical";
            this.btnOrientation.ToolTip_SetString(this.toolTip1, "Orient the PASS ToolBar Vertically");

			if (asDocked)
			{ }
            else
			{
				this.btnWindowState.Enabled = true;
				this.btnWindowState.ImageListIndex = 1;
				this.btnWindowState.Tag = "Minimize";
                this.btnWindowState.ToolTip_SetString(this.toolTip1, "Minimize the PASS ToolBar");
				// Width is fixed at 545; height follows the button height, e.g. 88 + 18 = 106.
				ClientSize = new Size(545, this.gblToolBar_ButtonHeight + 18);
			}
            
            this.pnlControl.Location = new Point(0, 0);
            this.pnlControl.Size = new Size(24, this.ClientSize.Height);
            this.pnlControl.AutoScrollPosition = new Point(0, 0);
			this.btnExit.Location = new Point(0, 0);
			this.btnWindowState.Location = new Point(0, 25);
			this.btnOrientation.Location = new Point(0, 50);
			
			// Each button starts one pixel past the previous one: x = 0, 65, 130, up to 7 * 65 =
			// 455.
			int ShiftTo = this.gblToolBar_ButtonWidth + 1;
            this.pnlLaunch.Location = new Point(25, 0);
			// The panel fills the area to the right of the 25 px strip; scroll is reset first so
			// the button positions are set from the panel's origin.
			this.pnlLaunch.Size = new Size(this.ClientSize.Width - 25, this.ClientSize.Height);
            this.pnlLaunch.AutoScrollPosition = new Point(0, 0);
			this.btn1.Location = new Point(0, 0);
			this.btn2.Location = new Point(ShiftTo, 0);
			this.btnLaunch_PASS_ImageUpload.Location = new Point(2 * ShiftTo, 0);
			this.btn4.Location = new Point(3 * ShiftTo, 0);
			this.btnLaunch_MOST.Location = new Point(4 * ShiftTo, 0);
			this.btnLaunch_MOST_ImageDataLink.Location = new Point(5 * ShiftTo, 0);
			this.btnLaunch_MOST_ReportViewer.Location = new Point(6 * ShiftTo, 0);
			this.btnLaunch_MOST_FAQBuilder.Location = new Point(7 * ShiftTo, 0);
            
            // Keeps the Cancel button behind the launch panel after the panel moves.
            this.btnCancel.Location = this.pnlLaunch.Location;
			this.btnCancel.SendToBack();
		}

		/// <summary>
		/// Mirrors Configure_Horizontal: the control buttons run across the top in reverse order,
		/// and the launch buttons form a column below.
		/// </summary>
		private void Configure_Vertical(bool asDocked)
		{
			this.btnOrientation.ImageListIndex = 4;
			this.btnOrientation.Tag = "Horizontal";
            this.btnOrientation.ToolTip_SetString(this.toolTip1, "Orient the PASS ToolBar Horizontally");

			if (asDocked)
			{ }
            else
			{
				this.btnWindowState.Enabled = true;
				this.btnWindowState.ImageListIndex = 1;
				this.btnWindowState.Tag = "Minimize";
                this.btnWindowState.ToolTip_SetString(this.toolTip1, "Minimize the PASS ToolBar");
				// Height is fixed at 545; width follows the button width, 64 + 18 = 82.
				ClientSize = new Size(this.gblToolBar_ButtonWidth + 18, 545);
			}
            
            this.pnlControl.Location = new Point(0, 0);
            this.pnlControl.Size = new Size(this.ClientSize.Width, 24);
            this.pnlControl.AutoScrollPosition = new Point(0, 0);
			this.btnOrientation.Location = new Point(0, 0);
			this.btnWindowState.Location = new Point(25, 0);
			this.btnExit.Location = new Point(50, 0);

			// The step is 89 px with labels and 65 px without. With labels the last button starts
			// at 7 * 89 = 623, past the 520 px floating panel height, so the panel scrolls.
			int ShiftTo = this.gblToolBar_ButtonHeight + 1;
			this.pnlLaunch.Location = new Point(0, 25);
			this.pnlLaunch.Size = new Size(this.ClientSize.Width, this.ClientSize.Height - 25);
			this.pnlLaunch.AutoScrollPosition = new Point(0, 0);
			this.btn1.Location = new Point(0, 0);
			this.btn2.Location = new Point(0, ShiftTo);
			this.btnLaunch_PASS_ImageUpload.Location = new Point(0, 2 * ShiftTo);
			this.btn4.Location = new Point(0, 3 * ShiftTo);
			this.btnLaunch_MOST.Location = new Point(0, 4 * ShiftTo);
			this.btnLaunch_MOST_ImageDataLink.Location = new Point(0, 5 * ShiftTo);
			this.btnLaunch_MOST_ReportViewer.Location = new Point(0, 6 * ShiftTo);
			this.btnLaunch_MOST_FAQBuilder.Location = new Point(0, 7 * ShiftTo);
            
            this.btnCancel.Location = this.pnlLaunch.Location;
			this.btnCancel.SendToBack();
		}
		#endregion ------------------------------------------[ END ]--

		// Private Functions ------------------------[ BEG ]--

		private void btnX_Click(object sender, System.EventArgs e)
		{
			// Opens a plain form titled with the clicked button's Name. Only the eight flat launch
			// buttons are wired to this handler, so the cast holds for each sender.
			Form frmNew = new Form();
			frmNew.Text = ((WelveVo.PELRITOFlatControls.PelritoFlatButton)sender).Name;
			frmNew.Show();
		}
		// Private Functions --------------------------[ END ]--
        
		// New Vars  --------------------------------[ BEG ]--
        private MenuItem _cmnuDocking_current = null;
		private static string CrLf = "\r\n";
		// New Vars  ----------------------------------[ END ]--
    }
}
