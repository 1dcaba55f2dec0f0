// Stand-in for System.Windows.Forms.AGauge (no registry serves it): the properties the console's
// designer and ServoMotionControl set. Draws its base arc, its ranges, the scale and a needle at Value.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms
{
    public enum AGaugeNeedleColor { Gray, Red, Green, Blue, Yellow, Violet, Magenta }

    public enum NeedleType { Advance, Simple }

    public class AGaugeRange
    {
        public string Name { get; set; }
        public Color Color { get; set; }
        public float StartValue { get; set; }
        public float EndValue { get; set; }
        public int InnerRadius { get; set; }
        public int OuterRadius { get; set; }
        public bool InRange { get; set; }
    }

    public class AGauge : Control
    {
        float _value;

        public AGauge()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
        }

        public Collection<AGaugeRange> GaugeRanges { get; } = new Collection<AGaugeRange>();
        public float Value { get { return _value; } set { _value = Math.Max(MinValue, Math.Min(MaxValue, value)); Invalidate(); } }
        public float MinValue { get; set; }
        public float MaxValue { get; set; } = 100;
        public Point Center { get; set; } = new Point(100, 100);
        public Color BaseArcColor { get; set; } = Color.Gray;
        public int BaseArcRadius { get; set; } = 80;
        public int BaseArcStart { get; set; } = 135;
        public int BaseArcSweep { get; set; } = 270;
        public int BaseArcWidth { get; set; } = 2;
        public AGaugeNeedleColor NeedleColor1 { get; set; }
        public Color NeedleColor2 { get; set; }
        public int NeedleRadius { get; set; } = 80;
        public NeedleType NeedleType { get; set; }
        public int NeedleWidth { get; set; } = 2;
        public Color ScaleLinesInterColor { get; set; }
        public int ScaleLinesInterInnerRadius { get; set; }
        public int ScaleLinesInterOuterRadius { get; set; }
        public int ScaleLinesInterWidth { get; set; }
        public Color ScaleLinesMajorColor { get; set; } = Color.Black;
        public int ScaleLinesMajorInnerRadius { get; set; }
        public int ScaleLinesMajorOuterRadius { get; set; }
        public float ScaleLinesMajorStepValue { get; set; } = 10;
        public int ScaleLinesMajorWidth { get; set; } = 1;
        public Color ScaleLinesMinorColor { get; set; } = Color.Gray;
        public int ScaleLinesMinorInnerRadius { get; set; }
        public int ScaleLinesMinorOuterRadius { get; set; }
        public int ScaleLinesMinorTicks { get; set; }
        public int ScaleLinesMinorWidth { get; set; } = 1;
        public Color ScaleNumbersColor { get; set; } = Color.Black;
        public string ScaleNumbersFormat { get; set; }
        public int ScaleNumbersRadius { get; set; }
        public int ScaleNumbersRotation { get; set; }
        public int ScaleNumbersStartScaleLine { get; set; }
        public int ScaleNumbersStepScaleLines { get; set; } = 1;

        float Angle(float value) => BaseArcStart + (value - MinValue) / Math.Max(0.001f, MaxValue - MinValue) * BaseArcSweep;

        PointF At(float angle, float radius)
        {
            double rad = angle * Math.PI / 180;
            return new PointF(Center.X + (float)(radius * Math.Cos(rad)), Center.Y + (float)(radius * Math.Sin(rad)));
        }

        static Rectangle Square(Point center, int radius) => new Rectangle(center.X - radius, center.Y - radius, 2 * radius, 2 * radius);

        /// <summary>
        /// Range InnerRadius, the minor and intermediate scale lines, ScaleNumbersRotation,
        /// NeedleType and NeedleColor2 are stored in this stub but never drawn. Ranges fill as
        /// whole pie slices and the needle is one line, unlike the library's AGauge, which draws
        /// ranges as rings and minor ticks and shapes the needle by NeedleType.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var range in GaugeRanges)
            {
                if (range.OuterRadius <= 0) continue;
                float start = Angle(range.StartValue);
                using (var brush = new SolidBrush(range.Color))
                    g.FillPie(brush, Square(Center, range.OuterRadius), start, Angle(range.EndValue) - start);
            }
            if (BaseArcRadius > 0)
                using (var pen = new Pen(BaseArcColor, BaseArcWidth))
                    g.DrawArc(pen, Square(Center, BaseArcRadius), BaseArcStart, BaseArcSweep);
            if (ScaleLinesMajorStepValue > 0)
            {
                using (var pen = new Pen(ScaleLinesMajorColor, ScaleLinesMajorWidth))
                using (var brush = new SolidBrush(Enabled ? ScaleNumbersColor : SystemColors.GrayText))
                {
                    int line = 0;
                    for (float v = MinValue; v <= MaxValue + 0.001f; v += ScaleLinesMajorStepValue, line++)
                    {
                        float a = Angle(v);
                        g.DrawLine(pen, At(a, ScaleLinesMajorInnerRadius), At(a, ScaleLinesMajorOuterRadius));
                        if (line >= ScaleNumbersStartScaleLine && (line - ScaleNumbersStartScaleLine) % Math.Max(1, ScaleNumbersStepScaleLines) == 0)
                        {
                            string text = v.ToString(ScaleNumbersFormat);
                            var size = g.MeasureString(text, Font);
                            var p = At(a, ScaleNumbersRadius);
                            g.DrawString(text, Font, brush, p.X - size.Width / 2, p.Y - size.Height / 2);
                        }
                    }
                }
            }
            Color needle = Color.FromName(NeedleColor1.ToString());
            using (var pen = new Pen(Enabled ? needle : SystemColors.GrayText, NeedleWidth))
                g.DrawLine(pen, Center, At(Angle(Value), NeedleRadius));
        }
    }
}
