// STAND-IN, not the real chart: Mono's System.Windows.Forms.DataVisualization throws NotImplementedException,
// and no package serves the chart for net48. This plain replacement holds only the members frmViewData calls:
// chart areas with an X and Y axis range, and series of points, each drawn as plain lines in its colour.
// On Windows the program references the framework's own System.Windows.Forms.DataVisualization instead.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }

    public enum ChartValueType { Auto, Double, DateTime }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new double[] { yValue } });
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        /// <summary>
        /// With Line as the enum's only member, a series defaults to a line here; the real Series
        /// defaults to Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        /// <summary>
        /// An unset colour stays black here, whereas the real chart gives such a series the next
        /// colour of its palette.
        /// </summary>
        public Color Color { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class ChartAreaCollection : List<ChartArea>
    {
    }

    public class SeriesCollection : List<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            Add(series);
            return series;
        }
    }

    public class Chart : Control
    {
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<DataPoint> all = Series.SelectMany(s => s.Points).ToList();
            if (ChartAreas.Count == 0 || all.Count == 0)
            {
                return;
            }

            // Every series is drawn into the first area on one shared range, with only Y's ends
            // labelled; the real chart uses each series' own area and labels both axes.
            Axis x = ChartAreas[0].AxisX, y = ChartAreas[0].AxisY;
            double xMin = double.IsNaN(x.Minimum) ? all.Min(p => p.XValue) : x.Minimum;
            double xMax = double.IsNaN(x.Maximum) ? all.Max(p => p.XValue) : x.Maximum;
            double yMin = double.IsNaN(y.Minimum) ? all.Min(p => p.YValues[0]) : y.Minimum;
            double yMax = double.IsNaN(y.Maximum) ? all.Max(p => p.YValues[0]) : y.Maximum;
            if (xMax <= xMin) { xMax = xMin + 1; }
            if (yMax <= yMin) { yMax = yMin + 1; }

            Rectangle plot = new Rectangle(50, 10, Math.Max(1, Width - 60), Math.Max(1, Height - 40));
            Graphics g = e.Graphics;
            g.DrawRectangle(Pens.Gray, plot);
            g.DrawString(yMax.ToString("0.0"), Font, Brushes.Black, 2, plot.Top);
            g.DrawString(yMin.ToString("0.0"), Font, Brushes.Black, 2, plot.Bottom - Font.Height);

            float legendX = plot.Left;
            foreach (Series series in Series)
            {
                using (Pen pen = new Pen(series.Color, series.BorderWidth))
                using (Brush brush = new SolidBrush(series.Color))
                {
                    PointF[] line = series.Points
                        .Select(p => new PointF((float)(plot.Left + (p.XValue - xMin) / (xMax - xMin) * plot.Width),
                                                (float)(plot.Bottom - (p.YValues[0] - yMin) / (yMax - yMin) * plot.Height)))
                        .ToArray();
                    if (line.Length > 1)
                    {
                        g.DrawLines(pen, line);
                    }
                    g.DrawString(series.Name, Font, brush, legendX, plot.Bottom + 5);
                    legendX += g.MeasureString(series.Name, Font).Width + 20;
                }
            }
        }
    }
}
