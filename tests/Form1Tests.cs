/*
 * Tests Form1 end to end with xUnit: each test gets a shown form and its own temporary folder,
 * writes frame-time and version files there, and drives the form through LoadFile, grid cells,
 * button clicks and the property-grid objects. Dialogs wraps any step that may open a window and
 * returns what opened, so refusals and the new-version notice can be checked instead of blocking
 * the test. Tests run one at a time because they share Application.OpenForms and Settings.Default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FLAPresenter;
using FLAPresenter.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Form1Tests : IDisposable
{
    /// <summary>
    /// A random folder under the temp path, so each test instance has its own files; Dispose
    /// deletes it with everything written into it.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly Form1 form;

    public Form1Tests()
    {
        Directory.CreateDirectory(dir);
        // Points the version lookup at version.txt in this folder, as a file URI, before the form
        // is built; until a test writes that file, no notice is expected.
        Settings.Default["NewVersionUrl"] = new Uri(Path.Combine(dir, "version.txt")).AbsoluteUri;
        form = new Form1();
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(dir, true);
    }

    string Write(string name, string text)
    {
        string path = Path.Combine(dir, name);
        // Creates subfolders too, so names such as "other/Card.txt" work.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    /// <summary>Runs the action while a timer closes each dialog that opens, and returns them.</summary>
    static List<Form> Dialogs(Action action)
    {
        List<Form> dialogs = new List<Form>();
        using (Timer timer = new Timer { Interval = 50 })
        {
            // Closes every visible form other than Form1; the list is copied first because closing
            // a form removes it from OpenForms during the loop.
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (!(open is Form1) && open.Visible)
                    {
                        dialogs.Add(open);
                        open.Close();
                    }
            };
            timer.Start();
            // Runs on the UI thread; the Windows Forms timer ticks only while messages are pumped,
            // such as inside a modal dialog's loop, which is how a blocking dialog gets closed and
            // control returns here.
            action();
        }
        return dialogs;
    }

    List<Form> Load(string path)
    {
        return Dialogs(() => form.LoadFile(path));
    }

    void LoadCards(params string[] names)
    {
        foreach (string name in names)
            Assert.Empty(Load(Write(name + ".txt", "16.5\n17\n")));
    }

    [Fact]
    public void StartJoinsEachChartToItsCardListAndPropertyGrid()
    {
        // Both grids bind directly to the card lists, so a cell edit lands on the card object.
        Assert.Same(form.gpuSerie.GPUs, form.frameTimeGrid.DataSource);
        Assert.Same(form.gpuPoints.GPUs, form.resultGrid.DataSource);
        Assert.IsType<BindingClassChartProp>(form.frameTimePropertyGrid.SelectedObject);
        Assert.IsType<BindingClassChartPropResult>(form.resultPropertyGrid.SelectedObject);
        // Every property that the grids show reads the chart that they edit.
        foreach (object chartProp in new[] { form.frameTimePropertyGrid.SelectedObject, form.resultPropertyGrid.SelectedObject })
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(chartProp))
                property.GetValue(chartProp);
    }

    [Fact]
    public void LoadedFileIsOneCardInBothCharts()
    {
        // The blank line is skipped, leaving six frames at X 1 to 6. Average is (5 × 10 + 70) / 6
        // = 20; the squared deviations are 5 × 100 + 2500 = 3000, and 3000 / 6 = 500 gives
        // variability √500; one frame in six counts as stuttering, so 100 / 6 %.
        string path = Write("Card A.txt", "10\n10\n\n10\n10\n10\n70\n");
        Assert.Empty(Load(path));

        BindingClassGpuSerie.GPU card = Assert.Single(form.gpuSerie.GPUs);
        Assert.Equal("Card A", card.GpuName);
        // A card is keyed by the hash of its full path, not by its name.
        Assert.Equal(path.GetHashCode(), card.GpuHash);
        Assert.True(card.GpuVisible);
        Series serie = Assert.Single(form.frameTimeChart.Series);
        Assert.Same(card.GpuSerie, serie);
        Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, serie.Points.Select(p => p.XValue));
        Assert.Equal(new double[] { 10, 10, 10, 10, 10, 70 }, serie.Points.Select(p => p.YValues[0]));

        BindingClassGpuPoints.GPU result = Assert.Single(form.gpuPoints.GPUs);
        Assert.Equal("Card A", result.GpuName);
        Assert.Equal(20, result.GpuAverage.YValues[0], 9);
        Assert.Equal(Math.Sqrt(500), result.GpuVariability.YValues[0], 9);
        Assert.Equal(100.0 / 6, result.GpuStuttering.YValues[0], 9);
    }

    [Fact]
    public void RefusedFilesAddNothingAndSayWhy()
    {
        LoadCards("Card");
        string[] refused = {
            Write("bad.txt", "16.5\n16,5\n"),
            Write("empty.txt", "\n \n"),
            Write("other/Card.txt", "20\n") };
        foreach (string path in refused)
        {
            Assert.Equal("File refused", Assert.Single(Load(path)).Text);
            Assert.Single(form.gpuSerie.GPUs);
            Assert.Single(form.frameTimeChart.Series);
            Assert.Single(form.gpuPoints.GPUs);
            // The result chart has three fixed series with one point per card, so series are read
            // by name.
            Assert.Single(form.resultChart.Series["SerAverage"].Points);
        }
    }

    [Fact]
    public void FrameTimeCardsMoveAndRemoveWithTheirSeries()
    {
        LoadCards("A", "B", "C");
        DataGridView grid = form.frameTimeGrid;
        // With A, B and C loaded, the first Up gives B, A, C. The order stays the same only if the
        // selection follows B to row 0, where the second Up does nothing; Down on the last row (C)
        // also does nothing.
        grid.CurrentCell = grid[0, 1];
        form.frameTimeUpButton.PerformClick();
        form.frameTimeUpButton.PerformClick();
        grid.CurrentCell = grid[0, 2];
        form.frameTimeDownButton.PerformClick();
        Assert.Equal(new[] { "B", "A", "C" }, form.gpuSerie.GPUs.Select(g => g.GpuName));
        Assert.Equal(form.gpuSerie.GPUs.Select(g => g.GpuSerie), form.frameTimeChart.Series);

        // Row 1 is A. Each cell writes through the binding to the card and on to its series: name
        // to LegendText, colour to Color, and visibility to Enabled.
        grid[0, 1].Value = "A renamed";
        grid[1, 1].Value = Color.Red;
        grid[2, 1].Value = false;
        Series a = form.frameTimeChart.Series[1];
        Assert.Equal("A renamed", a.LegendText);
        Assert.Equal(Color.Red, a.Color);
        Assert.False(a.Enabled);

        // Row 0 is B. Down moves it to row 1, and the selection follows it, so Remove drops B.
        grid.CurrentCell = grid[0, 0];
        form.frameTimeDownButton.PerformClick();
        form.frameTimeRemoveButton.PerformClick();
        Assert.Equal(new[] { "A renamed", "C" }, form.gpuSerie.GPUs.Select(g => g.GpuName));
        Assert.Equal(form.gpuSerie.GPUs.Select(g => g.GpuSerie), form.frameTimeChart.Series);
    }

    [Fact]
    public void ResultCardsMoveAndRemoveWithTheirXPositions()
    {
        LoadCards("A", "B", "C");
        // Shows the Results tab so that resultGrid is displayed before its cells are selected.
        form.tabControl.SelectedIndex = 1;
        DataGridView grid = form.resultGrid;
        // C is last, so Down does nothing. Up gives A, C, B, with the selection on C at row 1. Up
        // on row 0 (A) does nothing.
        grid.CurrentCell = grid[0, 2];
        form.resultDownButton.PerformClick();
        form.resultUpButton.PerformClick();
        grid.CurrentCell = grid[0, 0];
        form.resultUpButton.PerformClick();
        Assert.Equal(new[] { "A", "C", "B" }, form.gpuPoints.GPUs.Select(g => g.GpuName));
        AssertXPositions();

        // Row 2 is B. Its name goes to the axis label of all three of its points, and hiding the
        // card marks those points empty rather than removing them.
        grid[0, 2].Value = "B renamed";
        grid[1, 2].Value = Color.Red;
        grid[2, 2].Value = false;
        BindingClassGpuPoints.GPU b = form.gpuPoints.GPUs[2];
        Assert.Equal(new[] { "B renamed", "B renamed", "B renamed" }, new[] { b.GpuAverage.AxisLabel, b.GpuVariability.AxisLabel, b.GpuStuttering.AxisLabel });
        Assert.Equal(Color.Red, b.GpuAverage.Color);
        Assert.True(b.GpuAverage.IsEmpty && b.GpuVariability.IsEmpty && b.GpuStuttering.IsEmpty);

        grid.CurrentCell = grid[0, 0];
        // Removing A must renumber the rest: C and B move to X 0 and 1, and each series keeps one
        // point per card.
        form.resultRemoveButton.PerformClick();
        Assert.Equal(new[] { "C", "B renamed" }, form.gpuPoints.GPUs.Select(g => g.GpuName));
        Assert.Equal(2, form.resultChart.Series["SerStuttering"].Points.Count);
        AssertXPositions();
    }

    void AssertXPositions()
    {
        for (int i = 0; i < form.gpuPoints.GPUs.Count; i++)
        {
            BindingClassGpuPoints.GPU card = form.gpuPoints.GPUs[i];
            // Each card's three points share an X equal to its row index, so every move or removal
            // must rewrite them.
            Assert.Equal(new double[] { i, i, i }, new[] { card.GpuAverage.XValue, card.GpuVariability.XValue, card.GpuStuttering.XValue });
        }
    }

    [Fact]
    public void FrameTimeChartPropertiesDropWhatTheyCannotShow()
    {
        BindingClassChartProp prop = (BindingClassChartProp)form.frameTimePropertyGrid.SelectedObject;
        ChartArea area = form.frameTimeChart.ChartAreas[0];
        string image = Write("back.png", "");
        // A path to an existing file passes through to the chart area, and a missing one clears it
        // to "".
        prop.BackImage = image;
        Assert.Equal(image, area.BackImage);
        prop.BackImage = Path.Combine(dir, "missing.png");
        Assert.Equal("", area.BackImage);

        // A maximum of 0 after 50 leaves 50 in place; a negative maximum becomes NaN, the
        // automatic maximum.
        prop.AxisYMaximum = 50;
        prop.AxisYMaximum = 0;
        Assert.Equal(50, area.AxisY.Maximum);
        prop.AxisXMaximum = -5;
        Assert.True(double.IsNaN(area.AxisX.Maximum));
    }

    [Fact]
    public void ResultChartPropertiesSwitchTheirLegendItems()
    {
        BindingClassChartPropResult prop = (BindingClassChartPropResult)form.resultPropertyGrid.SelectedObject;
        Legend legend = form.resultChart.Legends["Legend1"];
        // Legend item 0 is Variability and item 1 is Stuttering, as the designer adds them. Hiding
        // a series turns off only its own item, and a colour reaches the series and its own item
        // only.
        prop.VariabilityVisible = false;
        prop.StutteringColor = Color.Blue;
        Assert.False(form.resultChart.Series["SerVariability"].Enabled);
        Assert.False(legend.CustomItems[0].Enabled);
        Assert.True(legend.CustomItems[1].Enabled);
        Assert.Equal(Color.Blue, form.resultChart.Series["SerStuttering"].Color);
        Assert.Equal(Color.Blue, legend.CustomItems[1].Color);
        Assert.NotEqual(Color.Blue, legend.CustomItems[0].Color);
    }

    [Fact]
    public void NewVersionNoticeShowsOnlyForANewerPublishedVersion()
    {
        Assert.Empty(ShowNewForm());
        Write("version.txt", "1.0.0.0\nhttp://localhost:8000/FLAPresenter.zip\n");
        Assert.Empty(ShowNewForm());
        Write("version.txt", "1.2.0.0\nhttp://localhost:8000/FLAPresenter.zip\nabout this file\n");
        frmNewVersion notice = Assert.IsType<frmNewVersion>(Assert.Single(ShowNewForm()));
        Assert.Contains("1.2.0.0", notice.versionLabel.Text);
        Assert.Equal("http://localhost:8000/FLAPresenter.zip", notice.webLinkLabel.Tag);
    }

    static List<Form> ShowNewForm()
    {
        using (Form1 shown = new Form1())
            return Dialogs(() => { shown.Show(); Application.DoEvents(); });
    }
}
