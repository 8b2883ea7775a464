/*
 * Draws a text box whose background can be split into colored bands, one per character, behind
 * text centered by its measured width. Setting UserPaint in the constructor routes drawing through
 * the two paint overrides. OnPaintBackground fills the back color and, when the box is
 * center-aligned and DigitColor is on, lays a band under each character. OnPaint then draws the
 * text over it at a fixed top offset of 2 pixels. RtoL decides both which end of the text takes
 * the first of the 8 band colors and whether OnPaint draws the text as stored or reversed.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CalroDor
{
    public class CustomControlTbRainbow : TextBox
    {
        private bool digitColor = true;
        private bool rtoL = true;

        public CustomControlTbRainbow()
        {
            InitializeComponent();
            // Without UserPaint the control would draw its own text and the overrides below would
            // not govern what is shown.
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        [Description("Enable individual color for each digit."), Category("Color")]
        public bool DigitColor
        {
            get { return digitColor; }
            // Invalidate forces a repaint so the new band setting shows at once.
            set { digitColor = value; this.Invalidate(); }
        }
        [Description("Set bit or byte order."), Category("Order")]
        public bool RtoL
        {
            get { return rtoL; }
            // Repaints because both the band color order and the drawn text direction depend on
            // this flag.
            set { rtoL = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            SizeF txtSize = pe.Graphics.MeasureString(this.Text, this.Font);
            float xTextStartPosition = 0;
            // Text wider than the control starts at x = 0 instead of a negative offset.
            if (this.Width >= txtSize.Width)
                xTextStartPosition = (this.Width - txtSize.Width) / 2;  // align center

            SolidBrush textBrush = new SolidBrush(this.ForeColor);
            // When true, the text is drawn as stored; when false, its characters are drawn in
            // reverse order.
            if (rtoL)
                pe.Graphics.DrawString(this.Text, this.Font, textBrush, new PointF(xTextStartPosition, 2));
            else
            {
                string txtReversed = revtext(this.Text);
                pe.Graphics.DrawString(txtReversed,
                    this.Font, textBrush,
                    new PointF(xTextStartPosition, 2));
            }
            textBrush.Dispose();
        }

        /// <summary>
        /// Builds the reversed string by prepending each character, so "abc" becomes "a", "ba",
        /// then "cba".
        /// </summary>
        private string revtext(string text)
        {
            if (text.Length == 0) return string.Empty;
            string retVal = "";
            foreach (var character in text)
            {
                retVal = character + retVal;
            }
            return retVal;
        }


        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            SolidBrush backBrush = new SolidBrush(this.BackColor);
            e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
            backBrush.Dispose();

            // Bands are drawn only for center alignment, since their start is computed from the
            // same centered offset the text uses.
            if ( (TextAlign==HorizontalAlignment.Center)  && digitColor)
            {
                SizeF txtSize = e.Graphics.MeasureString(this.Text, this.Font);
                float xTextStartPosition = 0;
                // The +1 shifts the bands one pixel right of the text start computed in OnPaint.
                if (this.Width >= txtSize.Width)
                    xTextStartPosition = (this.Width - txtSize.Width) / 2+1;  // start a bit further

                if (this.Text.Length > 0)
                {
                    int lastIndex = this.Text.Length - 1;
                    for (int pos = 0; pos < this.Text.Length; pos++)
                    {
                        string digit = this.Text[pos].ToString();
                        SizeF digitSize = e.Graphics.MeasureString(digit, this.Font);
                        SolidBrush bandBrush;
                        // With RtoL the color index counts from the last character: for length 10,
                        // pos 0 gets (9 - 0) % 8 = 1 and the last character gets 0; otherwise the
                        // first character gets 0. Indexes wrap every 8 characters.
                        if (rtoL)
                            bandBrush = new SolidBrush(digitcolors.digcol[(lastIndex-pos) % 8]);
                        else
                            bandBrush = new SolidBrush(digitcolors.digcol[pos % 8]);
                        
                        // Each band covers the full client height and 0.61 of the character's
                        // measured width; the next band starts where this one ends.
                        e.Graphics.FillRectangle(bandBrush,
                            new RectangleF(xTextStartPosition, 0, digitSize.Width *0.61f, this.ClientRectangle.Height));

                        bandBrush.Dispose();

                        xTextStartPosition += digitSize.Width *0.61f;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components exists only after InitializeComponent, so the null check covers disposal
            // before construction completes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
