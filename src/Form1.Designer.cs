namespace FLAPresenter
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button openButton;
        internal System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage frameTimeTab;
        internal System.Windows.Forms.DataVisualization.Charting.Chart frameTimeChart;
        internal System.Windows.Forms.DataGridView frameTimeGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn frameTimeNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn frameTimeColorColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn frameTimeVisibleColumn;
        private System.Windows.Forms.FlowLayoutPanel frameTimeButtons;
        internal System.Windows.Forms.Button frameTimeRemoveButton;
        internal System.Windows.Forms.Button frameTimeUpButton;
        internal System.Windows.Forms.Button frameTimeDownButton;
        internal System.Windows.Forms.PropertyGrid frameTimePropertyGrid;
        private System.Windows.Forms.TabPage resultTab;
        internal System.Windows.Forms.DataVisualization.Charting.Chart resultChart;
        internal System.Windows.Forms.DataGridView resultGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultColorColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn resultVisibleColumn;
        private System.Windows.Forms.FlowLayoutPanel resultButtons;
        internal System.Windows.Forms.Button resultRemoveButton;
        internal System.Windows.Forms.Button resultUpButton;
        internal System.Windows.Forms.Button resultDownButton;
        internal System.Windows.Forms.PropertyGrid resultPropertyGrid;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.openButton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.frameTimeTab = new System.Windows.Forms.TabPage();
            this.frameTimeChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.frameTimeGrid = new System.Windows.Forms.DataGridView();
            this.frameTimeNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frameTimeColorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frameTimeVisibleColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.frameTimeButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.frameTimeRemoveButton = new System.Windows.Forms.Button();
            this.frameTimeUpButton = new System.Windows.Forms.Button();
            this.frameTimeDownButton = new System.Windows.Forms.Button();
            this.frameTimePropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.resultTab = new System.Windows.Forms.TabPage();
            this.resultChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.resultGrid = new System.Windows.Forms.DataGridView();
            this.resultNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultColorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultVisibleColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.resultButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.resultRemoveButton = new System.Windows.Forms.Button();
            this.resultUpButton = new System.Windows.Forms.Button();
            this.resultDownButton = new System.Windows.Forms.Button();
            this.resultPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // openButton
            // 
            this.openButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.openButton.Name = "openButton";
            this.openButton.TabIndex = 0;
            this.openButton.Text = "Open frame-time files...";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.frameTimeTab);
            this.tabControl.Controls.Add(this.resultTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.TabIndex = 1;
            // 
            // frameTimeTab
            // 
            this.frameTimeTab.Controls.Add(this.frameTimeChart);
            this.frameTimeTab.Controls.Add(this.frameTimeGrid);
            this.frameTimeTab.Controls.Add(this.frameTimeButtons);
            this.frameTimeTab.Controls.Add(this.frameTimePropertyGrid);
            this.frameTimeTab.Name = "frameTimeTab";
            this.frameTimeTab.Text = "Frame times";
            // 
            // frameTimeChart
            // 
            chartArea1.Name = "ChartArea1";
            chartArea1.AxisX.Title = "Frame";
            chartArea1.AxisY.Title = "Frame time (ms)";
            this.frameTimeChart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.frameTimeChart.Legends.Add(legend1);
            title1.Name = "Title1";
            title1.Text = "Frame times";
            this.frameTimeChart.Titles.Add(title1);
            this.frameTimeChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameTimeChart.Name = "frameTimeChart";
            // 
            // frameTimeGrid
            // 
            this.frameTimeGrid.AllowUserToAddRows = false;
            this.frameTimeGrid.AllowUserToDeleteRows = false;
            this.frameTimeGrid.AutoGenerateColumns = false;
            this.frameTimeGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.frameTimeNameColumn,
            this.frameTimeColorColumn,
            this.frameTimeVisibleColumn});
            this.frameTimeGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.frameTimeGrid.Name = "frameTimeGrid";
            this.frameTimeGrid.Size = new System.Drawing.Size(700, 150);
            // 
            // frameTimeNameColumn
            // 
            this.frameTimeNameColumn.DataPropertyName = "GpuName";
            this.frameTimeNameColumn.HeaderText = "Card";
            this.frameTimeNameColumn.Width = 300;
            // 
            // frameTimeColorColumn
            // 
            this.frameTimeColorColumn.DataPropertyName = "GpuColor";
            this.frameTimeColorColumn.HeaderText = "Colour";
            // 
            // frameTimeVisibleColumn
            // 
            this.frameTimeVisibleColumn.DataPropertyName = "GpuVisible";
            this.frameTimeVisibleColumn.HeaderText = "Visible";
            // 
            // frameTimeButtons
            // 
            this.frameTimeButtons.Controls.Add(this.frameTimeRemoveButton);
            this.frameTimeButtons.Controls.Add(this.frameTimeUpButton);
            this.frameTimeButtons.Controls.Add(this.frameTimeDownButton);
            this.frameTimeButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.frameTimeButtons.Name = "frameTimeButtons";
            this.frameTimeButtons.Size = new System.Drawing.Size(700, 30);
            // 
            // frameTimeRemoveButton
            // 
            this.frameTimeRemoveButton.Name = "frameTimeRemoveButton";
            this.frameTimeRemoveButton.Text = "Remove";
            this.frameTimeRemoveButton.Click += new System.EventHandler(this.frameTimeRemoveButton_Click);
            // 
            // frameTimeUpButton
            // 
            this.frameTimeUpButton.Name = "frameTimeUpButton";
            this.frameTimeUpButton.Text = "Up";
            this.frameTimeUpButton.Click += new System.EventHandler(this.frameTimeUpButton_Click);
            // 
            // frameTimeDownButton
            // 
            this.frameTimeDownButton.Name = "frameTimeDownButton";
            this.frameTimeDownButton.Text = "Down";
            this.frameTimeDownButton.Click += new System.EventHandler(this.frameTimeDownButton_Click);
            // 
            // frameTimePropertyGrid
            // 
            this.frameTimePropertyGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.frameTimePropertyGrid.Name = "frameTimePropertyGrid";
            this.frameTimePropertyGrid.Size = new System.Drawing.Size(280, 600);
            // 
            // resultTab
            // 
            this.resultTab.Controls.Add(this.resultChart);
            this.resultTab.Controls.Add(this.resultGrid);
            this.resultTab.Controls.Add(this.resultButtons);
            this.resultTab.Controls.Add(this.resultPropertyGrid);
            this.resultTab.Name = "resultTab";
            this.resultTab.Text = "Results";
            // 
            // resultChart
            // 
            chartArea2.Name = "ChartArea1";
            chartArea2.AxisY.Title = "Frame time (ms) / stuttering (%)";
            this.resultChart.ChartAreas.Add(chartArea2);
            legend2.CustomItems.Add(System.Drawing.Color.Orange, "Variability");
            legend2.CustomItems.Add(System.Drawing.Color.Red, "Stuttering");
            legend2.Name = "Legend1";
            this.resultChart.Legends.Add(legend2);
            title2.Name = "Title1";
            title2.Text = "Average, variability and stuttering";
            this.resultChart.Titles.Add(title2);
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series1.LegendText = "Average";
            series1.Name = "SerAverage";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series2.Color = System.Drawing.Color.Orange;
            series2.LegendText = "Variability";
            series2.Name = "SerVariability";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series3.Color = System.Drawing.Color.Red;
            series3.LegendText = "Stuttering";
            series3.Name = "SerStuttering";
            this.resultChart.Series.Add(series1);
            this.resultChart.Series.Add(series2);
            this.resultChart.Series.Add(series3);
            this.resultChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultChart.Name = "resultChart";
            // 
            // resultGrid
            // 
            this.resultGrid.AllowUserToAddRows = false;
            this.resultGrid.AllowUserToDeleteRows = false;
            this.resultGrid.AutoGenerateColumns = false;
            this.resultGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.resultNameColumn,
            this.resultColorColumn,
            this.resultVisibleColumn});
            this.resultGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.resultGrid.Name = "resultGrid";
            this.resultGrid.Size = new System.Drawing.Size(700, 150);
            // 
            // resultNameColumn
            // 
            this.resultNameColumn.DataPropertyName = "GpuName";
            this.resultNameColumn.HeaderText = "Card";
            this.resultNameColumn.Width = 300;
            // 
            // resultColorColumn
            // 
            this.resultColorColumn.DataPropertyName = "GpuColor";
            this.resultColorColumn.HeaderText = "Colour";
            // 
            // resultVisibleColumn
            // 
            this.resultVisibleColumn.DataPropertyName = "GpuVisible";
            this.resultVisibleColumn.HeaderText = "Visible";
            // 
            // resultButtons
            // 
            this.resultButtons.Controls.Add(this.resultRemoveButton);
            this.resultButtons.Controls.Add(this.resultUpButton);
            this.resultButtons.Controls.Add(this.resultDownButton);
            this.resultButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.resultButtons.Name = "resultButtons";
            this.resultButtons.Size = new System.Drawing.Size(700, 30);
            // 
            // resultRemoveButton
            // 
            this.resultRemoveButton.Name = "resultRemoveButton";
            this.resultRemoveButton.Text = "Remove";
            this.resultRemoveButton.Click += new System.EventHandler(this.resultRemoveButton_Click);
            // 
            // resultUpButton
            // 
            this.resultUpButton.Name = "resultUpButton";
            this.resultUpButton.Text = "Up";
            this.resultUpButton.Click += new System.EventHandler(this.resultUpButton_Click);
            // 
            // resultDownButton
            // 
            this.resultDownButton.Name = "resultDownButton";
            this.resultDownButton.Text = "Down";
            this.resultDownButton.Click += new System.EventHandler(this.resultDownButton_Click);
            // 
            // resultPropertyGrid
            // 
            this.resultPropertyGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.resultPropertyGrid.Name = "resultPropertyGrid";
            this.resultPropertyGrid.Size = new System.Drawing.Size(280, 600);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.openButton);
            this.Name = "Form1";
            this.Text = "FLAPresenter";
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
