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
			// A new file is named model, band in parentheses, then a number; the part after the
			// dash stays RAD-200 even after the model changes, as the model-range test shows.
			Assert.Matches(@"^RAD-200\(V\)-\d+ - RAD-200$", main.Text);
			Assert.IsType<ChannelEditorForm>(Assert.Single(main.MdiChildren));
			Assert.Equal("RAD-200", App.Get<ToolStripStatusLabel>(main, "ModelStatusLabel").Text);
			// The V band of RAD-200 spans 136 to 174 MHz.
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
			SensorData.Frequencies[0, 0] = 146.5m;
			SensorData.Squelch = 4;
			// Calling RunApp resets both the channel data and the radio-wide options.
			App.Call(main, "RunApp");
			Assert.Equal(0m, SensorData.Frequencies[0, 0]);
			Assert.Equal(0, SensorData.Squelch);
			main.Close();
		}
	}

	[Fact]
	public void SaveAndOpenGiveBackTheChannelsOptionsAndModel()
	{
		string file = App.TempFile();
		// Model 2 is RAD-220 and band 1 is U, so the restored model and band differ from what
		// App.Use sets next.
		using (MainForm main = App.Start(2, 1))
		{
			SensorData.Frequencies[0, 20] = 446.00625m;
			SensorData.Frequencies[1, 20] = 446.1m;
			SensorData.Tones[0, 20] = "D023N";
			SensorData.Tones[1, 20] = "88.5";
			SensorData.TxPowers[20] = 1;
			SensorData.PttIds[20] = 1;
			SensorData.Squelch = 5;
			SensorData.TimeOut = 3;
			SensorData.ScanMode = 2;
			// Setting CurrentFile lets Serialize write there without asking for a name.
			App.Set(main, "CurrentFile", file);
			App.Call(main, "Serialize");
			// Switching to RAD-200 V and resetting means every value checked below must come from
			// the file.
			App.Use(0, 0);
			App.Call(main, "Deserialize", file);
			Assert.Equal("RAD-220", SensorData.Model.GetName());
			Assert.Equal("U", SensorData.Band.GetName());
			Assert.Equal(446.00625m, SensorData.Frequencies[0, 20]);
			Assert.Equal(446.1m, SensorData.Frequencies[1, 20]);
			Assert.Equal("D023N", SensorData.Tones[0, 20]);
			Assert.Equal("88.5", SensorData.Tones[1, 20]);
			// Bandwidth and scan were never set, so their 0 shows they are restored as stored
			// rather than copied from neighbours.
			Assert.Equal(new int[] { 1, 0, 0, 1 }, new int[] { SensorData.TxPowers[20], SensorData.Bandwidths[20], SensorData.Scans[20], SensorData.PttIds[20] });
			Assert.Equal(new int[] { 5, 3, 2 }, new int[] { SensorData.Squelch, SensorData.TimeOut, SensorData.ScanMode });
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
					// At 400 wide the button panel must stretch to the full client width.
					form.ClientSize = new System.Drawing.Size(400, 200);
					Assert.Equal(400, App.Get<Panel>(form, "buttonPanel").Width);
					App.Get<ComboBox>(form, "modelComboBox").SelectedIndex = 1;
					App.Get<ComboBox>(form, "rangeComboBox").SelectedIndex = 1;
					// SaveSelection stores the two indexes in Settings; the RunApp call below
					// applies them, growing the tone table to RAD-210's 32 channels.
					App.Call(form, "SaveSelection");
				}
				App.Call(main, "RunApp");
				Assert.Same(ProductCatalog.GetProducts()[1], SensorData.Model);
				Assert.Same(SensorData.Model.GetBands()[1], SensorData.Band);
				Assert.Equal(new int[] { 1, 1 }, new int[] { Settings.Default.Model, Settings.Default.Range });
				Assert.Equal(32, SensorData.Tones.GetLength(1));
				Assert.Matches(@"^RAD-210\(U\)-\d+ - RAD-200$", main.Text);
				Assert.Equal("400-470MHz", App.Get<ToolStripStatusLabel>(main, "LimitsStatusLabel").Text);
			}
			finally
			{
				// Put back model 0, band 0 and save, since later tests and runs start from these
				// settings.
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
			// Column 1 is the receive frequency, 2 the transmit frequency, 3 the receive tone;
			// 146.52 becomes 146.51875 and 180 is held to the band top of 174.
			MainFormTests.Edit(grid, 1, "146.52");
			MainFormTests.Edit(grid, 2, "180");
			MainFormTests.Edit(grid, 3, "d23n");
			Assert.Equal(146.51875m, SensorData.Frequencies[0, 0]);
			Assert.Equal(174m, SensorData.Frequencies[1, 0]);
			Assert.Equal("D023N", SensorData.Tones[0, 0]);
			Assert.False(SensorData.Saved);
			main.Close();
		}
	}

	private static void Edit(DataGridView grid, int column, string text)
	{
		// Moving the current cell to another row ends the edit and commits the text into
		// SensorData.
		grid.CurrentCell = grid[column, 0];
		grid.BeginEdit(false);
		grid.EditingControl.Text = text;
		grid.CurrentCell = grid[0, 1];
	}

	[Fact]
	public void OptionsShowAndStoreTheRadioWideValues()
	{
		// RAD-210 keeps its time-out in seconds and has no time-out steps, so the seconds box
		// shows 120 and the steps combo is hidden.
		using (MainForm main = App.Start(1, 0))
		{
			SensorData.TimeOut = 120;
			OptionsForm form = new OptionsForm();
			form.MdiParent = main;
			form.Show();
			ExNumericUpDown timeOut = App.Get<ExNumericUpDown>(form, "randomSpeedUpDown");
			Assert.Equal(120m, timeOut.Value);
			Assert.False(App.Get<ComboBox>(form, "initialAssyCombo").Visible);
			timeOut.Value = 0m;
			// At its minimum the stub up-down shows its MinimumText in place of 0.
			Assert.Equal("_disabled", timeOut.Text);
			// The Validated handlers are called directly to store the values; combo index 1 stores
			// battery save 2.
			App.Call(form, "OnRandomSpeedValidated", null, EventArgs.Empty);
			App.Get<ComboBox>(form, "longSetNoCombo").SelectedIndex = 1;
			App.Call(form, "OnLongSetNoValidated", null, EventArgs.Empty);
			Assert.Equal(0, SensorData.TimeOut);
			Assert.Equal(2, SensorData.GetBatterySave());
			// A key-down message for the form; Ctrl+S must show exactly one message box, with slot
			// 12/18 text.
			Message key = Message.Create(form.Handle, 0x100, IntPtr.Zero, IntPtr.Zero);
			Assert.Equal(new string[] { SlotMap.Slots[12][18] }, App.Dismissing(delegate { App.Call(form, "ProcessCmdKey", key, Keys.Control | Keys.S); }));
			form.ActiveControl = App.Get<ComboBox>(form, "longSetNoCombo");
			// Return on a combo is handled and moves focus off it.
			Assert.True((bool)App.Call(form, "ProcessCmdKey", key, Keys.Return));
			Assert.NotSame(App.Get<ComboBox>(form, "longSetNoCombo"), form.ActiveControl);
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
			// For RAD-200, squelch index 5 and time-out steps index 3 are stored as 5 and 3 when
			// OK closes and disposes the form.
			App.Get<ComboBox>(form, "size2Combo").SelectedIndex = 5;
			App.Get<ComboBox>(form, "initialAssyCombo").SelectedIndex = 3;
			App.Get<Button>(form, "okButton").PerformClick();
			Assert.True(form.IsDisposed);
			Assert.Equal(new int[] { 3, 5 }, new int[] { SensorData.TimeOut, SensorData.Squelch });
			main.Close();
		}
	}

	[Fact]
	public void AboutViewAndWindowMenusWork()
	{
		using (MainForm main = App.Start())
		{
			// The About box text is just the product name.
			Assert.Equal(new string[] { "RAD-200" }, App.Dismissing(delegate { App.Call(main, "OnAbout", null, EventArgs.Empty); }));
			// Clicking the toolbar item twice hides then shows the toolbar, and Settings.Tool
			// follows each time.
			App.Get<ToolStripMenuItem>(main, "ToolbarToolStripMenuItem").PerformClick();
			Assert.False(App.Get<ToolStrip>(main, "ToolStrip").Visible);
			Assert.False(Settings.Default.Tool);
			App.Get<ToolStripMenuItem>(main, "ToolbarToolStripMenuItem").PerformClick();
			Assert.True(Settings.Default.Tool);
			App.Get<ToolStripMenuItem>(main, "CascadeToolStripMenuItem").PerformClick();
			new OptionsForm { MdiParent = main }.Show();
			// Tiling two children vertically places them side by side: same top, different left.
			App.Get<ToolStripMenuItem>(main, "VerticalToolStripMenuItem").PerformClick();
			Assert.Equal(main.MdiChildren[0].Top, main.MdiChildren[1].Top);
			Assert.NotEqual(main.MdiChildren[0].Left, main.MdiChildren[1].Left);
			App.Get<ToolStripMenuItem>(main, "CloseAllToolStripMenuItem").PerformClick();
			Assert.Empty(main.MdiChildren);
			main.Close();
		}
	}
}
