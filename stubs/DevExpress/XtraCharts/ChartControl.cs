// Stand-in for DevExpress WinForms (not served by any registry): a chart (WinForms Control) that draws the bars of its first series, each in its point's colour, with the arguments below.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public class ChartControl : Control, ISupportInitialize
    {
        public ChartControl()
        {
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public SeriesCollection Series { get; }
        public Diagram Diagram { get; set; }
        public Legend Legend { get; } = new Legend();
        public int PaletteBaseColorNumber { get; set; }

        public Series[] SeriesSerializable
        {
            get { return Series.ToArray(); }
            set { Series.Clear(); Series.AddRange(value); }
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>
        /// Unlike the DevExpress chart, which draws every series by its view type with axes and a
        /// legend, this stub paints only the first series as bars, each scaled to the largest first
        /// value (taken as 1 when none is above 0), with negative values drawn as zero.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Series.Count == 0 || Series[0].Points.Count == 0) return;
            SeriesPointCollection LPoints = Series[0].Points;
            double LMax = 0;
            foreach (SeriesPoint P in LPoints) if (P.Values.Length > 0) LMax = Math.Max(LMax, P.Values[0]);
            if (LMax <= 0) LMax = 1;
            const int C_Bottom = 20;
            float LWidth = (float)ClientSize.Width / LPoints.Count;
            float LHeight = ClientSize.Height - C_Bottom - 4;
            for (int i = 0; i < LPoints.Count; i++)
            {
                SeriesPoint P = LPoints[i];
                double V = P.Values.Length > 0 ? Math.Max(0, P.Values[0]) : 0;
                float H = (float)(V / LMax * LHeight);
                using (Brush B = new SolidBrush(P.Color.IsEmpty ? Color.SteelBlue : P.Color))
                    e.Graphics.FillRectangle(B, i * LWidth + LWidth * 0.15f, ClientSize.Height - C_Bottom - H, LWidth * 0.7f, H);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(P.Argument), Font,
                    new Rectangle((int)(i * LWidth), ClientSize.Height - C_Bottom, (int)LWidth, C_Bottom), ForeColor);
            }
        }
    }
}
