/*
 * Exposes the first legend, first chart area and first title of a wrapped Chart as flat,
 * categorized properties, so that a property grid can edit them. Each getter reads from the chart
 * and each setter writes straight back to it, so the class keeps no copy of any value. A chart
 * must be supplied, through the constructor or the chart property, before any other property is
 * used. That chart also needs at least one legend, one chart area and one title. A few setters
 * filter their input, and the rest pass values through unchanged.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace FLAPresenter
{
    /// <summary>
    /// Implements the change-notification interfaces, so binding code can subscribe to
    /// PropertyChanged and CollectionChanged on it.
    /// </summary>
    public class BindingClassChartProp : INotifyPropertyChanged, INotifyCollectionChanged
    {
        /// <summary>
        /// Protected so that subclasses can reach the chart directly. It stays null until it is
        /// assigned, and every property below dereferences it.
        /// </summary>
        protected Chart _chart;
        /// <summary>
        /// Hidden from the property grid, so that only the flattened properties appear and not the
        /// whole Chart object.
        /// </summary>
        [Browsable(false)]
        public Chart chart
        {
            get { return _chart; }
            set { _chart = value; }
        }

        /// <summary>
        /// Leaves _chart null, so the chart property must be set before any other property is read
        /// or written.
        /// </summary>
        public BindingClassChartProp() { }
        public BindingClassChartProp(Chart chart)
        {
            _chart = chart;
        }

        
        /// <summary>
        /// Every legend property works on Legends[0] only, so a chart with no legends makes each of
        /// these accessors throw.
        /// </summary>
        [Category("Legend docking")]
        [Description("Docking legend in chart area")]
        public Docking LegendDocking
        {
            get { return _chart.Legends[0].Docking; }
            set { _chart.Legends[0].Docking = value; }
        }

        [Category("Legend docking")]
        [Description("Alignment legend in chart area")]
        public StringAlignment LegendAlignment
        {
            get { return _chart.Legends[0].Alignment; }
            set { _chart.Legends[0].Alignment = value; }
        }

        [Category("Legend docking")]
        [Description("Is legend docked inside chart area")]
        public bool IsDockedInsideChartArea
        {
            get { return _chart.Legends[0].IsDockedInsideChartArea; }
            set { _chart.Legends[0].IsDockedInsideChartArea = value; }
        }

        [Category("Legend appearance")]
        [Description("Legend visibility")]
        public bool LegendVisible
        {
            get { return _chart.Legends[0].Enabled; }
            set { _chart.Legends[0].Enabled = value; }
        }

        [Category("Legend appearance")]
        [Description("Legend background color")]
        public Color LegendBackColor
        {
            get { return _chart.Legends[0].BackColor; }
            set { _chart.Legends[0].BackColor = value; }
        }

        [Category("Legend appearance")]
        [Description("Legend border")]
        public ChartDashStyle LegendBorderStyle
        {
            get { return _chart.Legends[0].BorderDashStyle; }
            set { _chart.Legends[0].BorderDashStyle = value; }
        }

        [Category("Chart area appearance")]
        [Description("Chart area grid color")]
        public Color ChartAreaGridColor
        {
            // The getter reports only the X grid color, while the setter paints both the X and Y
            // major grids. If Y was changed elsewhere, the value shown here reflects X alone.
            get { return _chart.ChartAreas[0].AxisX.MajorGrid.LineColor; }
            set
            {
                _chart.ChartAreas[0].AxisX.MajorGrid.LineColor = value;
                _chart.ChartAreas[0].AxisY.MajorGrid.LineColor = value;
            }
        }

        [Category("Chart area appearance")]
        [Description("Chart area background color")]
        public Color ChartAreaBackColor
        {
            get { return _chart.ChartAreas[0].BackColor; }
            set { _chart.ChartAreas[0].BackColor = value; }
        }

        [Category("Chart area appearance")]
        [Description("Chart area background gradient style")]
        public GradientStyle ChartAreaBackGradientStyle
        {
            get { return _chart.ChartAreas[0].BackGradientStyle; }
            set { _chart.ChartAreas[0].BackGradientStyle = value; }
        }

        /// <summary>
        /// FileNameEditor gives this string a file-open dialog in the property grid instead of
        /// plain text entry.
        /// </summary>
        [Category("Back image")]
        [Description("Chart area background image")]
        [EditorAttribute(typeof(FileNameEditor),typeof(UITypeEditor))]
        public string BackImage
        {
            get { return _chart.ChartAreas[0].BackImage; }
            set {
                // File.Exists returns false for null, empty or missing paths. Any such value
                // therefore clears the background image rather than storing a path that cannot
                // load; for example, the path of a deleted file becomes string.Empty.
                if (File.Exists(value))
                {
                    _chart.ChartAreas[0].BackImage = value;
                }
                else
                {
                    _chart.ChartAreas[0].BackImage = string.Empty;
                }
            }
        }

        [Category("Back image")]
        [Description("Chart area background image alignment")]
        public ChartImageAlignmentStyle BackImageAlignment
        {
            get { return _chart.ChartAreas[0].BackImageAlignment; }
            set { _chart.ChartAreas[0].BackImageAlignment = value; }
        }

        [Category("Back image")]
        [Description("Chart area background image transparent color")]
        public Color BackImageTransparentColor
        {
            get { return _chart.ChartAreas[0].BackImageTransparentColor; }
            set { _chart.ChartAreas[0].BackImageTransparentColor = value; }
        }

        [Category("Back image")]
        [Description("Chart area background image wrap mode")]
        public ChartImageWrapMode BackImageWrapMode
        {
            get { return _chart.ChartAreas[0].BackImageWrapMode; }
            set { _chart.ChartAreas[0].BackImageWrapMode = value; }
        }

        [Category("Chart area axes")]
        [Description("Axis Y maximum value")]
        public double AxisYMaximum
        {
            get { return _chart.ChartAreas[0].AxisY.Maximum; }
            set 
            {
                // A maximum that is not strictly above the current minimum is dropped without
                // error, so with a minimum of 0, both 0 and -5 are ignored. If Minimum holds NaN,
                // the comparison is false and every value is ignored.
                if (value > _chart.ChartAreas[0].AxisY.Minimum)
                    _chart.ChartAreas[0].AxisY.Maximum = value;
            }
        }

        [Category("Chart area axes")]
        [Description("Axis X maximum value")]
        public double AxisXMaximum
        {
            get { return _chart.ChartAreas[0].AxisX.Maximum; }
            set
            {
                // Follows the same rule as AxisYMaximum: the new X maximum must exceed the current
                // X minimum, or it is ignored.
                if (value > _chart.ChartAreas[0].AxisX.Minimum)
                    _chart.ChartAreas[0].AxisX.Maximum = value;
            }
        }

        /// <summary>
        /// Virtual so that a subclass can change how it is shown; BindingClassChartPropResult
        /// overrides it to hide it from the grid.
        /// </summary>
        [Category("Chart area axes")]
        [Description("Axis X title")]
        public virtual string AxisXTitle
        {
            get { return _chart.ChartAreas[0].AxisX.Title; }
            set
            {
                _chart.ChartAreas[0].AxisX.Title = value;
            }
        }
        
        [Category("Chart area axes")]
        [Description("Axis Y title")]
        public string AxisYTitle
        {
            get { return _chart.ChartAreas[0].AxisY.Title; }
            set { _chart.ChartAreas[0].AxisY.Title = value; }
        }

        [Category("Title appearance")]
        [Description("Title text")]
        public string TitleText
        {
            // The title properties all work on Titles[0], so the chart needs at least one title.
            get { return _chart.Titles[0].Text; }
            set { _chart.Titles[0].Text = value; }
        }

        [Category("Title appearance")]
        [Description("Title font")]
        public Font TitleFont
        {
            get { return _chart.Titles[0].Font; }
            set
            {
                // A null font is ignored, so clearing the font in the grid keeps the previous one.
                if (value != null)
                    _chart.Titles[0].Font = value;
            }
        }

        [Category("Title appearance")]
        [Description("Title Fore Color")]
        public Color TitleForeColor
        {
            get { return _chart.Titles[0].ForeColor; }
            set { _chart.Titles[0].ForeColor = value; }
        }

        [Category("Title appearance")]
        [Description("Title Back Color")]
        public Color TitleBackColor
        {
            get { return _chart.Titles[0].BackColor; }
            set { _chart.Titles[0].BackColor = value; }
        }

        [Category("Title appearance")]
        [Description("Title Visibility")]
        public bool TitleVisible
        {
            get { return _chart.Titles[0].Visible; }
            set { _chart.Titles[0].Visible = value; }
        }

        [Category("Title docking")]
        [Description("Docking title in chart area")]
        public Docking TitleDocking
        {
            get { return _chart.Titles[0].Docking; }
            set { _chart.Titles[0].Docking = value; }
        }

        [Category("Title docking")]
        [Description("Alignment title in chart area")]
        public ContentAlignment TitleAlignment
        {
            get { return _chart.Titles[0].Alignment; }
            set { _chart.Titles[0].Alignment = value; }
        }

        [Category("Title docking")]
        [Description("Is title docked inside chart area")]
        public bool IsTitleDockedInsideChartArea
        {
            get { return _chart.Titles[0].IsDockedInsideChartArea; }
            set { _chart.Titles[0].IsDockedInsideChartArea = value; }
        }

        #region Property changing stuffs
        /// <summary>
        /// Raised through OnPropertyChanged, and only when a handler is attached.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Collection changing stuffs
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        private void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            // Skips raising when no handler is attached, because invoking a null delegate would
            // throw.
            if (CollectionChanged != null)
            {
                CollectionChanged(this, args);
            }
        }
        #endregion


        #region Readonly editor
        /// <summary>
        /// A UITypeEditor returning the None edit style, so a property given this editor shows no
        /// drop-down or dialog button in the grid.
        /// </summary>
        public class ReadOnlyEditor : System.Drawing.Design.UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.None;
            }
        }
        #endregion
    }
}
