/*
 * A UserControl that wraps a single FlatButton, exposes its colors, image, image list, text and
 * alignment as designer properties, and forwards each change to the inner button. The constructor
 * creates the inner button, and OnCreateControl docks it to fill the control. OnCreateControl also
 * routes clicks on both the outer control and the inner button to one handler, which raises this
 * control's own Click with the outer control as sender. Image and text alignment are coupled:
 * setting ImageAlign resets TextAlign, and TextAlign converts its value into the inner button's
 * ContentAlignment based on where the image sits.
 */
namespace WelveVo.PELRITOFlatControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Imaging;

    [ToolboxBitmap(typeof(Button))]
    [ToolboxItem(true)]
    [DefaultEvent("Click")]
    public class PelritoFlatButton : UserControl
    {
        /// <summary>
        /// The inner button does all drawing and focus and hover tracking; every property setter
        /// below pushes its value to it.
        /// </summary>
        private FlatButton flatButton;

        /// <summary>
        /// Kept here so ImageListIndex can look at it and the ImageList setter can re-apply the
        /// stored index.
        /// </summary>
        private ImageList _ImageList;

        private System.ComponentModel.IContainer components = null;
        
        
        /// <summary>
        /// The four color fields mirror the inner button's colors; each setter stores the value
        /// here and then copies it to the inner button.
        /// </summary>
        private Color _Color_Focus = Color.Gainsboro;

        private Color _Color_FocusHover = Color.DarkGray;

        private Color _Color_Normal = System.Drawing.SystemColors.Control;

        private Color _Color_NormalHover = Color.Silver;

        /// <summary>
        /// Written by the Image setter, while the Image getter reads the inner button's Image
        /// instead of this field.
        /// </summary>
        private Image _Image = null;
        
        private ContentAlignment _ImageAlign = ContentAlignment.MiddleLeft;

        /// <summary>
        /// The default of -1 selects no image.
        /// </summary>
        private int _ImageListIndex = -1;

        /// <summary>
        /// Backing store shared by both Text and TextValue.
        /// </summary>
        private String _Text = "";

        /// <summary>
        /// The default Right matches the default MiddleLeft image alignment, which the inner button
        /// shows as MiddleRight text.
        /// </summary>
        private PelritoFlatButtonTextAlignment _TextAlign = PelritoFlatButtonTextAlignment.Right;

        /// <summary>
        /// Hides Control.Click, so subscribers receive clicks only through _Click, which raises
        /// this event for clicks on both the inner button and the outer control.
        /// </summary>
        public new event EventHandler Click;

        /// <summary>
        /// Represents a flat button similar to a Button control.
        /// </summary>
        public PelritoFlatButton()
        {
            // Sets the default 100x24 size before the inner button is added.
            this.InitializeComponent();
            this.SuspendLayout();
            //
            // flatButton
            // 
            this.flatButton = new FlatButton();
            this.flatButton.Color_Normal = System.Drawing.SystemColors.Control;
            this.flatButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // The 22x22 size at (1, 1) is only the starting geometry; OnCreateControl docks the
            // button to Fill.
            this.flatButton.Location = new System.Drawing.Point(1, 1);
            this.flatButton.Name = "flatButton";
            this.flatButton.Size = new System.Drawing.Size(22, 22);
            this.flatButton.TabIndex = 1;
            this.flatButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Controls.Add(this.flatButton);
            // ResumeLayout(false) ends the suspension without forcing an immediate layout pass.
            this.ResumeLayout(false);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "PelritoFlatButton";
            this.Size = new System.Drawing.Size(100, 24);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Reapplied so the outer background matches the normal color once the control exists.
            this.BackColor = Color_Normal;

            // base.Click is the inherited Control event, not the shadowing Click declared here.
            // Both subscriptions go to _Click, which raises the new event.
            base.Click += new EventHandler(this._Click);

            // Docking makes the inner button cover the whole surface, so most clicks land on it
            // rather than on the outer control.
            this.flatButton.Dock = DockStyle.Fill;
            this.flatButton.Click += new EventHandler(this._Click);
        }

        protected override void Dispose(bool disposing)
        {
            // The inner button is in Controls, so the base Dispose takes care of it; components
            // only holds the container created in InitializeComponent.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

      
        /// <summary>
        /// Hidden from the designer; Color_Normal sets this value together with the inner button's
        /// color.
        /// </summary>
        [Browsable(false)]
        public new Color BackColor 
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets the background Color of the focused button.
        /// </summary>
        [Category("PelritoFlatButton Appearance"), Description("The control's Color when it has focus"), DefaultValue(typeof(Color), "Gainsboro")]
        public Color Color_Focus 
        {
            get { return this._Color_Focus; }
            set 
            { 
                this._Color_Focus = value;
                // Pushed to the inner button at once; it takes effect there at the next focus or
                // hover change.
                this.flatButton.Color_Focus = this._Color_Focus;
            }
        }

        /// <summary>
        /// Gets or sets the background Color of the focused button when the mouse pointer is within its borders.
        /// </summary>
        [DefaultValue(typeof(Color), "DarkGray"), Category("PelritoFlatButton Appearance"), Description("The control's Color when it has focus and the mouse cursor is hovering over it.")]
        public Color Color_FocusHover
        {
            get { return this._Color_FocusHover; }
            set 
            { 
                this._Color_FocusHover = value;
                this.flatButton.Color_FocusHover = this._Color_FocusHover;
            }
        }

        /// <summary>
        /// Gets or sets the normal background Color of the button.
        /// </summary>
        [Category("PelritoFlatButton Appearance"), Description("The control's normal background Color."), DefaultValue(typeof(Color), "Control")]
        public Color Color_Normal
        {
            get { return this._Color_Normal; }
            set 
            { 
                this._Color_Normal = value;
                // Sets the outer BackColor and the inner button's normal color, and the inner
                // setter also sets its own BackColor.
                this.BackColor = value;
                this.flatButton.Color_Normal = this._Color_Normal;
            }
        }

        /// <summary>
        /// Gets or sets the background Color of the button when the mouse pointer is within its borders.
        /// </summary>
        [Category("PelritoFlatButton Appearance"), Description("The control's Color when the mouse cursor is hovering over it."), DefaultValue(typeof(Color), "Silver")]
        public Color Color_NormalHover
        {
            get { return this._Color_NormalHover; }
            set 
            { 
                this._Color_NormalHover = value;
                this.flatButton.Color_NormalHover = this._Color_NormalHover;
            }
        }

        /// <summary>
        /// Gets or sets the image that is displayed on a button control.
        /// </summary>
        [Category("PelritoFlatButton Appearance"), Description("The image to be displayed on the face of the control."), DefaultValue(typeof(Image), "null")]
        public Image Image 
        {
            // The getter returns the inner button's Image, not the _Image field.
            get { return this.flatButton.Image; }
            set
            {
                this._Image = value;
                this.flatButton.Image = this._Image;
                // Invalidate(true) also repaints the inner button.
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// Gets or sets the alignment of the image on the button control.
        /// </summary>
        [BrowsableAttribute(true), Category("PelritoFlatButton Appearance"), Description("The alignment of the image to be displayed on the face of the control."), DefaultValue(typeof(ContentAlignment), "MiddleLeft")]
        public ContentAlignment ImageAlign
        {
            get { return this._ImageAlign; }
            set 
            {
                this._ImageAlign = value;
                this.flatButton.ImageAlign = this._ImageAlign;
                // Setting the image alignment always reassigns TextAlign as Right, which the
                // TextAlign setter then maps for the new image position, so any earlier Centered
                // choice is lost. Example: TopCenter gives Below, and the inner button gets
                // BottomCenter.
                this.TextAlign = PelritoFlatButtonTextAlignment.Right;
            }
        }

        /// <summary>
        /// Specifies or determines the ImageList to be used by the button control.
        /// </summary>
		[DefaultValue(typeof(ImageList), "null"), Category("PelritoFlatButton Appearance"), Description("The ImageList from which to get the image to be displayed on the face of the control.")]
		public ImageList ImageList
		{
            get { return this._ImageList; }
			set 
            { 
                // For a non-null list, the stored index is re-applied through ImageListIndex, and
                // then the list and the index are handed to the inner button, so the index is set
                // again after the list is attached.
                if (value != null)
                {
                    this._ImageList = value;
                    this.ImageListIndex = this._ImageListIndex;
                    this.flatButton.ImageList = this._ImageList;
                    this.flatButton.ImageIndex = this._ImageListIndex;
                }
                else
                {
                    // Clearing the list removes it from both controls but keeps the stored index
                    // for a list assigned later.
                    this._ImageList = null;
                    this.flatButton.ImageList = null;
                }
                this.Invalidate(true);
            }
		}

        /// <summary>
        /// Gets or sets the index of the image in the ImageList control that is displayed on a button control.
        /// </summary>
        [DefaultValue(typeof(int), "-1"), Category("PelritoFlatButton Appearance"), Description("The index of the image in the ImageList from which to get the image to be displayed on the face of the control.")]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter))]
        public int ImageListIndex
        {
            get { return this._ImageListIndex; }
            set 
            {
                if (this._ImageList != null)
                {
                    if ((value > -1) && (value < this._ImageList.Images.Count))
                        this._ImageListIndex = value;
                    else
                        this._ImageListIndex = value;
                    this.flatButton.ImageIndex = this._ImageListIndex;
                }
                else
                {
                    // Without a list the index is still stored, so assigning an ImageList later
                    // applies it.
                    this._ImageListIndex = value;
                    this.flatButton.ImageIndex = value;
                }
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// Gets or sets the text associated with the control.
        /// </summary>
        [DefaultValue(typeof(String), ""), Description("The text to be displayed on the face of the control."), Category("PelritoFlatButton Appearance")]
        [Browsable(false)]
        public override String Text 
        {
            // Text and TextValue share _Text. Text is hidden from the designer and TextValue is
            // the visible entry; both forward to the inner button.
            get { return this._Text; }
            set
            {
                this._Text = value;
                this.flatButton.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text associated with the control.
        /// </summary>
        [Browsable(true), Description("The text to be displayed on the face of the control."), DefaultValue(typeof(String), ""), Category("PelritoFlatButton Appearance")]
        public String TextValue
        {
            get { return this._Text; }
            set
            {
                this._Text = value;
                this.flatButton.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the alignment, in relation to the image, of the text on the button control.
        /// </summary>
        [Browsable(true), Description("The alignment, in relation to the image, of the text that will be displayed on the face of the control."), DefaultValue(typeof(PelritoFlatButtonTextAlignment), "Right"), Category("PelritoFlatButton Appearance")]
        public PelritoFlatButtonTextAlignment TextAlign
        {
            get { return this._TextAlign; }
            set
            {
                // Maps the requested alignment to the inner button's ContentAlignment from the
                // image position. Only Centered is kept as requested; any other value is replaced
                // by the side facing away from the image.
                PelritoFlatButtonTextAlignment textAlign = value;
                ContentAlignment contentAlignment = this.flatButton.TextAlign;

                switch (this._ImageAlign)
                {
                    // Image on the right: the text goes to the left of it, shown by the inner
                    // button as MiddleLeft.
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        if (textAlign == PelritoFlatButtonTextAlignment.Centered)
                        {
                            textAlign = PelritoFlatButtonTextAlignment.Centered;
                            contentAlignment = ContentAlignment.MiddleCenter;
                        }
                        else
                        {
                            textAlign = PelritoFlatButtonTextAlignment.Left;
                            contentAlignment = ContentAlignment.MiddleLeft;
                        }
                        break;
                    // Image at the top: the text goes below it, as BottomCenter.
                    case ContentAlignment.TopCenter:
                        if (textAlign == PelritoFlatButtonTextAlignment.Centered)
                        {
                            textAlign = PelritoFlatButtonTextAlignment.Centered;
                            contentAlignment = ContentAlignment.MiddleCenter;
                        }
                        else
                        {
                            textAlign = PelritoFlatButtonTextAlignment.Below;
                            contentAlignment = ContentAlignment.BottomCenter;
                        }
                        break;
                    // Image in the middle: the text is always centered over it, whatever was
                    // requested.
                    case ContentAlignment.MiddleCenter:
                        textAlign = PelritoFlatButtonTextAlignment.Centered;
                        contentAlignment = ContentAlignment.MiddleCenter;
                        break;
                    // Image at the bottom: the text goes above it, as TopCenter.
                    case ContentAlignment.BottomCenter:
                        if (textAlign == PelritoFlatButtonTextAlignment.Centered)
                        {
                            textAlign = PelritoFlatButtonTextAlignment.Centered;
                            contentAlignment = ContentAlignment.MiddleCenter;
                        }
                        else
                        {
                            textAlign = PelritoFlatButtonTextAlignment.Above;
                            contentAlignment = ContentAlignment.TopCenter;
                        }
                        break;
                    // Image on the left: the text goes to its right. Example: with ImageAlign
                    // MiddleLeft, setting Above stores Right and gives the inner button
                    // MiddleRight.
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        if (textAlign == PelritoFlatButtonTextAlignment.Centered)
                        {
                            textAlign = PelritoFlatButtonTextAlignment.Centered;
                            contentAlignment = ContentAlignment.MiddleCenter;
                        }
                        else
                        {
                            textAlign = PelritoFlatButtonTextAlignment.Right;
                            contentAlignment = ContentAlignment.MiddleRight;
                        }
                        break;
                }
                // If _ImageAlign is none of the nine values, the requested value is stored
                // unchanged and the inner button keeps the alignment that was read into
                // contentAlignment.
                this._TextAlign = textAlign;
                this.flatButton.TextAlign = contentAlignment;
            }
        }
        
        /// <summary>
        /// The tooltip is attached to the inner button, since it covers the whole surface once
        /// docked; a null ToolTip is ignored.
        /// </summary>
        public void ToolTip_SetString(ToolTip ctlToolTip, string caption)
        {
            if (ctlToolTip != null)
                ctlToolTip.SetToolTip(this.flatButton, caption);
        }

        /// <summary>
        /// Raises this control's Click with the outer control as sender, whichever control was
        /// clicked, and does nothing when there are no subscribers.
        /// </summary>
        private void _Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }
    }
}
