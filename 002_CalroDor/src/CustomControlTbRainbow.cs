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
            // User paint is needed for the OnPaint and OnPaintBackground overrides to take effect
            // on a TextBox.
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

            SizeF sf = pe.Graphics.MeasureString(Text, Font);
            float xs = 0;
            // Text wider than the control starts at the left edge instead of a negative offset.
            if (Width >= sf.Width)
                xs = (Width - sf.Width) / 2;

            // Order true draws the text as typed; false draws it reversed character by character.
            SolidBrush sb = new SolidBrush(ForeColor);
            if (rtoL)
                pe.Graphics.DrawString(Text, Font,
                    sb, new PointF(xs, 2));
            else
            {
                String TextRev = revtext(Text);
                pe.Graphics.DrawString(TextRev, Font,
                    sb, new PointF(xs, 2));
            }
            sb.Dispose();
        }

        private String revtext(String text)
        {
            // Each character is prepended, so "123" becomes "321".
            if (text.Length == 0) return String.Empty;
            else
            {
                String rtext = "";
                foreach (char c in text)
                    rtext = c + rtext;
                return rtext;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Pixel;

            SolidBrush sb = new SolidBrush(BackColor);
            e.Graphics.FillRectangle(sb, ClientRectangle);
            sb.Dispose();

            // Colour bands are painted only for centred text, since their start offset assumes
            // centring.
            if (TextAlign == HorizontalAlignment.Center && digitColor)
            {
                SizeF sf = e.Graphics.MeasureString(Text, Font);
                float xs = 0;
                if (Width >= sf.Width)
                    xs = (Width - sf.Width) / 2 + 1;

                if (Text.Length > 0)
                {
                    // J lets right-to-left order colour from the last character, so the rightmost
                    // digit always gets colour 0 however long the text is.
                    int J = Text.Length - 1;
                    for (int I = 0; I < Text.Length; I++)
                    {
                        String txtsize = "";
                        txtsize += Text[I];
                        SizeF sf2 = e.Graphics.MeasureString(txtsize, Font);
                        SolidBrush brush;
                        if (rtoL)
                            brush = new SolidBrush(digitcolors.digcol[(J - I) % 8]);
                        else
                            brush = new SolidBrush(digitcolors.digcol[I % 8]);
                        e.Graphics.FillRectangle(brush,
                            new RectangleF(xs, 0, sf2.Width * 0.61f, ClientRectangle.Height));
                        brush.Dispose();
                        xs += sf2.Width * 0.61f;
                    }
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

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
