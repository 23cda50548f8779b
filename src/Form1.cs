/*
 * Loads frame-time files into two charts: a line chart with each file's frame times, and a result
 * chart with each file's average, variability and stuttering. Each file becomes one GPU entry in
 * each of two binding classes. Each binding class keeps a BindingList, shown in a grid, in step
 * with the series or points in its chart. The grid buttons remove or move the current entry, and
 * moves pass through MoveCurrentCard, which checks bounds before the binding class reorders its
 * list and chart. When the form is first shown, it checks a version file online.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using FLAPresenter.Properties;

namespace FLAPresenter
{
    public partial class Form1 : Form {
        /// <summary>
        /// The two binding objects share no state: removing or moving a card in one grid leaves the
        /// other grid and chart as they are.
        /// </summary>
        internal readonly BindingClassGpuSerie gpuSerie;
        internal readonly BindingClassGpuPoints gpuPoints;

        public Form1() {
            InitializeComponent();
            gpuSerie = new BindingClassGpuSerie(frameTimeChart);
            gpuPoints = new BindingClassGpuPoints(resultChart);
            // The grids are bound to the BindingLists, so a grid row index is the same as a list
            // index; the remove and move handlers depend on this.
            frameTimeGrid.DataSource = gpuSerie.GPUs;
            resultGrid.DataSource = gpuPoints.GPUs;
            frameTimePropertyGrid.SelectedObject = new BindingClassChartProp(frameTimeChart);
            resultPropertyGrid.SelectedObject = new BindingClassChartPropResult(resultChart);
        }

        private void openButton_Click(object sender, EventArgs e) {
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.Multiselect = true;
                dialog.Title = "Open frame-time files";
                // Each selected file is loaded on its own, so one refused file does not stop the
                // files after it.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    foreach (string path in dialog.FileNames)
                        LoadFile(path);
            }
        }

        /// <summary>
        /// A frame-time file holds one frame time in ms per line, with '.' as decimal point; blank
        /// lines are skipped. The file becomes one card in both charts, or is refused whole.
        /// </summary>
        internal void LoadFile(string path) {
            List<double> times = new List<double>();
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length; i++) {
                double time;
                if (lines[i].Trim().Length == 0)
                    continue;
                // NumberStyles.Float allows surrounding spaces, a sign and an exponent but no
                // thousands separator, so "  16.7 " is read as 16.7 while "16,7" refuses the whole
                // file.
                if (!double.TryParse(lines[i], NumberStyles.Float, CultureInfo.InvariantCulture, out time)) {
                    // The reported number is i + 1, and blank lines are counted, so it matches the
                    // line number in the file itself.
                    MessageBox.Show(this, path + ", line " + (i + 1) + ": '" + lines[i] + "' is not a frame time.", "File refused");
                    return;
                }
                times.Add(time);
            }
            // A file that is empty or holds only blank lines ends up here.
            if (times.Count == 0) {
                MessageBox.Show(this, path + " holds no frame time.", "File refused");
                return;
            }

            string name = Path.GetFileNameWithoutExtension(path);
            Series serie = new Series();
            serie.Name = name;
            serie.ChartType = SeriesChartType.Line;
            // X values start at 1, so frame n is plotted at x = n.
            for (int i = 0; i < times.Count; i++)
                serie.Points.Add(new DataPoint(i + 1, times[i]));
            try {
                // AddGPU adds the series to the chart before it touches the list, so an
                // ArgumentException (taken here as a name clash) leaves the frame-time list
                // unchanged. Returning here means the result chart never gets a point for this
                // file. Both cards get the same path hash.
                gpuSerie.AddGPU(serie, name, path.GetHashCode(), Global.GetRandomColor(), true);
            } catch (ArgumentException) {
                MessageBox.Show(this, path + ": a card named '" + name + "' is already loaded.", "File refused");
                return;
            }
            double average = times.Average();
            // This is the population standard deviation, because it divides by Count. For times
            // 10, 10, 10, 40 the average is 17.5, the squared deviations add up to 675, 675 / 4 =
            // 168.75, and the root is about 12.99.
            double variability = Math.Sqrt(times.Sum(t => (t - average) * (t - average)) / times.Count);
            // This is the percentage of frames longer than twice the average. With 10, 10, 10, 40
            // the limit is 35, only 40 is above it, and the result is 1 / 4 = 25%. A frame exactly
            // at twice the average does not count.
            double stuttering = 100.0 * times.Count(t => t > 2 * average) / times.Count;
            gpuPoints.AddGPU(average, variability, stuttering, name, path.GetHashCode(), true);
        }

        private void frameTimeRemoveButton_Click(object sender, EventArgs e) {
            // CurrentCell is null when the grid has no rows, and then there is nothing to remove.
            if (frameTimeGrid.CurrentCell != null)
                gpuSerie.RemoveGpu(gpuSerie.GPUs[frameTimeGrid.CurrentCell.RowIndex]);
        }

        private void frameTimeUpButton_Click(object sender, EventArgs e) {
            MoveCurrentCard(frameTimeGrid, -1, gpuSerie.MoveUpGPU);
        }

        private void frameTimeDownButton_Click(object sender, EventArgs e) {
            MoveCurrentCard(frameTimeGrid, 1, gpuSerie.MoveDownGPU);
        }

        private void resultRemoveButton_Click(object sender, EventArgs e) {
            if (resultGrid.CurrentCell != null)
                gpuPoints.RemoveGpu(gpuPoints.GPUs[resultGrid.CurrentCell.RowIndex]);
        }

        private void resultUpButton_Click(object sender, EventArgs e) {
            MoveCurrentCard(resultGrid, -1, gpuPoints.MoveUpGPU);
        }

        private void resultDownButton_Click(object sender, EventArgs e) {
            MoveCurrentCard(resultGrid, 1, gpuPoints.MoveDownGPU);
        }

        /// <summary>
        /// Moves the grid's current card one place up (step -1) or down (step 1) and keeps it
        /// current. The first card goes no higher and the last no lower, since the move methods
        /// throw there.
        /// </summary>
        static void MoveCurrentCard(DataGridView grid, int step, Action<int> move) {
            if (grid.CurrentCell == null)
                return;
            int index = grid.CurrentCell.RowIndex;
            int column = grid.CurrentCell.ColumnIndex;
            // This keeps the index inside the rows. For example, row 0 with step -1 gives -1 and
            // returns, so the move methods never get an index they would fail on.
            if (index + step < 0 || index + step >= grid.RowCount)
                return;
            move(index);
            // The cell is selected again at the new row and in the same column, so clicking again
            // keeps moving the same card.
            grid.CurrentCell = grid[column, index + step];
        }

        /// <summary>
        /// Reads the published version file, whose first line is the newest version and second
        /// line its download address, and shows frmNewVersion when that version is newer than
        /// this one. An address that can't be read, or a first line that is no version, shows
        /// nothing.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e) {
            string[] lines;
            Version version;
            try {
                using (WebClient client = new WebClient())
                    lines = client.DownloadString(Settings.Default.NewVersionUrl).Split('\n');
            } catch (WebException) {
                // Only a WebException is caught here; in that case the form stays as it is and no
                // dialog appears.
                return;
            }
            if (lines.Length < 2 || !Version.TryParse(lines[0].Trim(), out version)
                || version <= Assembly.GetExecutingAssembly().GetName().Version)
                return;
            using (frmNewVersion form = new frmNewVersion()) {
                form.versionLabel.Text = "Version " + version + " is available";
                // The second line, trimmed, is stored in the link label's Tag.
                form.webLinkLabel.Tag = lines[1].Trim();
                form.ShowDialog(this);
            }
        }
    }

    #region ViewList
    // ### GPU List <-> Series
    public class BindingClassGpuSerie : INotifyPropertyChanged,  INotifyCollectionChanged {
        /// <summary>
        /// Every add, remove and move below also changes this chart, so it must be set by the Chart
        /// constructor before any of them is called.
        /// </summary>
        Chart _chart;
        /// <summary>
        /// Moves put the entry and its series back at the same index, so list order and series
        /// order stay matched as long as they matched to begin with.
        /// </summary>
        BindingList<GPU> _gpus = new BindingList<GPU>();
        public BindingList<GPU> GPUs { 
            get {
                return _gpus;
            }
            set {
                // Replacing the list sends no notification and does not change the chart.
                if (_gpus == value) return;
                _gpus = value;
            }
        } 

        public BindingClassGpuSerie() { }

        // GPU chart List
        public BindingClassGpuSerie(Chart chart) {
            _chart = chart;
        }

        public void AddGPU(Series serie, string gpuName, int gpuHash, Color gpuColor, bool gpuVisible) {
            // The series goes into the chart first, so if the chart rejects it, the list and
            // CollectionChanged are left untouched.
            _chart.Series.Add(serie);
            GPU newGPU = new GPU(serie, gpuName, gpuHash, gpuColor, gpuVisible);
            GPUs.Add(newGPU);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newGPU));
        }

        public void RemoveGpu(GPU delGpu) {
            _chart.Series.Remove(delGpu.GpuSerie);
            GPUs.Remove(delGpu);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, delGpu));
        }

        /// <summary>
        /// The index must be at least 1, because Insert(index - 1) fails for row 0. For index 2,
        /// the card and its series are removed and put back at 1, which swaps them with the entry
        /// above.
        /// </summary>
        public void MoveUpGPU(int index) {
            GPU movingGPU = _gpus[index];
            _gpus.Remove(movingGPU);
            _chart.Series.Remove(movingGPU.GpuSerie);
            _gpus.Insert(index - 1, movingGPU);
            _chart.Series.Insert(index - 1, movingGPU.GpuSerie);
        }

        /// <summary>
        /// The index must be below the last row: after the Remove, Insert(index + 1) for the last
        /// row would be past the end of the shorter list.
        /// </summary>
        public void MoveDownGPU(int index) {
            GPU movingGPU = _gpus[index];
            _gpus.Remove(movingGPU);
            _chart.Series.Remove(movingGPU.GpuSerie);
            _gpus.Insert(index + 1, movingGPU);
            _chart.Series.Insert(index + 1, movingGPU.GpuSerie);
        }

        // GPU Class
        public class GPU : INotifyPropertyChanged {
            /// <summary>
            /// Name, color and visibility are not stored in the entry; they are read from and
            /// written to this series, so it must be set before any of them is used.
            /// </summary>
            Series _gpuSerie = null;
            int _gpuHash = 0;

            /// <summary>
            /// This keeps the Series object out of the grid's automatically generated columns.
            /// </summary>
            [Browsable(false)]
            public Series GpuSerie { 
                get {
                    return _gpuSerie;
                }
                set {
                    _gpuSerie = value;
                    OnPropertyChanged("GpuSerie");
                }
            }
            public string GpuName { 
                get {
                    // The name lives in LegendText, not in Series.Name, so renaming in the grid
                    // changes the legend but not the name that LoadFile checks for clashes.
                    return _gpuSerie.LegendText;
                }
                set {
                    _gpuSerie.LegendText = value;
                    OnPropertyChanged("GpuName");
                }
            }
            public Color GpuColor { 
                get {
                    return _gpuSerie.Color;
                }
                set {
                    _gpuSerie.Color = value;
                    OnPropertyChanged("GpuColor");
                }
            }
            public int GpuHash { 
                get {
                    return _gpuHash;
                }
                set {
                    _gpuHash = value;
                    OnPropertyChanged("GpuHash");
                }
            }
            public bool GpuVisible { 
                get {
                    // Visibility is the series' Enabled flag, so unticking it hides the line
                    // without removing the series from the chart.
                    return _gpuSerie.Enabled;
                }
                set {
                    _gpuSerie.Enabled = value;
                    OnPropertyChanged("GpuVisible");
                }
            }

            // GPU emtpy constructor
            public GPU() { }

            // GPU constructor
            public GPU(Series gpuSerie, string gpuName, int gpuHash, Color gpuColor, bool gpuVisible) {
                // GpuSerie is assigned first because the setters that follow write straight into
                // it.
                this.GpuSerie = gpuSerie;
                this.GpuName = gpuName;
                this.GpuHash = gpuHash;
                this.GpuColor = gpuColor;
                this.GpuVisible = gpuVisible;
            }

            // GPU PropertyChanged
            public event PropertyChangedEventHandler PropertyChanged;
            void OnPropertyChanged(string propertyName) {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Supporto per PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        // Supporto per NotifyCollectionChanged
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        void OnCollectionChanged(NotifyCollectionChangedEventArgs args) {
            if (CollectionChanged != null)
                CollectionChanged(this, args);
        }
    }

    // ### GPU List <-> Points
    public class BindingClassGpuPoints : INotifyPropertyChanged, INotifyCollectionChanged {
        Chart _chart;
        BindingList<GPU> _gpus = new BindingList<GPU>();
        public BindingList<GPU> GPUs { 
            get {
                return _gpus;
            }
            set {
                if (_gpus == value) return;
                _gpus = value;
            }
        } 

        public BindingClassGpuPoints() { }
            
        // GPU chart List
        public BindingClassGpuPoints (Chart chart) {
            // The methods below look up the series "SerAverage", "SerVariability" and
            // "SerStuttering" by name, so this chart must already contain all three.
            _chart = chart;
        }

        public void AddGPU(double average, double variability, double stuttering, string gpuName, int gpuHash, bool gpuVisible) {
            // The new card's X position is its list index: with three cards at 0, 1 and 2, a
            // fourth one goes to 3.
            int newPointPosition = _gpus.Count;
            _chart.Series["SerAverage"].Points.Add(new DataPoint(newPointPosition, average));
            // Only the average point gets its own random color; the variability and stuttering
            // points keep their series' colors.
            _chart.Series["SerAverage"].Points[newPointPosition].Color = Global.GetRandomColor();
            _chart.Series["SerVariability"].Points.Add(new DataPoint(newPointPosition, variability));
            _chart.Series["SerStuttering"].Points.Add(new DataPoint(newPointPosition, stuttering));

            // The entry holds the same DataPoint objects that were just added, so later changes to
            // name or visibility reach the chart directly.
            GPU newGPU = new GPU(_chart.Series["SerAverage"].Points[newPointPosition], _chart.Series["SerVariability"].Points[newPointPosition], _chart.Series["SerStuttering"].Points[newPointPosition], gpuName, gpuHash, gpuVisible);
            GPUs.Add(newGPU);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newGPU));
        }

        public void RemoveGpu(GPU delGpu) {
            _chart.Series["SerAverage"].Points.Remove(delGpu.GpuAverage);
            _chart.Series["SerVariability"].Points.Remove(delGpu.GpuVariability);
            _chart.Series["SerStuttering"].Points.Remove(delGpu.GpuStuttering);
            GPUs.Remove(delGpu);
            // Removing a middle card leaves a gap in X positions. With cards at 0, 1 and 2,
            // removing 1 leaves 0 and 2, which are renumbered to 0 and 1.
            RefreshPointPosition();
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, delGpu));
        }

        /// <summary>
        /// Only the list is reordered; the points stay where they are in their series, and a card's
        /// place on the axis comes only from the XValue that RefreshPointPosition rewrites. The
        /// index must be at least 1.
        /// </summary>
        public void MoveUpGPU(int index) {
            GPU movedGpu = _gpus[index];
            _gpus.Remove(movedGpu);
            _gpus.Insert(index - 1, movedGpu);
            RefreshPointPosition();
        }

        /// <summary>
        /// The index must be below the last row, otherwise Insert(index + 1) goes past the end.
        /// </summary>
        public void MoveDownGPU(int index) {
            GPU movedGPU = _gpus[index];
            _gpus.Remove(movedGPU);
            _gpus.Insert(index + 1, movedGPU);
            RefreshPointPosition();
        }

        /// Refresh points position
        private void RefreshPointPosition() {
            // Each card's three points get its list index as their X value, which keeps the chart
            // order in step with the grid rows.
            for (int i = 0; i <= _gpus.Count - 1; i++) {
                _gpus[i].GpuAverage.XValue = i;
                _gpus[i].GpuVariability.XValue = i;
                _gpus[i].GpuStuttering.XValue = i;
            }
        }

        // GPU Class
        public class GPU : INotifyPropertyChanged {
            DataPoint _gpuAverage = null;
            DataPoint _gpuVariability = null;
            DataPoint _gpuStuttering = null;
            int _gpuHash = 0;

            public DataPoint GpuAverage { 
                get {
                return _gpuAverage;
                }
                set {
                _gpuAverage = value;
                OnPropertyChanged("GpuAverage");
                }
            }
            public DataPoint GpuVariability { 
                get {
                return _gpuVariability;
                }
                set {
                    _gpuVariability = value;
                    OnPropertyChanged("GpuVariability");
                }
            }
            public DataPoint GpuStuttering { 
                get {
                    return _gpuStuttering;
                }
                set {
                    _gpuStuttering = value;
                    OnPropertyChanged("GpuStuttering");
                }
            }
            public string GpuName { 
                get {
                    // The name is each point's axis label; all three get it so the same category
                    // label applies in each series, and the getter reads it from the average
                    // point.
                    return _gpuAverage.AxisLabel;
                }
                set {
                    _gpuAverage.AxisLabel = value;
                    _gpuVariability.AxisLabel = value;
                    _gpuStuttering.AxisLabel = value;
                    OnPropertyChanged("GpuName");
                }
            }
            public Color GpuColor { 
                get {
                    // Color is read from and written to the average point only.
                    return _gpuAverage.Color;
                }
                set {
                    _gpuAverage.Color = value;
                    OnPropertyChanged("GpuColor");
                }
            }
            public int GpuHash { 
                get {
                    return _gpuHash;
                }
                set {
                    _gpuHash = value;
                    OnPropertyChanged("GpuHash");
                }
            }
            public bool GpuVisible { 
                get {
                    // Hiding marks all three points empty rather than removing them, so the X
                    // positions of the other cards do not change.
                    return !_gpuAverage.IsEmpty;
                }
                set {
                    _gpuAverage.IsEmpty = !value;
                    _gpuVariability.IsEmpty = !value;
                    _gpuStuttering.IsEmpty = !value;
                    OnPropertyChanged("GpuVisible");
                }
            }       

        // GPU emtpy constructor
        public GPU() { }

            // GPU constructor
            public GPU(DataPoint averagePoint, DataPoint variabilityPoint, DataPoint stutteringPoint, string gpuName, int gpuHash, bool gpuVisible) {
                this.GpuAverage = averagePoint;
                this.GpuVariability = variabilityPoint;
                this.GpuStuttering = stutteringPoint;
                // GpuName is set after the three points are assigned, since its setter writes into
                // each of them; GpuVisible relies on them in the same way.
                this.GpuName = gpuName;
                this.GpuHash = gpuHash;
                this.GpuVisible = gpuVisible;
            }

            // GPU PropertyChanged
            public event PropertyChangedEventHandler PropertyChanged;
            void OnPropertyChanged(string propertyName) {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Supporto per PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        // Supporto per NotifyCollectionChanged
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        void OnCollectionChanged(NotifyCollectionChangedEventArgs args) {
            if (CollectionChanged != null)
                CollectionChanged(this, args);
        }
    }
    #endregion
}
