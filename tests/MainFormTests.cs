using Anonym.Windows.Forms;
using Jo.App.Properties;
using System;
using System.Windows.Forms;
using Xunit;

public class MainFormTests
{
	[Fact]
	public void StartOpensANewFileInTheChannelEditor()
	{
		using (MainForm main = App.Start())
		{
			Assert.Matches(@"^RAD-200\(V\)-\d+ - RAD-200$", main.Text);
			Assert.IsType<ChannelEditorForm>(Assert.Single(main.MdiChildren));
			Assert.Equal("RAD-200", App.Get<ToolStripStatusLabel>(main, "ModelStatusLabel").Text);
			Assert.Equal("136-174MHz", App.Get<ToolStripStatusLabel>(main, "LimitsStatusLabel").Text);
			Assert.False(App.Get<ToolStripMenuItem>(main, "WriteFPGAToolStripMenu").Visible);
			main.Close();
		}
	}

	[Fact]
	public void NewClearsTheChannels()
	{
		using (MainForm main = App.Start())
		{
			SensorData.Readings[0, 0] = 146.5m;
			SensorData.Status = 4;
			App.Call(main, "RunApp");
			Assert.Equal(0m, SensorData.Readings[0, 0]);
			Assert.Equal(0, SensorData.Status);
			main.Close();
		}
	}

	[Fact]
	public void SaveAndOpenGiveBackTheChannelsOptionsAndModel()
	{
		string file = App.TempFile();
		using (MainForm main = App.Start(2, 1))
		{
			SensorData.Readings[0, 20] = 446.00625m;
			SensorData.Readings[1, 20] = 446.1m;
			SensorData.Labels[0, 20] = "D023N";
			SensorData.Labels[1, 20] = "88.5";
			SensorData.Alarms[20] = 1;
			SensorData.Errors[20] = 1;
			SensorData.Status = 5;
			SensorData.Temperature = 3;
			SensorData.Pressure = 2;
			App.Set(main, "CurrentFile", file);
			App.Call(main, "Serialize");
			App.Use(0, 0);
			App.Call(main, "Deserialize", file);
			Assert.Equal("RAD-220", SensorData.Layout.GetName());
			Assert.Equal("U", SensorData.Session.GetName());
			Assert.Equal(446.00625m, SensorData.Readings[0, 20]);
			Assert.Equal(446.1m, SensorData.Readings[1, 20]);
			Assert.Equal("D023N", SensorData.Labels[0, 20]);
			Assert.Equal("88.5", SensorData.Labels[1, 20]);
			Assert.Equal(new int[] { 1, 0, 0, 1 }, new int[] { SensorData.Alarms[20], SensorData.Warnings[20], SensorData.Faults[20], SensorData.Errors[20] });
			Assert.Equal(new int[] { 5, 3, 2 }, new int[] { SensorData.Status, SensorData.Temperature, SensorData.Pressure });
			Assert.StartsWith(System.IO.Path.GetFileNameWithoutExtension(file), main.Text);
			main.Close();
		}
	}

	[Fact]
	public void ModelRangeChangesTheModelAndBand()
	{
		using (MainForm main = App.Start())
		{
			try
			{
				using (ModelRangeForm form = new ModelRangeForm())
				{
					App.Get<ComboBox>(form, "modelComboBox").SelectedIndex = 1;
					App.Get<ComboBox>(form, "rangeComboBox").SelectedIndex = 1;
					App.Call(form, "SaveSelection");
				}
				App.Call(main, "RunApp");
				Assert.Same(ProductCatalog.GetProducts()[1], SensorData.Layout);
				Assert.Same(SensorData.Layout.GetItems()[1], SensorData.Session);
				Assert.Equal(new int[] { 1, 1 }, new int[] { Settings.Default.Model, Settings.Default.Range });
				Assert.Equal(32, SensorData.Labels.GetLength(1));
				Assert.Matches(@"^RAD-210\(U\)-\d+ - RAD-200$", main.Text);
				Assert.Equal("400-470MHz", App.Get<ToolStripStatusLabel>(main, "LimitsStatusLabel").Text);
			}
			finally
			{
				Settings.Default.Model = 0;
				Settings.Default.Range = 0;
				Settings.Default.Save();
				main.Close();
			}
		}
	}

	[Fact]
	public void EditingAChannelRoundsTheFrequencyAndNormalizesTheTone()
	{
		using (MainForm main = App.Start())
		{
			DataGridView grid = App.Get<DataGridView>(main.MdiChildren[0], "dataGridView1");
			MainFormTests.Edit(grid, 1, "146.52");
			MainFormTests.Edit(grid, 2, "180");
			MainFormTests.Edit(grid, 3, "d23n");
			Assert.Equal(146.51875m, SensorData.Readings[0, 0]);
			Assert.Equal(174m, SensorData.Readings[1, 0]);
			Assert.Equal("D023N", SensorData.Labels[0, 0]);
			Assert.False(SensorData.Enabled);
			main.Close();
		}
	}

	private static void Edit(DataGridView grid, int column, string text)
	{
		grid.CurrentCell = grid[column, 0];
		grid.BeginEdit(false);
		grid.EditingControl.Text = text;
		grid.CurrentCell = grid[0, 1];
	}

	[Fact]
	public void OptionsShowAndStoreTheRadioWideValues()
	{
		using (MainForm main = App.Start(1, 0))
		{
			SensorData.Temperature = 120;
			OptionsForm form = new OptionsForm();
			form.MdiParent = main;
			form.Show();
			ExNumericUpDown timeOut = App.Get<ExNumericUpDown>(form, "randomSpeedUpDown");
			Assert.Equal(120m, timeOut.Value);
			Assert.False(App.Get<ComboBox>(form, "initialAssyCombo").Visible);
			timeOut.Value = 0m;
			Assert.Equal("_disabled", timeOut.Text);
			App.Call(form, "OnRandomSpeedValidated", null, EventArgs.Empty);
			App.Get<ComboBox>(form, "longSetNoCombo").SelectedIndex = 1;
			App.Call(form, "OnLongSetNoValidated", null, EventArgs.Empty);
			Assert.Equal(0, SensorData.Temperature);
			Assert.Equal(2, SensorData.GetLevel());
			main.Close();
		}
	}

	[Fact]
	public void OptionsKeepTheTimeOutInStepsWhenTheirWindowCloses()
	{
		using (MainForm main = App.Start())
		{
			OptionsForm form = new OptionsForm();
			form.MdiParent = main;
			form.Show();
			App.Get<ComboBox>(form, "size2Combo").SelectedIndex = 5;
			App.Get<ComboBox>(form, "initialAssyCombo").SelectedIndex = 3;
			App.Get<Button>(form, "okButton").PerformClick();
			Assert.True(form.IsDisposed);
			Assert.Equal(new int[] { 3, 5 }, new int[] { SensorData.Temperature, SensorData.Status });
			main.Close();
		}
	}

	[Fact]
	public void AboutViewAndWindowMenusWork()
	{
		using (MainForm main = App.Start())
		{
			Assert.Equal(new string[] { "RAD-200" }, App.Dismissing(delegate { App.Call(main, "OnAbout", null, EventArgs.Empty); }));
			App.Get<ToolStripMenuItem>(main, "ToolbarToolStripMenuItem").PerformClick();
			Assert.False(App.Get<ToolStrip>(main, "ToolStrip").Visible);
			Assert.False(Settings.Default.Tool);
			App.Get<ToolStripMenuItem>(main, "ToolbarToolStripMenuItem").PerformClick();
			Assert.True(Settings.Default.Tool);
			App.Get<ToolStripMenuItem>(main, "CascadeToolStripMenuItem").PerformClick();
			App.Get<ToolStripMenuItem>(main, "CloseAllToolStripMenuItem").PerformClick();
			Assert.Empty(main.MdiChildren);
			main.Close();
		}
	}
}
