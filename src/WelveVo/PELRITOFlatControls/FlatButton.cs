/*
 * A Button subclass that chooses its BackColor from four configurable colors according to whether
 * it has focus and whether the pointer is over it, and paints its own face. The mouse enter/leave
 * and focus gained/lost handlers are attached when the control is created. Each handler updates
 * one of two shared flags and then sets BackColor from the current pair of flags. OnPaint reads
 * the same flags to choose between an inset fill with a border and a full fill. It then places the
 * image by ImageAlign with a 4-pixel margin, grays the image out when the button is disabled, and
 * lays the text out in the space the image leaves free, according to TextAlign.
 */
namespace WelveVo.PELRITOFlatControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Imaging;

    internal class FlatButton : Button
    {
        /// <summary>
        /// Background while focused with the pointer outside; _GotFocus and _MouseLeave apply it.
        /// </summary>
        private Color _Color_Focus = Color.Gainsboro;

        /// <summary>
        /// Background while focused and hovered; chosen whenever both _hasFocus and _mouseEntered
        /// are true.
        /// </summary>
        private Color _Color_FocusHover = Color.DarkGray;

        /// <summary>
        /// Background with neither focus nor hover; _MouseLeave and _LostFocus restore it when the
        /// other flag is false.
        /// </summary>
        private Color _Color_Normal = System.Drawing.SystemColors.Control;

        /// <summary>
        /// Background while hovered but not focused.
        /// </summary>
        private Color _Color_NormalHover = Color.Silver;

        /// <summary>
        /// These two flags are the only state shared by the color handlers and OnPaint. Each
        /// handler sets its own flag before reading the other, so the chosen color follows the
        /// current pair: focusing and then hovering gives FocusHover, and leaving after that gives
        /// Focus.
        /// </summary>
        private bool _mouseEntered = false;
        private bool _hasFocus = false;

        public FlatButton() : base()
        {
        }

        protected override void OnCreateControl()
        {
            // The base runs first so the control is created before BackColor is read and the
            // handlers are attached.
            base.OnCreateControl();

            // The field starts as SystemColors.Control, so this applies only when Color_Normal was
            // set to Color.Empty; the current BackColor then becomes the normal color.
            if (this._Color_Normal == Color.Empty)
                this._Color_Normal = this.BackColor;

            // The four handlers attached here are the only code that changes the two state flags.
            this.MouseEnter += new EventHandler(_MouseEnter);
            this.MouseLeave += new EventHandler(_MouseLeave);

            this.GotFocus += new EventHandler(_GotFocus);
            this.LostFocus += new EventHandler(_LostFocus);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }

            base.Dispose(disposing);
        }

        [System.ComponentModel.Category("PelritoFlatButton Appearance")]
        [System.ComponentModel.Description("The control's Color when it has focus")]
        [System.ComponentModel.DefaultValue(typeof(Color), "Gainsboro")]
        public Color Color_Focus
        {
            get { return this._Color_Focus; }
            set { this._Color_Focus = value; }
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "DarkGray")]
        [System.ComponentModel.Category("PelritoFlatButton Appearance")]
        [System.ComponentModel.Description("The control's Color when it has focus and the mouse cursor is hovering over it.")]
        public Color Color_FocusHover
        {
            get { return this._Color_FocusHover; }
            set { this._Color_FocusHover = value; }
        }

        [System.ComponentModel.Category("PelritoFlatButton Appearance")]
        [System.ComponentModel.Description("The control's normal background Color.")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.SystemColors), "Control")]
        public Color Color_Normal
        {
            get { return this._Color_Normal; }
            // Unlike the other three colors, the normal color is written to BackColor at once; the
            // others take effect only at the next hover or focus change.
            set { this._Color_Normal = value; this.BackColor = value;}
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "Silver")]
        [System.ComponentModel.Description("The control's Color when the mouse cursor is hovering over it.")]
        [System.ComponentModel.Category("PelritoFlatButton Appearance")]
        public Color Color_NormalHover
        {
            get { return this._Color_NormalHover; }
            set { this._Color_NormalHover = value; }
        }

        /// <summary>
        /// The hover color depends on focus: FocusHover when focused, otherwise NormalHover.
        /// </summary>
        private void _MouseEnter(object sender, EventArgs e)
        {
            this._mouseEntered = true;
            if (this._hasFocus)
                this.BackColor = this._Color_FocusHover;
            else
                this.BackColor = this._Color_NormalHover;
        }

        /// <summary>
        /// Restores the non-hover color that matches the current focus state.
        /// </summary>
        private void _MouseLeave(object sender, EventArgs e)
        {
            this._mouseEntered = false;
            if (this._hasFocus)
                this.BackColor = this._Color_Focus;
            else
                this.BackColor = this._Color_Normal;
        }

        /// <summary>
        /// Focus color depends on hover: FocusHover if the pointer is inside, otherwise Focus.
        /// </summary>
        private void _GotFocus(object sender, EventArgs e)
        {
            this._hasFocus = true;
            if (this._mouseEntered)
                this.BackColor = this._Color_FocusHover;
            else
                this.BackColor = this._Color_Focus;
        }

        /// <summary>
        /// Drops back to the unfocused color that matches the current hover state.
        /// </summary>
        private void _LostFocus(object sender, EventArgs e)
        {
            this._hasFocus = false;
            if (this._mouseEntered)
                this.BackColor = this._Color_NormalHover;
            else
                this.BackColor = this._Color_Normal;
        }



        protected override void OnPaint(PaintEventArgs pevent)
        {
            // When focused or hovered, the fill leaves a 1-pixel strip on each side and a
            // ForeColor border is drawn at the outer edge. The border rectangle is Width-1 by
            // Height-1 so its right and bottom lines fall inside the control; a pen width of 0
            // draws a one-pixel line.
            if (this._hasFocus || this._mouseEntered)
            {
                pevent.Graphics.FillRectangle(new SolidBrush(this.BackColor), new Rectangle(1, 1, this.Width - 2, this.Height - 2));
                pevent.Graphics.DrawRectangle(new Pen(this.ForeColor, 0.0F), new Rectangle(0, 0, this.Width - 1, this.Height - 1));
            }
            else
            {
                // In the idle state the whole area is filled, and the border is drawn only when
                // there is neither visible text nor an image, so an empty button still shows an
                // outline.
                pevent.Graphics.FillRectangle(new SolidBrush(this.BackColor), new Rectangle(0, 0, this.Width, this.Height));
                if (this.Text.Trim().Length <= 0 
                    && this.Image == null)
                    pevent.Graphics.DrawRectangle(new Pen(this.ForeColor, 0.0F), new Rectangle(0, 0, this.Width - 1, this.Height - 1));
            }
            // imageTextGap serves as both the edge margin and the spacing between image and text.
            // The two image gaps reserve the image size plus that spacing and stay 0 without an
            // image, so the text gets the full area; a 16x16 image gives 20 for both.
            int imageTextGap = 4;
            int imageWidthGap = 0;
            int imageHeightGap = 0;
            if (this.Image != null)
            {
                imageWidthGap = this.Image.Width + imageTextGap;
                imageHeightGap = this.Image.Height + imageTextGap;
                int imageX = 4;
                int imageY = 4;
                // Picks the image's top-left corner for each of the nine alignments, keeping 4
                // pixels from the named edges. Example: a 100x24 control with a 16x16 image gives
                // (4, 4) for MiddleLeft and (80, 4) for MiddleRight.
                switch (this.ImageAlign)
                {
                    case ContentAlignment.TopLeft:
                        imageX = 4;
                        imageY = 4;
                        break;
                    case ContentAlignment.TopCenter:
                        imageX = (this.Width - this.Image.Width) / 2;
                        imageY = 4;
                        break;
                    case ContentAlignment.TopRight:
                        imageX = this.Width - this.Image.Width - 4;
                        imageY = 4;
                        break;
                    case ContentAlignment.MiddleLeft:
                        imageX = 4;
                        imageY = (this.Height - this.Image.Height) / 2;
                        break;
                    case ContentAlignment.MiddleCenter:
                        imageX = (this.Width - this.Image.Width) / 2;
                        imageY = (this.Height - this.Image.Height) / 2;
                        break;
                    case ContentAlignment.MiddleRight:
                        imageX = this.Width - this.Image.Width - 4;
                        imageY = (this.Height - this.Image.Height) / 2;
                        break;
                    case ContentAlignment.BottomLeft:
                        imageX = 4;
                        imageY = this.Height - this.Image.Height - 4;
                        break;
                    case ContentAlignment.BottomCenter:
                        imageX = (this.Width - this.Image.Width) / 2;
                        imageY = this.Height - this.Image.Height - 4;
                        break;
                    case ContentAlignment.BottomRight:
                        imageX = this.Width - this.Image.Width - 4;
                        imageY = this.Height - this.Image.Height - 4;
                        break;
                    // A value outside the nine alignments is replaced by MiddleLeft and the base
                    // Button painting runs; the image is still drawn below at the initial (4, 4).
                    default:
                        this.ImageAlign = ContentAlignment.MiddleLeft;
                        base.OnPaint(pevent);
                        break;
                }
                // Clamping keeps the image at least 4 pixels from the top and left when it is
                // larger than the space. For example, TopCenter with Width 10 and a 16-pixel image
                // gives -3, which is raised to 4.
                if (imageX < 4)
                    imageX = 4;
                if (imageY < 4)
                    imageY = 4;
                if (this.Enabled)
                    pevent.Graphics.DrawImage(this.Image, imageX, imageY, this.Image.Width, this.Image.Height);
                else
                {
                    // A disabled image is drawn through a color matrix whose first three rows and
                    // columns are all one third. Each output red, green and blue is therefore the
                    // average of the input's three channels, and the image comes out gray: a pixel
                    // (90, 30, 0) becomes (40, 40, 40). The other entries keep their identity
                    // values, so alpha is unchanged.
                    ImageAttributes imageAttributes = new ImageAttributes();
                    ColorMatrix colorMatrix = new ColorMatrix();
                    colorMatrix.Matrix00 = 0.333333343267441F;
                    colorMatrix.Matrix01 = 0.333333343267441F;
                    colorMatrix.Matrix02 = 0.333333343267441F;
                    colorMatrix.Matrix10 = 0.333333343267441F;
                    colorMatrix.Matrix11 = 0.333333343267441F;
                    colorMatrix.Matrix12 = 0.333333343267441F;
                    colorMatrix.Matrix20 = 0.333333343267441F;
                    colorMatrix.Matrix21 = 0.333333343267441F;
                    colorMatrix.Matrix22 = 0.333333343267441F;
                    imageAttributes.SetColorMatrix(colorMatrix);
                    pevent.Graphics.DrawImage(this.Image, new Rectangle(imageX, imageY, this.Image.Width, this.Image.Height), 0, 0, this.Image.Width, this.Image.Height, GraphicsUnit.Pixel, imageAttributes);
                }
            }
            // Text is drawn only when it has non-whitespace characters; disabled text uses
            // SystemColors.ControlDark instead of ForeColor.
            if (this.Text.Trim().Length > 0)
            {
                Brush brushText;
                if (this.Enabled)
                    brushText = new System.Drawing.SolidBrush(this.ForeColor);
                else
                    brushText = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ControlDark);
                // The format is centered both ways on a copy. Every case below keeps vertical
                // centering and changes only the horizontal Alignment and the rectangle.
                StringFormat stringFormat = (StringFormat)System.Drawing.StringFormat.GenericTypographic.Clone();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                Rectangle strRect;
                switch (this.TextAlign)
                {
                    // Top alignments put the text above the image: the rectangle loses
                    // imageHeightGap from its height. With Height 60 and a 16-pixel image, it is
                    // 60 - 20 - 8 = 32 tall.
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.TopRight:
                        stringFormat.Alignment = StringAlignment.Center;
                        strRect = new Rectangle(imageTextGap, imageTextGap, this.Width - 2 * imageTextGap, this.Height - imageHeightGap - 2 * imageTextGap);
                        pevent.Graphics.DrawString(this.Text, this.Font, brushText, strRect, stringFormat);
                        break;
                    // The text sits to the left of an image drawn on the right. The rectangle
                    // excludes imageWidthGap, and Far pushes the text against the image; without
                    // an image the text is left-aligned across the full width. With Width 100 and
                    // a 16-pixel image the rectangle is (4, 4, 72, 16) at Height 24.
                    case ContentAlignment.MiddleLeft:
                        stringFormat.Alignment = this.Image == null ? StringAlignment.Near : StringAlignment.Far;
                        strRect = new Rectangle(imageTextGap, imageTextGap, this.Width - imageWidthGap - 2 * imageTextGap, this.Height - 2 * imageTextGap);
                        pevent.Graphics.DrawString(this.Text, this.Font, brushText, strRect, stringFormat);
                        break;
                    case ContentAlignment.MiddleCenter:
                        stringFormat.Alignment = StringAlignment.Center;
                        strRect = new Rectangle(imageTextGap, imageTextGap, this.Width - 2 * imageTextGap, this.Height - 2 * imageTextGap);
                        pevent.Graphics.DrawString(this.Text, this.Font, brushText, strRect, stringFormat);
                        break;
                    // The rectangle starts after the image, at 20 + 4 = 24 for a 16-pixel image,
                    // and Near keeps the text next to it; without an image the text is
                    // right-aligned.
                    case ContentAlignment.MiddleRight:
                        stringFormat.Alignment = this.Image == null ? StringAlignment.Far : StringAlignment.Near;
                        strRect = new Rectangle(imageWidthGap + imageTextGap, imageTextGap, this.Width - imageWidthGap - 2 * imageTextGap, this.Height - 2 * imageTextGap);
                        pevent.Graphics.DrawString(this.Text, this.Font, brushText, strRect, stringFormat);
                        break;
                    // Bottom alignments put the text below the image, starting at imageHeightGap +
                    // 4.
                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.BottomCenter:
                    case ContentAlignment.BottomRight:
                        stringFormat.Alignment = StringAlignment.Center;
                        strRect = new Rectangle(imageTextGap, imageHeightGap + imageTextGap, this.Width - 2 * imageTextGap, this.Height - imageHeightGap - 2 * imageTextGap);
                        pevent.Graphics.DrawString(this.Text, this.Font, brushText, strRect, stringFormat);
                        break;
                    // A value outside the nine alignments is replaced by MiddleRight and the base
                    // Button painting runs.
                    default:
                        this.TextAlign = ContentAlignment.MiddleRight;
                        base.OnPaint(pevent);
                        break;
                }
                brushText.Dispose();
            }
        }
    }
}
