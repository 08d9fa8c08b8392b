/*
 * Draws a Windows Forms button itself instead of leaving the look to the base Button. Its outline
 * (rectangle, ellipse, rounded corners or round caps) becomes both the control's Region and the
 * fill shape, and the border, background image and text are painted on top. Mouse enter, mouse
 * leave and back-color changes set a paint-mode string and force a repaint, while Resize rebuilds
 * the outline and Region. Each OnPaint copies a template's look once, rebuilds the outline paths,
 * lays out the text and image rectangles, may shrink the font, and then hands off to one of four
 * painters chosen by hover, focus and enabled state. The System style keeps the base Button's
 * painting and skips all custom drawing.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;


using System.Resources;
using System.Windows.Forms;

using System.Windows.Forms.VisualStyles;

namespace QuaneLio
{
    [DefaultEvent("MouseClick")]
    public class FendaBex : Button
    {
        #region Properties

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Use the properties in QuaneLioProperties"), Category("Misc")]

        public bool UseGlobalProperties { get; set; }
        /// <summary>
        /// On the first paint, while initializing is still true, setTemplateProperties copies the
        /// colors, widths, style, radius, transparency, fonts and TextAlign of this button onto the
        /// current one.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Outline form of the button"), Category("Misc")]
        public FendaBex TemplateButton { get; set; }


        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Scale font if Text is too long"), Category("Appearance")]
        public bool AutoSizeFont { get; set; }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Horizontal text alignment"), Category("Misc")]
        public AlignmentH TextAlignHorizontal { get; set; } = AlignmentH.Center;
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Vertical text alignment"), Category("Misc")]
        public AlignmentV TextAlignVertical { get; set; } = AlignmentV.Center;




        public enum AlignmentH
        {
            Left,
            Center,
            Right
        }

        public enum AlignmentV
        {
            Top,
            Center,
            Bottom
        }





        /// <summary>
        /// Fill color of the hover painter, always drawn fully opaque whatever Transparency is.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Background color when the mouse is over it"), Category("Appearance")]
        public Color MouseOverBackColor { get; set; } = Color.YellowGreen;
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Fore color when the mouse is over it"), Category("Appearance")]
        public Color MouseOverForeColor { get; set; } = Color.DarkGreen;
        /// <summary>
        /// A value of 0 or less draws no border while hovering.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Border width when the mouse is over it"), Category("Appearance")]
        public int MouseOverBorderWidth { get; set; } = 1;
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Border color when the mouse is over it"), Category("Appearance")]
        public Color MouseOverBorderColor { get; set; } = Color.DarkGreen;

        /// <summary>
        /// Besides the stroke width, this value insets TextRectangle and ImageRectangle on every
        /// side and picks the smoothing mode: below 2 gives HighQuality, otherwise HighSpeed.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Border width"), Category("Appearance")]
        public int BorderWidth { get; set; } = 1;
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Border color"), Category("Appearance")]
        public Color BorderColor { get; set; } = Color.Black;



        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Background color when the button has focus"), Category("Appearance")]
        public Color FocussedBackColor { get; set; } = Color.LightGray;
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Border width when the button has focus"), Category("Appearance")]
        public int FocussedBorderWidth { get; set; } = 2;
        /// <summary>
        /// The focus painter draws this color at alpha 128, so the focus border is always half
        /// transparent.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Border color when the button has focus"), Category("Appearance")]
        public Color FocussedBorderColor { get; set; } = Color.Black;


        /// <summary>
        /// Chooses the outline built by GetGraphPath, which is used for the fill, the border and
        /// the control Region.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Outline form of the button"), Category("Appearance")]
        public Styles Style { get; set; } = Styles.Rectangle;
        /// <summary>
        /// Read only by the RoundedCorners style; a value of 0 or less falls back to a plain
        /// rectangle.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Radius of the button corners"), Category("Appearance")]
        public int CornerRadius { get; set; } = 7;
        /// <summary>
        /// With System, OnPaint returns right after the base Button has painted, and GetGraphPath
        /// still gives a full rectangle so the Region covers the whole control.
        /// </summary>
        public enum Styles
        {
            System,
            Rectangle,
            Ellipse,
            RoundedCorners,
            RoundCaps,
            RoundLeftCap,
            RoundRightCap,
        };



        /// <summary>
        /// Alpha of the background fill in the normal state only; Color.FromArgb throws an
        /// ArgumentException for values outside 0 to 255.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Transparency of the button background color"), Category("Appearance")]
        public int Transparency { get; set; } = 255;


        /// <summary>
        /// Percentage used only by the Zoom image layout; 50 halves both sides of the image before
        /// it is centered.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Scale of the background image in %"), Category("Appearance")]
        [DefaultValue(100)]
        public float BackImageScale { get; set; } = 100;

        /// <summary>
        /// Added to the X and Y of TextRectangle in every layout case, so the text moves without
        /// changing its box size.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Offset for Text"), Category("Appearance")]
        [DefaultValue(typeof(Point), "")]
        public Point TextOffset { get; set; } = new Point(0,0); 

        /// <summary>
        /// Moves the origin of ImageRectangle and shrinks its width and height by the same amounts,
        /// so the image box stays inside the right and bottom borders.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always), Description("Offset for BackgroundImage"), Category("Appearance")]
        [DefaultValue(typeof(Point), "")]
        public Point ImageOffset { get; set; } = new Point(0, 0);
        





        #endregion



        #region Declaration


        /// <summary>
        /// Pixel size of Text in the current Font; it drives the layout of the image and text boxes
        /// and the AutoSizeFont ratio.
        /// </summary>
        private Size TextSize;


        // Graphic Paths
        private GraphicsPath controlPath;
        /// <summary>
        /// Outline inset by 1 pixel on every side; the border is stroked along this path, while
        /// controlPath covers the full client area and sets the Region.
        /// </summary>
        internal GraphicsPath borderPath;

        //Private brushes, pens
        private Brush backColorBrush = new SolidBrush(Color.GhostWhite);
        public Pen borderPen = new Pen(Color.Silver);
        public Pen borderPrePen = new Pen(Color.Red, 1);


        // Private text properties
        private StringFormat textStringFormat;

        // Private image properties
        private string paintMode;

        /// <summary>
        /// Box the background image is drawn into; Resize resets it to the whole control, and
        /// OnPaint recomputes it on every paint.
        /// </summary>
        private Rectangle ImageRectangle;
        /// <summary>
        /// Box that DrawString lays the text into, recomputed on each paint from the border width,
        /// TextOffset and TextImageRelation.
        /// </summary>
        private Rectangle TextRectangle;
        /// <summary>
        /// Built from TextAlign on each paint and used by every DrawString call in the painters.
        /// </summary>
        private StringFormat TextStringFormat;

        /// <summary>
        /// Font the painters draw with: a clone of Font, or a smaller font of the same family when
        /// AutoSizeFont shrinks it.
        /// </summary>
        private Font drawFont;
        /// <summary>
        /// Stays true until setTemplateProperties runs, which keeps the template copy to one time
        /// per instance.
        /// </summary>
        private bool initializing = true;

        #endregion



        #region Constructor


        /// <summary>
        /// Sets up custom painting and event wiring, and builds first paths from the size at
        /// construction; OnPaint rebuilds them later anyway.
        /// </summary>
        public FendaBex()
            : base()
        {
            //One of the dirty hacks.. This flag needs to be set in order for the picture to be painted = transparent to be displayed...
            // It is a protected member
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);



            
            // Double buffering together with AllPaintingInWmPaint avoids flicker from a separate
            // background erase before each paint.
            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // UserPaint makes OnPaint responsible for drawing the control, which is what the
            // custom styles rely on.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the style bits set above to the existing window handle.
            UpdateStyles();



            //In order to capture certain mouse events that occur, i am going to register more eventhandlers..
            //So in the constrcutor, I will add eventhandlers that call functions that help capture mouse events.
            MouseEnter += new EventHandler(mEnter);
            // Leaving the control resets paintMode to normal and repaints at once with Refresh.
            MouseLeave += new EventHandler(mLeave);
            // A BackColor change is routed to the same handler, so it also clears the hover state
            // and repaints.
            BackColorChanged += new EventHandler(mLeave);
            // Keeps the Region in step with the new size, because ResizeRedraw alone only repaints
            // the control.
            Resize += new EventHandler(resize);


            // Starts the image box as the whole control until the first paint lays it out.
            ImageRectangle = new Rectangle(0, 0, Width, Height);

            // Both paths need ClientRectangle, so at this point they follow the default size of a
            // new Button.
            controlPath = GetGraphPath(0, 0, 0, 0);
            borderPath = GetGraphPath(1, 1, 1, 1);

            //Hmm .. this is a little confusing but the region is being set to the whole path -- higher than the border path.
            Region = new Region(controlPath);




            // Zoom is the default layout, so background images are centered and scaled by
            // BackImageScale unless another layout is chosen.
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;



            //General painting properties
            paintMode = "normal";   //Change this when you mouse-over or click the control..
            borderPen.Alignment = PenAlignment.Center;     //This is important in making sure the RC is painted correctly otherwise there will be pixels extra.


            // Holds the constructor-time Font until OnPaint replaces it with a clone or a shrunk
            // copy.
            drawFont = Font;
            TextSize = TextRenderer.MeasureText(Text, drawFont);
        }





        #endregion



        #region Overrides

        /// <summary>
        /// Recomputes the shape, layout and font on every paint and then draws one state. Order
        /// matters: the template must be copied before the base paint and layout read its values,
        /// and the paths must exist before any painter fills them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            // Layout stays suspended while properties such as Region are reassigned here, and the
            // ResumeLayout calls below release it.
            SuspendLayout();





            // TemplateButton is copied only while initializing is true, so later edits to the
            // template do not reach this button.
            if (TemplateButton != null && initializing)
            {
                setTemplateProperties(TemplateButton);
            }


            // This makes sure that the onpaint functionality is still working...
            //I need to call this because after executing this function.. It will execute my paint code..
            base.OnPaint(e);

            // For System, the base Button's own drawing is the final look, and the custom path,
            // text and image code is skipped.
            if (Style == Styles.System)
            {
                ResumeLayout();
                return;
            }


            // Thin borders get antialiasing, while borders 2 pixels or wider are drawn with
            // HighSpeed.
            if (BorderWidth < 2) e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            else e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;



            // Rebuilt on every paint so that changes to Style or CornerRadius show up without a
            // resize.
            controlPath = GetGraphPath(0, 0, 0, 0);
            borderPath = GetGraphPath(1, 1, 1, 1);
            //Hmm .. this is a little confusing but the region is being set to the whole path -- higher than the border path.
            Region = new Region(controlPath);

            //This has to be done  here because the form loads after thew constructor has run

            TextStringFormat = GetStringFormat(TextAlign);

            // Empty text gets a 2 by 2 size, so the layout below still subtracts a small positive
            // height or width.
            if (Text != string.Empty) TextSize = TextRenderer.MeasureText(Text, Font);
            else TextSize = new Size(2, 2);


            // Only an image wider than 4 pixels takes part in the layout; a narrower one is
            // treated like no image, and the painters make the same check before drawing it.
            if ((BackgroundImage != null) && BackgroundImage.Width > 4)
            {

                switch (TextImageRelation)
                {
                    // Text and image share the inner area inside the border; only their offsets
                    // differ.
                    case TextImageRelation.Overlay:
                        TextRectangle = new Rectangle(TextOffset.X + BorderWidth, TextOffset.Y + BorderWidth, Width - 2 * BorderWidth, Height - 2 * BorderWidth);
                        ImageRectangle = new Rectangle(BorderWidth + ImageOffset.X, BorderWidth + ImageOffset.Y, Width - ImageOffset.X - 2 * BorderWidth, Height - ImageOffset.Y - 2 * BorderWidth);
                        break;
                    // Text is placed at the bottom and the image fills the rest. With Width 100,
                    // Height 60, BorderWidth 1, text height 15 and zero offsets: TextRectangle =
                    // (1, 44, 98, 15) and ImageRectangle = (1, 1, 98, 43).
                    case TextImageRelation.ImageAboveText:
                        TextRectangle = new Rectangle(TextOffset.X + BorderWidth, TextOffset.Y + Height - TextSize.Height - BorderWidth, Width - 2 * BorderWidth, TextSize.Height);
                        ImageRectangle = new Rectangle(ImageOffset.X + BorderWidth, ImageOffset.Y + BorderWidth, Width - ImageOffset.X - 2 * BorderWidth, Height - ImageOffset.Y - TextRectangle.Height - 2 * BorderWidth);
                        break;
                    // Text is placed at the top, and the image starts right under the text row.
                    case TextImageRelation.TextAboveImage:
                        TextRectangle = new Rectangle(TextOffset.X + BorderWidth, TextOffset.Y + BorderWidth, Width - 2 * BorderWidth, TextSize.Height);
                        ImageRectangle = new Rectangle(ImageOffset.X + BorderWidth, ImageOffset.Y + BorderWidth + TextRectangle.Height, Width - ImageOffset.X - 2 * BorderWidth, Height - ImageOffset.Y - TextRectangle.Height - BorderWidth);
                        break;
                    // Text is placed at the right edge. With Width 120, text width 40 and
                    // BorderWidth 1, the text starts at X 79 and the image box is 120 - 40 - 2 =
                    // 78 wide.
                    case TextImageRelation.ImageBeforeText:
                        TextRectangle = new Rectangle(TextOffset.X + Width - TextSize.Width - BorderWidth, TextOffset.Y + BorderWidth, TextSize.Width, Height - 2 * BorderWidth);
                        ImageRectangle = new Rectangle(ImageOffset.X + BorderWidth, ImageOffset.Y + BorderWidth, Width - ImageOffset.X - TextRectangle.Width - 2 * BorderWidth, Height - ImageOffset.Y - 2 * BorderWidth);
                        break;
                    // Text is placed at the left, and the image starts after the text width. Its Y
                    // is the border width only, so ImageOffset.Y shrinks the height but does not
                    // move it down.
                    case TextImageRelation.TextBeforeImage:
                        TextRectangle = new Rectangle(TextOffset.X + BorderWidth, TextOffset.Y + BorderWidth, TextSize.Width, Height - 2 * BorderWidth);
                        ImageRectangle = new Rectangle(TextRectangle.Width + ImageOffset.X + BorderWidth, BorderWidth, Width - ImageOffset.X - TextRectangle.Width - 2 * BorderWidth, Height - ImageOffset.Y - 2 * BorderWidth);
                        break;
                }

            }
            else
            {
                // Without a usable image, the text takes the whole inner area, and the image box
                // is a 2 by 2 dummy that the painters never draw into.
                TextRectangle = new Rectangle(TextOffset.X + BorderWidth, TextOffset.Y + BorderWidth, Width - 2 * BorderWidth, Height - 2 * BorderWidth);
                ImageRectangle = new Rectangle(0, 0, 2, 2);

            }


            // The font shrinks in proportion to the overflow. For example, a 10 pt font measuring
            // 160 px into an 80 px wide ImageRectangle (TextRectangle without an image) becomes
            // 10 * 80 / 160 = 5 pt. Text of 4 characters or fewer keeps its font.
            if (AutoSizeFont)
            {
                //create a possible drawing rectangle
                Size drawRectangle = ((BackgroundImage != null) && BackgroundImage.Width > 4)
                    ? new Size(ImageRectangle.Width, ImageRectangle.Height)
                    : new Size(TextRectangle.Width, TextRectangle.Height);

                // Measures against the box that holds the text, so the result can be compared with
                // its width.
                TextSize = TextRenderer.MeasureText(Text, Font, drawRectangle);
                // Shrinks only when the text is too wide, has more than 4 characters and the box
                // has a positive width; the last test keeps the ratio away from a division by
                // zero.
                if ((TextSize.Width > drawRectangle.Width) && (Text.Length > 4) && (drawRectangle.Width > 0))
                {
                    var newFontsize = this.Font.Size * (float)drawRectangle.Width;
                    newFontsize = newFontsize / TextSize.Width;
                    
                    // Only the family and size carry over; style such as bold is not copied into
                    // the shrunk font.
                    drawFont = new Font(Font.FontFamily, newFontsize);
                }
                else drawFont = (Font)Font.Clone();
            }
            else drawFont = (Font)Font.Clone();


            // Layout is resumed before drawing, so the painters run with layout active.
            ResumeLayout(true);

            // Reached only after mEnter set the mode and called Refresh.
            if (paintMode == "mouseOver")
            {
                paintMouseOver(controlPath, textStringFormat, e);
                // Because the mode resets here, any later repaint while the pointer is still
                // inside draws the normal or focused look instead.
                paintMode = "normal";   //This allows for the mousedown image to be shown just once when pressed..
                return;
            }

            // Focus is checked before the normal state, so a focused button never shows the plain
            // normal look.
            if (Enabled)
            {
                // The focused painter fills controlPath, and the border painters stroke
                // borderPath; they all read the shared fields set above, such as TextRectangle,
                // TextStringFormat and drawFont.
                if (Focused) paintFocussed(controlPath, textStringFormat, e);//has to do with the mouse events which does not work if the control does not have focus..
                else paintNormal(borderPath, textStringFormat, e);            //This was changed from the control.path because we need to paint it..
            }
            else paintDisabled(controlPath, textStringFormat, e);

            // Releases the layout again on the non-hover paths.
            ResumeLayout();

        }




        /// <summary>
        /// Draws the resting look from controlPath, borderPath, TextRectangle, TextStringFormat and
        /// drawFont, which OnPaint sets up before calling it.
        /// </summary>
        private void paintNormal(GraphicsPath p_path, StringFormat p_strFormat,PaintEventArgs ne)
        {
            // Transparency becomes the alpha of the back color. At 128 the fill is half
            // transparent over what Clear paints just before it.
            backColorBrush = new SolidBrush(Color.FromArgb(Transparency, BackColor));


            // Clearing with the opaque BackColor first gives the partly transparent fill a defined
            // color to blend with, instead of leftover pixels.
            ne.Graphics.Clear(BackColor);
            ne.Graphics.FillPath(backColorBrush, controlPath);


            if ((BackgroundImage != null) && BackgroundImage.Width > 4)  paintBackGroundImage(ne);

            if (BorderWidth > 0)
            {
                // A new pen is built on each paint so that BorderColor and BorderWidth edits take
                // effect at once.
                borderPen = new Pen(BorderColor, BorderWidth);
                // Inset keeps the whole stroke width inside borderPath, so wide borders are not
                // cut off by the Region.
                borderPen.Alignment = PenAlignment.Inset;
                if (BorderWidth < 2) ne.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                else ne.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

                ne.Graphics.DrawPath(borderPen, borderPath);
            }

            // Draws with the clipped or shrunk drawFont, laid out in TextRectangle by the format
            // built from TextAlign.
            ne.Graphics.DrawString(this.Text, drawFont, new SolidBrush(this.ForeColor), TextRectangle, TextStringFormat);

            ResumeLayout(true);


        }
        

        /// <summary>
        /// Draws the hover look with an opaque MouseOverBackColor and without clearing the
        /// background first.
        /// </summary>
        private void paintMouseOver(GraphicsPath p_path, StringFormat p_strFormat, PaintEventArgs ne)
        {
            backColorBrush = new SolidBrush(Color.FromArgb(255, MouseOverBackColor));
            ne.Graphics.FillPath(backColorBrush, controlPath);

            if ((BackgroundImage != null) && BackgroundImage.Width > 4)  paintBackGroundImage(ne);

         
            if (MouseOverBorderWidth > 0)
            {
                borderPen = new Pen(MouseOverBorderColor, MouseOverBorderWidth);
                // Unlike the other painters, this one centers the stroke on borderPath, so half of
                // it falls outside the path.
                borderPen.Alignment = PenAlignment.Center;
                // The smoothing choice follows BorderWidth, not MouseOverBorderWidth.
                if (BorderWidth < 2) ne.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                else ne.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

                ne.Graphics.DrawPath(borderPen, borderPath);
            }

            // Only this painter swaps the text color, to MouseOverForeColor.
            ne.Graphics.DrawString(this.Text, drawFont, new SolidBrush(MouseOverForeColor), TextRectangle, TextStringFormat);
        }

        /// <summary>
        /// Draws the look for a button that has keyboard focus, with FocussedBackColor and a
        /// half-transparent inset border.
        /// </summary>
        private void paintFocussed(GraphicsPath p_path, StringFormat p_strFormat, PaintEventArgs fe)
        {
            Brush focussedBrush = new SolidBrush(this.FocussedBackColor);
            fe.Graphics.FillPath(focussedBrush, controlPath);

            if ((BackgroundImage != null) && BackgroundImage.Width > 4)  paintBackGroundImage(fe);

            if (FocussedBorderWidth > 0)
            {
                // Alpha 128 lets the fill show through the focus border.
                borderPen = new Pen(Color.FromArgb(128, FocussedBorderColor), FocussedBorderWidth);
                borderPen.Alignment = PenAlignment.Inset;
                if (BorderWidth < 2) fe.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                else fe.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

                fe.Graphics.DrawPath(borderPen, borderPath);
            }
            fe.Graphics.DrawString(this.Text, drawFont, new SolidBrush(this.ForeColor), TextRectangle, TextStringFormat);
        }

        /// <summary>
        /// Draws a grey look: the surface is cleared and filled with Silver, the image is drawn and
        /// the text is grey, with no border.
        /// </summary>
        private void paintDisabled(GraphicsPath p_path, StringFormat p_strFormat, PaintEventArgs ne)
        {
            ne.Graphics.Clear(Color.Silver);
            backColorBrush = new SolidBrush(Color.Silver);
            ne.Graphics.FillPath(backColorBrush, controlPath);

            if ((BackgroundImage != null) && BackgroundImage.Width > 4)  paintBackGroundImage(ne);

            ne.Graphics.DrawString(this.Text, drawFont, new SolidBrush(Color.Gray), TextRectangle, TextStringFormat);


        }





        #endregion



        #region Helpers

        /// <summary>
        /// Builds the outline of the current Style inside the client rectangle shrunk by the given
        /// insets; (0,0,0,0) gives the full outline, and (1,1,1,1) gives the border outline.
        /// </summary>
        private GraphicsPath GetGraphPath(int p_insetLeft, int p_insetTop, int p_insetRight, int p_insetBottom)
        {
            GraphicsPath _path = new GraphicsPath();
            Rectangle _controlRectangle = new Rectangle(ClientRectangle.X + p_insetLeft, ClientRectangle.Y + p_insetTop,
                ClientRectangle.Width - p_insetLeft - p_insetRight, ClientRectangle.Height - p_insetTop - p_insetBottom);

            // Runs after the rectangle is built, so a zero height affects only later calls,
            // through the Height property.
            if (Height == 0) Height = 20;


            // Styles.System gets the plain rectangle, so its region still covers the control.
            switch (Style)
            {
                case Styles.System:
                case Styles.Rectangle:
                    _path.AddRectangle(_controlRectangle);
                    break;

                case Styles.RoundedCorners:
                    // CornerRadius is passed as is; the corner arcs are 2 * radius across.
                    if (CornerRadius > 0) _path = GetRoundedCornersPath(_controlRectangle, CornerRadius);
                    else _path.AddRectangle(_controlRectangle);
                    break;

                case Styles.RoundCaps:
                    _path = GetRoundCapsPath(_controlRectangle);
                    break;

                case Styles.Ellipse:
                    // The ellipse always fills the full client size and ignores the insets, so the
                    // border and fill outlines match for this style.
                    _path.AddEllipse(0, 0, ClientSize.Width, ClientSize.Height);
                    break;

                case Styles.RoundLeftCap:
                    _path = GetRoundLeftCapPath(_controlRectangle);
                    break;

                case Styles.RoundRightCap:
                    _path = GetRoundRightCapPath(_controlRectangle);
                    break;
            }
            return _path;
        }

        /// <summary>
        /// Draws BackgroundImage into ImageRectangle according to BackgroundImageLayout.
        /// </summary>
        private void paintBackGroundImage(PaintEventArgs be)
        {

            switch (BackgroundImageLayout)
            {
                case ImageLayout.None:
                    // None draws the image at its own size from the top-left corner of the box.
                    be.Graphics.DrawImageUnscaled(BackgroundImage, new Point(ImageRectangle.X, ImageRectangle.Y));
                    break;
                case ImageLayout.Center:
                    // Center keeps the image at its own size, with its middle on the middle of the
                    // box, using integer division.
                    var x = ImageRectangle.X + ImageRectangle.Width / 2 - BackgroundImage.Width / 2;
                    var y = ImageRectangle.Y + ImageRectangle.Height / 2 - BackgroundImage.Height / 2;
                    be.Graphics.DrawImage(BackgroundImage, new Point(x, y));
                    break;
                case ImageLayout.Zoom:
                    // Zoom draws a scaled copy, for example a 64 by 32 image at 50 percent becomes
                    // 32 by 16. In a box (1, 1, 98, 43) it lands at x = 1 + 49 - 16 = 34 and y = 1
                    // + 21 - 8 = 14.
                    Bitmap backimg = new Bitmap(BackgroundImage, new Size((int)(BackgroundImage.Width*(BackImageScale/100)), 
                        (int)(BackgroundImage.Height* (BackImageScale / 100))));

                    x = ImageRectangle.X + ImageRectangle.Width / 2 - backimg.Width / 2;
                    y = ImageRectangle.Y + ImageRectangle.Height / 2 - backimg.Height / 2;
                    Point p = new Point(x, y);
                    be.Graphics.DrawImage(backimg, p);
                    // The temporary scaled bitmap is disposed right after drawing, since a new one
                    // is made on each paint.
                    backimg.Dispose();
                    break;

                case ImageLayout.Stretch:
                    // Stretch fills the whole box and ignores the image's aspect ratio.
                    be.Graphics.DrawImage(BackgroundImage, ImageRectangle);
                    break;
                // Tile, like any other layout not listed, draws no image.
                case ImageLayout.Tile:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Resets the image box and the full outline to the new size and reapplies the Region,
        /// because the control is clipped to its previous outline until then.
        /// </summary>
        private void resize(object sender, EventArgs e)
        {
            ImageRectangle = new Rectangle(0, 0, Width, Height);
            controlPath = GetGraphPath(0, 0, 0, 0);
            Region = new Region(controlPath);
        }
        /// <summary>
        /// Marks the next paint as a hover paint and repaints at once; OnPaint clears the mark
        /// after that one paint.
        /// </summary>
        private void mEnter(object sender, EventArgs e)
        {
            paintMode = "mouseOver";
            Refresh();
        }
        private void mLeave(object sender, EventArgs e)
        {
            paintMode = "normal";
            Refresh();
        }

        /// <summary>
        /// Traces the rounded rectangle clockwise from the top-left corner: each corner is a
        /// quarter arc in a square 2 * radius wide, joined by straight edges, and CloseFigure joins
        /// the last edge back to the start.
        /// </summary>
        private GraphicsPath GetRoundedCornersPath(Rectangle Rect, int radius)
        {
            var p = new GraphicsPath();
            p.AddArc(Rect.X, Rect.Y, 2 * radius, 2 * radius, 180, 90);
            p.AddLine(Rect.X + radius, Rect.Y, Rect.Width - radius, Rect.Y);
            p.AddArc(Rect.X + Rect.Width - 2 * radius, Rect.Y, 2 * radius, 2 * radius, 270, 90);
            p.AddLine(Rect.X + Rect.Width, Rect.Y + radius, Rect.X + Rect.Width, Rect.Y + Rect.Height - radius);
            p.AddArc(Rect.X + Rect.Width - 2 * radius, Rect.Y + Rect.Height - 2 * radius, 2 * radius, 2 * radius, 0, 90);
            p.AddLine(Rect.X + Rect.Width - radius, Rect.Y + Rect.Height, Rect.X + radius, Rect.Y + Rect.Height);
            p.AddArc(Rect.X, Rect.Y + Rect.Height - 2 * radius, 2 * radius, 2 * radius, 90, 90);
            p.AddLine(Rect.X, Rect.Y + Rect.Height - radius, Rect.X, Rect.Y + radius);
            p.CloseFigure();
            return p;
        }

        /// <summary>
        /// Builds a stadium shape whose end caps are half circles with a radius of half the height.
        /// With Height 30 and Width 100, the arcs sit in the squares at x 0 and x 70, joined by
        /// straight top and bottom edges.
        /// </summary>
        private GraphicsPath GetRoundCapsPath(RectangleF p_rect)
        {
            float _radius = p_rect.Height / 2.0f;
            RectangleF _tempRect;
            GraphicsPath _path = new GraphicsPath();

            _tempRect = new RectangleF(p_rect.X, p_rect.Y, p_rect.Height, p_rect.Height);
            // Starting at 90 degrees and sweeping 180 traces the left half circle from the bottom,
            // through the left side, to the top.
            _path.AddArc(_tempRect, 90, 180);

            _path.AddLine(p_rect.X + _radius, p_rect.Y, p_rect.X + p_rect.Width - _radius, p_rect.Y);

            _tempRect = new RectangleF(p_rect.X + p_rect.Width - (_radius * 2), p_rect.Y, p_rect.Height, p_rect.Height);


            // Starting at 270 degrees and sweeping 180 traces the right half circle from the top,
            // through the right side, to the bottom.
            _path.AddArc(_tempRect, 270, 180);

            _path.AddLine(p_rect.X + p_rect.Width - _radius, p_rect.Y + p_rect.Height, p_rect.X + _radius, p_rect.Y + p_rect.Height);

            _path.CloseFigure();
            return _path;
        }

        /// <summary>
        /// Gives a half circle on the left only, like RoundCaps, with a square right edge traced
        /// down the full height.
        /// </summary>
        private GraphicsPath GetRoundLeftCapPath(RectangleF p_rect)
        {

            float _radius = p_rect.Height / 2.0f;
            RectangleF _tempRect;
            GraphicsPath _path = new GraphicsPath();

            _tempRect = new RectangleF(p_rect.X, p_rect.Y, p_rect.Height, p_rect.Height);
            _path.AddArc(_tempRect, 90, 180);

            _path.AddLine(p_rect.X + _radius, p_rect.Y, p_rect.X + p_rect.Width, p_rect.Y);
            _path.AddLine(p_rect.X + p_rect.Width, p_rect.Y, p_rect.X + p_rect.Width, p_rect.Y + p_rect.Height);
            _path.AddLine(p_rect.X + p_rect.Width, p_rect.Y + p_rect.Height, p_rect.X + _radius, p_rect.Y + p_rect.Height);

            _path.CloseFigure();
            return _path;
        }

        /// <summary>
        /// Gives a square left edge and a half circle on the right, traced from the bottom-left
        /// corner up, across the top, around the cap and back along the bottom.
        /// </summary>
        private GraphicsPath GetRoundRightCapPath(RectangleF p_rect)
        {
            float _radius = p_rect.Height / 2.0f;
            RectangleF _tempRect;
            GraphicsPath _path = new GraphicsPath();

            _tempRect = new RectangleF(p_rect.X + p_rect.Width - (2 * _radius), p_rect.Y, p_rect.Height, p_rect.Height);

            _path.AddLine(p_rect.X, p_rect.Y + p_rect.Height, p_rect.X, p_rect.Y);
            _path.AddLine(p_rect.X, p_rect.Y, p_rect.X + p_rect.Width - _radius, p_rect.Y);
            _path.AddArc(_tempRect, 270, 180);
            _path.AddLine(p_rect.X + p_rect.Width, p_rect.Y + p_rect.Height, p_rect.X, p_rect.Y + p_rect.Height);

            _path.CloseFigure();
            return _path;
        }

        /// <summary>
        /// Copies the border, hover, focus, shape, color, font and TextAlign settings. Text,
        /// images, offsets, AutoSizeFont and the horizontal and vertical alignment properties stay
        /// this button's own.
        /// </summary>
        private void setTemplateProperties(FendaBex p_template)
        {
            this.MouseOverBackColor = p_template.MouseOverBackColor;
            this.MouseOverForeColor = p_template.MouseOverForeColor;
            this.MouseOverBorderWidth = p_template.MouseOverBorderWidth;
            this.MouseOverBorderColor = p_template.MouseOverBorderColor;

            this.BorderWidth = p_template.BorderWidth;
            this.BorderColor = p_template.BorderColor;
            this.FocussedBackColor = p_template.FocussedBackColor;
            this.FocussedBorderWidth = p_template.FocussedBorderWidth;
            this.FocussedBorderColor = p_template.FocussedBorderColor;

            this.Style = p_template.Style;
            this.CornerRadius = p_template.CornerRadius;

            this.Transparency = p_template.Transparency;
            this.BackColor = p_template.BackColor;
            this.ForeColor = p_template.ForeColor;
            this.Font = p_template.Font;
            this.TextAlign = p_template.TextAlign;

            // Clearing the flag makes OnPaint skip the template on all later paints.
            initializing = false;
        }

        /// <summary>
        /// Maps the row of a ContentAlignment to LineAlignment and its column to Alignment: Top,
        /// Middle and Bottom become Near, Center and Far. A value not listed returns a new
        /// StringFormat with its default settings.
        /// </summary>
        private StringFormat GetStringFormat(System.Drawing.ContentAlignment p_contentAlignment)
        {
            StringFormat _format = new StringFormat();
            switch (p_contentAlignment)
            {

                case System.Drawing.ContentAlignment.TopRight:
                    _format.Alignment = StringAlignment.Far;
                    _format.LineAlignment = StringAlignment.Near;
                    return _format;
                case System.Drawing.ContentAlignment.TopLeft:
                    _format.Alignment = StringAlignment.Near;
                    _format.LineAlignment = StringAlignment.Near;
                    return _format;
                case System.Drawing.ContentAlignment.TopCenter:
                    _format.Alignment = StringAlignment.Center;
                    _format.LineAlignment = StringAlignment.Near;
                    return _format;
                case System.Drawing.ContentAlignment.MiddleRight:
                    _format.Alignment = StringAlignment.Far;
                    _format.LineAlignment = StringAlignment.Center;
                    return _format;
                case System.Drawing.ContentAlignment.MiddleLeft:
                    _format.Alignment = StringAlignment.Near;
                    _format.LineAlignment = StringAlignment.Center;
                    return _format;
                case System.Drawing.ContentAlignment.MiddleCenter:
                    _format.Alignment = StringAlignment.Center;
                    _format.LineAlignment = StringAlignment.Center;
                    return _format;
                case System.Drawing.ContentAlignment.BottomRight:
                    _format.Alignment = StringAlignment.Far;
                    _format.LineAlignment = StringAlignment.Far;
                    return _format;
                case System.Drawing.ContentAlignment.BottomLeft:
                    _format.Alignment = StringAlignment.Near;
                    _format.LineAlignment = StringAlignment.Far;
                    return _format;
                case System.Drawing.ContentAlignment.BottomCenter:
                    _format.Alignment = StringAlignment.Center;
                    _format.LineAlignment = StringAlignment.Far;
                    return _format;
            }
            return _format;
        }


        #endregion
    }
}
#pragma warning restore 1591
