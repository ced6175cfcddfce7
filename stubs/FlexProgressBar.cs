// Stand-in for the outside FlexProgressBar control, which no registry serves: a plain control
// that paints a gradient background, a bar of Value percent, a border and the status text.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BitFlex.Windows.Forms
{
    public class FlexProgressBar : Control
    {
        private int _value;
        private string _statusText = "";

        public FlexProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color BackColorOne { get; set; }
        public Color BackColorTwo { get; set; }
        public Color BarColorOne { get; set; }
        public Color BarColorTwo { get; set; }
        public Color BorderColor { get; set; }
        public bool EnableStatusText { get; set; }
        public Color StatusTextColor { get; set; }

        /// <summary>
        /// The percentage shown, from 0 to 100.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set { _value = value; Invalidate(); }
        }

        public string StatusText
        {
            get { return _statusText; }
            set { _statusText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle all = ClientRectangle;
            if (all.Width <= 0 || all.Height <= 0)
                return;

            using (Brush back = new LinearGradientBrush(all, BackColorOne, BackColorTwo, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(back, all);

            Rectangle bar = new Rectangle(0, 0, all.Width * _value / 100, all.Height);
            if (bar.Width > 0)
                using (Brush fill = new LinearGradientBrush(bar, BarColorOne, BarColorTwo, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(fill, bar);

            using (Pen border = new Pen(BorderColor))
                e.Graphics.DrawRectangle(border, 0, 0, all.Width - 1, all.Height - 1);

            if (EnableStatusText)
                TextRenderer.DrawText(e.Graphics, _statusText, Font, all, StatusTextColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
