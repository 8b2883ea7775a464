/*
 * Draws a TextBox's content itself instead of leaving it to the native control: UserPaint is
 * switched on in the constructor, so OnPaintBackground and OnPaint run on each repaint. The
 * background pass fills the control with BackColor and, when the text is centre-aligned and
 * DigitColor is set, lays a coloured band behind each character, cycling through eight entries of
 * digitcolors.digcol. The foreground pass then draws the text centred, reversed when RtoL is
 * false. Both passes centre from the measured text width, and both properties call Invalidate so a
 * change repaints at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalroDor
{
    public class CustomControlTbRainbow : TextBox
    {
        private bool digitColor = true;
        private bool rtoL = true;


        public CustomControlTbRainbow()
        {
            InitializeComponent();
            // With UserPaint set, painting goes through the OnPaint and OnPaintBackground
            // overrides below rather than native drawing, which is what lets the bands and
            // reversed text show.
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        [Category("Color")]
        [Description("Enable individual color for each digit.")]
        public bool DigitColor
        {
            get { return digitColor; }
            set
            {
                digitColor = value;
                Invalidate();
            }
        }

        [Category("Order")]
        [Description("Set bit or byte order.")]
        public bool RtoL
        {
            get { return rtoL; }
            set
            {
                rtoL = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            SizeF txtSize = pe.Graphics.MeasureString(Text, Font);
            float xTextStartPosition = 0;
            // Centres the text: a 100-pixel control with 60-pixel text starts at 20, while text
            // wider than the control starts at 0 rather than at a negative offset.
            if (Width >= txtSize.Width)
                xTextStartPosition = (Width - txtSize.Width) / 2;

            SolidBrush textBrush = new SolidBrush(ForeColor);
            if (rtoL)
                pe.Graphics.DrawString(Text, Font,
                    textBrush, new PointF(xTextStartPosition, 2));
            else
            {
                // With RtoL false the characters are drawn in reverse, so the final character sits
                // leftmost, over the band coloured with index 0.
                String txtReversed = revtext(Text);
                pe.Graphics.DrawString(txtReversed, Font,
                    textBrush, new PointF(xTextStartPosition, 2));
            }
            textBrush.Dispose();
        }

        private String revtext(String text)
        {
            if (text.Length == 0) return String.Empty;
            else
            {
                String rtext = "";
                // Prepends each character to the result, so "abc" becomes "cba".
                foreach (char c in text)
                    rtext = c + rtext;
                return rtext;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Pixel;

            SolidBrush backBrush = new SolidBrush(BackColor);
            e.Graphics.FillRectangle(backBrush, ClientRectangle);
            backBrush.Dispose();

            if (TextAlign == HorizontalAlignment.Center && digitColor)
            {
                SizeF txtSize = e.Graphics.MeasureString(Text, Font);
                float xTextStartPosition = 0;
                if (Width >= txtSize.Width)
                    xTextStartPosition = (Width - txtSize.Width) / 2 + 1;

                if (Text.Length > 0)
                {
                    // lastIndex lets right-to-left order colour from the last character, so the
                    // rightmost digit always gets colour 0 however long the text is.
                    int lastIndex = Text.Length - 1;
                    // Example with "1010": right-to-left gives colour indexes 3, 2, 1, 0; with ten
                    // characters the first gets 9 % 8 = 1, the colours wrapping every eight.
                    for (int pos = 0; pos < Text.Length; pos++)
                    {
                        String digit = Text[pos].ToString();
                        SizeF digitSize = e.Graphics.MeasureString(digit, Font);
                        SolidBrush bandBrush;
                        if (rtoL)
                            bandBrush = new SolidBrush(digitcolors.digcol[(lastIndex - pos) % 8]);
                        else
                            bandBrush = new SolidBrush(digitcolors.digcol[pos % 8]);
                        // Each band takes 0.61 of its character's measured width and the start
                        // advances by the same amount, so consecutive bands touch without gaps.
                        e.Graphics.FillRectangle(bandBrush,
                            new RectangleF(xTextStartPosition, 0, digitSize.Width * 0.61f, ClientRectangle.Height));
                        bandBrush.Dispose();
                        xTextStartPosition += digitSize.Width * 0.61f;
                    }
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the container created in InitializeComponent before the base TextBox disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
