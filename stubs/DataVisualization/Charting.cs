// Stand-in for the charting control (System.Windows.Forms.DataVisualization.Charting), which under
// Mono only throws NotImplementedException. It holds what the program sets, draws nothing beyond
// its background, and has only the members that the program calls.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control
    {
        public NamedCollection<Series> Series { get; } = new NamedCollection<Series>();
        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>();
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>();
        public NamedCollection<Title> Titles { get; } = new NamedCollection<Title>();
    }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Elements indexed by position and by name; a name may stand only once in the collection.
    /// </summary>
    public class NamedCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (item.Name == name)
                        return item;
                throw new ArgumentException("No chart element named '" + name + "'.");
            }
        }

        /// <summary>
        /// Unlike the library, which gives an element with an empty name a fresh unique name when
        /// it is added, this stub keeps a null name, so a second unnamed element is refused as a
        /// duplicate.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            foreach (T other in this)
                if (other.Name == item.Name)
                    throw new ArgumentException("A chart element named '" + item.Name + "' already exists.");
            base.InsertItem(index, item);
        }
    }

    public class Series : ChartNamedElement
    {
        public string LegendText { get; set; } = "";
        public Color Color { get; set; }
        public bool Enabled { get; set; } = true;
        public DataPointCollection Points { get; } = new DataPointCollection();
        public string CustomProperties { get; set; } = "";
        public int ShadowOffset { get; set; }
        /// <summary>
        /// Defaults to Line here, the first member of the two-member enum below; the library's
        /// series default to Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; } = "";
        public Color Color { get; set; }
        public bool IsEmpty { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint> { }

    public class Legend : ChartNamedElement
    {
        public Docking Docking { get; set; } = Docking.Right;
        public StringAlignment Alignment { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public bool Enabled { get; set; } = true;
        public Color BackColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public LegendItemsCollection CustomItems { get; } = new LegendItemsCollection();
    }

    public class LegendItem
    {
        public string Name { get; set; }
        public Color Color { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class LegendItemsCollection : Collection<LegendItem>
    {
        public int Add(Color color, string name)
        {
            Add(new LegendItem { Color = color, Name = name });
            return Count - 1;
        }
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = Control.DefaultFont;
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; }
        public bool Visible { get; set; } = true;
        public Docking Docking { get; set; }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool IsDockedInsideChartArea { get; set; } = true;
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public string BackImage { get; set; } = "";
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }

        /// <summary>
        /// Nothing is drawn, so there is no scale to recompute.
        /// </summary>
        public void RecalculateAxesScale() { }
    }

    public class Axis
    {
        /// <summary>
        /// Defaults to 0 here, unlike the library, where the minimum is NaN and is computed
        /// automatically.
        /// </summary>
        public double Minimum { get; set; }
        /// <summary>NaN means an automatic maximum.</summary>
        public double Maximum { get; set; } = double.NaN;
        public string Title { get; set; } = "";
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.Black;
    }

    public class LabelStyle
    {
        public Font Font { get; set; } = Control.DefaultFont;
    }

    public enum SeriesChartType { Line, Column }
    public enum Docking { Top, Right, Bottom, Left }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum GradientStyle { None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter }
    public enum ChartImageAlignmentStyle { TopLeft, Top, TopRight, Right, BottomRight, Bottom, BottomLeft, Left, Center }
    public enum ChartImageWrapMode { Tile, TileFlipX, TileFlipXY, TileFlipY, Unscaled, Scaled }
}
