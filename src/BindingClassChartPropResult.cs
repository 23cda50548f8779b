/*
 * Extends the chart wrapper for a result chart, finding its series by the names SerAverage,
 * SerVariability and SerStuttering and its legend by the name Legend1. In Legend1, custom item 0
 * stands for variability and item 1 for stuttering. Visibility and color setters change a series
 * together with its legend item, so the legend matches the plot. Visibility setters then rescale
 * the axes. Style settings are written to all three series but read back from SerAverage only.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace FLAPresenter
{
    public class BindingClassChartPropResult : BindingClassChartProp
    {
        public BindingClassChartPropResult(Chart chart) : base(chart)
        {}

        /// <summary>
        /// Hidden from the grid in this view; reading and writing still go to the X axis title as
        /// in the base class.
        /// </summary>
        [Browsable(false)]
        public override string AxisXTitle
        {
            get { return _chart.ChartAreas[0].AxisX.Title; }
            set
            {
                _chart.ChartAreas[0].AxisX.Title = value;
            }
        }

        [Description("Gpus legend font")]
        [Category("View settings")]
        public Font GpuLegendFont
        {
            // Despite the name, this reads and writes the X axis label font. A null value is
            // ignored, so the current font stays.
            get { return _chart.ChartAreas[0].AxisX.LabelStyle.Font; }
            set
            {
                if (value != null)
                {
                    _chart.ChartAreas[0].AxisX.LabelStyle.Font = value;
                }
            }
        }

        [Description("Is average visible")]
        [Category("View settings")]
        public bool AverageVisible
        {
            get { return _chart.Series["SerAverage"].Enabled; }
            set
            {
                _chart.Series["SerAverage"].Enabled = value;
                // Recomputes the axis range from the series now enabled, so hiding or showing a
                // series refits the scale.
                _chart.ChartAreas[0].RecalculateAxesScale();
            }
        }

        [Category("View settings")]
        [Description("Is variability visible")]
        public bool VariabilityVisible
        {
            get { return _chart.Series["SerVariability"].Enabled; }
            set { 
                _chart.Series["SerVariability"].Enabled = value;
                // Custom item 0 is the variability entry, and it is toggled with the series so the
                // legend never lists a hidden series.
                _chart.Legends["Legend1"].CustomItems[0].Enabled = value;
                _chart.ChartAreas[0].RecalculateAxesScale();
            }
        }

        [Description("Is stuttering visible")]
        [Category("View settings")]
        public bool StutteringVisible
        {
            get { return _chart.Series["SerStuttering"].Enabled; }
            set
            {
                _chart.Series["SerStuttering"].Enabled = value;
                // Custom item 1 is the stuttering entry, kept in step with the series in the same
                // way as variability.
                _chart.Legends["Legend1"].CustomItems[1].Enabled = value;
                _chart.ChartAreas[0].RecalculateAxesScale();
            
            }
        }

        [Description("Variability color")]
        [Category("View settings")]
        public Color VariabilityColor
        {
            get { return _chart.Series["SerVariability"].Color; }
            set {
                // The matching legend item is recolored with the series, so its swatch shows the
                // same color as the plotted points.
                _chart.Series["SerVariability"].Color = value;
                _chart.Legends["Legend1"].CustomItems[0].Color = value;
            
            }
        }

        [Category("View settings")]
        [Description("Stuttering color")]
        public Color StutteringColor
        {
            get { return _chart.Series["SerStuttering"].Color; }
            set { 
                _chart.Series["SerStuttering"].Color = value;
                _chart.Legends["Legend1"].CustomItems[1].Color = value;
            }
        }

        [Category("View settings")]
        [Description("Cylinder drawing style")]
        public bool CylinderDrawingStyle
        {
            // Compares the whole CustomProperties string exactly. Any other content on SerAverage,
            // even alongside the cylinder setting, reads as false.
            get { return _chart.Series["SerAverage"].CustomProperties == "DrawingStyle=Cylinder"; }
            set
            {
                // Replaces each series' entire CustomProperties string, so setting true or false
                // discards any other custom properties; false writes an empty string.
                _chart.Series["SerAverage"].CustomProperties = value ? "DrawingStyle=Cylinder" : "";
                _chart.Series["SerVariability"].CustomProperties = value ? "DrawingStyle=Cylinder" : "";
                _chart.Series["SerStuttering"].CustomProperties = value ? "DrawingStyle=Cylinder" : "";
            }
        }

        [Category("View settings")]
        [Description("Shadow offset")]
        public int ShadowOffset
        {
            // Reads only SerAverage. If the three series were given different offsets elsewhere,
            // the grid shows the SerAverage value until this setter writes one value to all three.
            get { return _chart.Series["SerAverage"].ShadowOffset; }
            set
            {
                _chart.Series["SerAverage"].ShadowOffset = value;
                _chart.Series["SerVariability"].ShadowOffset = value;
                _chart.Series["SerStuttering"].ShadowOffset = value;
            }
        }
    }
}
