// Stand-in for the Steema TeeChart charting library, a commercial renderer that no registry
// serves. It has only the types and members that DALLEMEXMainform uses. A series keeps its points
// in the order added and a TChart paints its series, scaled to its Bottom and Left axes; every
// other member exists only to be set and does nothing.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    public class ChartPen
    {
        public Color Color;
        public int Width = 1;
    }

    public class Gradient
    {
        public bool Visible;
        public Color StartColor;
    }

    public class ChartBrush
    {
        public Color Color;
        public Color ForegroundColor;
        public Gradient Gradient = new Gradient();
    }

    public class ChartFont
    {
        public ChartBrush Brush = new ChartBrush();
    }

    /// <summary>
    /// The settings of a header, legend, label, title, bevel or wall: set only.
    /// </summary>
    public class Shape
    {
        public bool Visible = true;
        public bool Transparent;
        public int Width;
        public ChartBrush Brush = new ChartBrush();
        public ChartPen Pen = new ChartPen();
        public ChartFont Font = new ChartFont();
    }

    public class Panel : Shape
    {
        public Shape Bevel = new Shape();
        public int BevelWidth;
        public double MarginBottom, MarginLeft, MarginRight, MarginTop;
    }

    public class Walls : Shape
    {
        public Shape Back = new Shape();
        public bool View3D;
    }

    public class Aspect
    {
        public bool View3D;
        public int Chart3DPercent;
        public int Perspective;
    }

    public class Axis
    {
        private readonly Control chart;
        private double minimum, maximum;
        /// <summary>
        /// Ignored by this stub, which always maps points with Minimum and Maximum as set; both are
        /// 0 until set, and then every point lands at the top-left corner. TeeChart by default
        /// scales an automatic axis to fit the series' values.
        /// </summary>
        public bool Automatic, AutomaticMaximum, AutomaticMinimum;
        public ChartPen AxisPen = new ChartPen();
        public Shape Labels = new Shape();
        public Shape Title = new Shape();

        public Axis(Control chart)
        {
            this.chart = chart;
        }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; chart.Invalidate(); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; chart.Invalidate(); }
        }
    }

    public class Axes
    {
        public bool Automatic;
        public Axis Bottom, Left, Right, Top, Depth, DepthTop;

        public Axes(Control chart)
        {
            Bottom = new Axis(chart);
            Left = new Axis(chart);
            Right = new Axis(chart);
            Top = new Axis(chart);
            Depth = new Axis(chart);
            DepthTop = new Axis(chart);
        }
    }

    public class SeriesCollection : List<Series>
    {
        private readonly TChart chart;

        public SeriesCollection(TChart chart)
        {
            this.chart = chart;
        }

        public new void Add(Series series)
        {
            base.Add(series);
            series.Chart = chart;
            chart.Invalidate();
        }
    }

    public class TChart : Control
    {
        public Aspect Aspect = new Aspect();
        public Axes Axes;
        public Shape Header = new Shape();
        public Shape Legend = new Shape();
        public Panel Panel = new Panel();
        public Walls Walls = new Walls();
        public SeriesCollection Series;

        public TChart()
        {
            Axes = new Axes(this);
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
        }

        private PointF ToScreen(double x, double y)
        {
            double width = Axes.Bottom.Maximum - Axes.Bottom.Minimum;
            double height = Axes.Left.Maximum - Axes.Left.Minimum;
            float px = (width == 0) ? 0 : (float)((x - Axes.Bottom.Minimum) / width * (ClientSize.Width - 1));
            float py = (height == 0) ? 0 : (float)((ClientSize.Height - 1) - (y - Axes.Left.Minimum) / height * (ClientSize.Height - 1));
            // GDI+ does not draw far outside the control; clamp to a margin around it.
            return new PointF(Clamp(px, ClientSize.Width), Clamp(py, ClientSize.Height));
        }

        private static float Clamp(float value, int size)
        {
            return value < -size ? -size : (value > 2 * size ? 2 * size : value);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Pen axisPen = new Pen(Axes.Left.AxisPen.Color.IsEmpty ? Color.White : Axes.Left.AxisPen.Color))
            {
                g.DrawLine(axisPen, 0, 0, 0, ClientSize.Height - 1);
                g.DrawLine(axisPen, 0, ClientSize.Height - 1, ClientSize.Width - 1, ClientSize.Height - 1);
            }
            foreach (Series series in Series)
            {
                series.Draw(g, ToScreen);
            }
        }
    }
}

namespace Steema.TeeChart.Styles
{
    public enum TreatNullsStyle { DoNotPaint, Ignore }

    public enum PointerSizeUnits { Pixels }

    public enum PointerStyles { Cross }

    [System.Flags]
    public enum RecalcOptions { OnDelete = 1, OnModify = 2, OnInsert = 4, OnValueChange = 8 }

    public enum ValueListOrder { None, Ascending }

    public class ValueList
    {
        public readonly List<double> Value = new List<double>();
        public string DataMember;
        /// <summary>
        /// Ignored here: points stay in the order added, whereas TeeChart keeps an Ascending list
        /// sorted as points are added.
        /// </summary>
        public ValueListOrder Order;

        public double this[int index]
        {
            get { return Value[index]; }
        }

        public int Count
        {
            get { return Value.Count; }
        }

        public double Maximum
        {
            get { return Value.Count > 0 ? Value.Max() : 0; }
        }
    }

    public class Pointer
    {
        public ChartBrush Brush = new ChartBrush();
        public bool Dark3D, Draw3D, InflateMargins, Visible;
        public int HorizSize, VertSize;
        public double SizeDouble;
        public PointerSizeUnits SizeUnits;
        public PointerStyles Style;
    }

    /// <summary>
    /// One point of a series, as its indexer hands it out: setting Y or Color changes the series.
    /// </summary>
    public class SeriesPoint
    {
        private readonly Series series;
        private readonly int index;

        public SeriesPoint(Series series, int index)
        {
            this.series = series;
            this.index = index;
        }

        public double Y
        {
            get { return series.YValues.Value[index]; }
            set { series.YValues.Value[index] = value; series.Changed(); }
        }

        public Color Color
        {
            get { return series.Colors[index]; }
            set { series.Colors[index] = value; series.Changed(); }
        }
    }

    public abstract class Series
    {
        internal Control Chart;
        internal readonly List<Color> Colors = new List<Color>();
        public Color Color;
        public bool ColorEach;
        public ChartPen LinePen = new ChartPen();
        public ChartBrush Brush = new ChartBrush();
        public Pointer Pointer = new Pointer();
        public object OriginalCursor;
        public RecalcOptions RecalcOptions;
        public string Title;
        public TreatNullsStyle TreatNulls;
        public ValueList XValues = new ValueList();
        public ValueList YValues = new ValueList();

        public int Count
        {
            get { return YValues.Count; }
        }

        public SeriesPoint this[int index]
        {
            get { return new SeriesPoint(this, index); }
        }

        /// <summary>
        /// Adds a point whose x is its index.
        /// </summary>
        public void Add(double y)
        {
            Add(Count, y);
        }

        /// <summary>
        /// Returns nothing in this stub, while TeeChart's Add returns the new point's index.
        /// </summary>
        public void Add(double x, double y)
        {
            XValues.Value.Add(x);
            YValues.Value.Add(y);
            Colors.Add(Color.Empty);
            Changed();
        }

        public void Clear()
        {
            XValues.Value.Clear();
            YValues.Value.Clear();
            Colors.Clear();
            Changed();
        }

        internal void Changed()
        {
            if (Chart != null)
            {
                Chart.Invalidate();
            }
        }

        internal abstract void Draw(Graphics g, System.Func<double, double, PointF> toScreen);
    }

    /// <summary>
    /// Joins its points with lines in LinePen's colour and width; a point whose colour is
    /// Transparent leaves out the segment that reaches it.
    /// </summary>
    public class FastLine : Series
    {
        internal override void Draw(Graphics g, System.Func<double, double, PointF> toScreen)
        {
            using (Pen pen = new Pen(LinePen.Color.IsEmpty ? Color : LinePen.Color, LinePen.Width))
            {
                for (int i = 1; i < Count; i++)
                {
                    if (Colors[i] == Color.Transparent || Colors[i - 1] == Color.Transparent)
                    {
                        continue;
                    }
                    g.DrawLine(pen, toScreen(XValues.Value[i - 1], YValues.Value[i - 1]), toScreen(XValues.Value[i], YValues.Value[i]));
                }
            }
        }
    }

    /// <summary>
    /// Draws exactly like FastLine in this stub, ignoring Pointer; TeeChart's Line can also mark
    /// each point with its pointer.
    /// </summary>
    public class Line : FastLine
    {
    }

    /// <summary>
    /// Draws each point as a small cross in the series' colour.
    /// </summary>
    public class Points : Series
    {
        /// <summary>
        /// Pointer's style, size and visibility are ignored: every point is a fixed cross 8 pixels
        /// across, while TeeChart draws the pointer as Pointer sets it.
        /// </summary>
        internal override void Draw(Graphics g, System.Func<double, double, PointF> toScreen)
        {
            using (Pen pen = new Pen(Color, 2))
            {
                for (int i = 0; i < Count; i++)
                {
                    PointF p = toScreen(XValues.Value[i], YValues.Value[i]);
                    g.DrawLine(pen, p.X - 4, p.Y - 4, p.X + 4, p.Y + 4);
                    g.DrawLine(pen, p.X - 4, p.Y + 4, p.X + 4, p.Y - 4);
                }
            }
        }
    }
}
