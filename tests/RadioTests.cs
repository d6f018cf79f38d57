using Jo.App.Properties;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// CPU > Read and Write and Settings > Port against the stand-in radio that stubs/radio/start.sh starts.
public class RadioTests
{
	/// <summary>
	/// Climbs four folders up from the test output folder to reach the repository's stubs folder.
	/// </summary>
	private static readonly string RadioPort = Path.GetFullPath(Path.Combine(App.Folder, "../../../../stubs/radio/build/program-port"));

	// Runs the read or write dialog as CPU > Read and Write do, until it ends; gives back its message.
	private static string Transfer(bool read)
	{
		using (ReadWriteForm form = new ReadWriteForm(read))
		{
			form.Show();
			Button close = App.Get<Button>(form, "closeButton");
			// Up to 3000 × 10 ms, about 30 seconds; DoEvents lets the worker's Invoke calls run,
			// which would otherwise stay blocked on this UI thread.
			for (int i = 0; i < 3000 && !close.Enabled; i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return App.Get<Label>(form, "statusLabel").Text;
		}
	}

	[Fact]
	public void PortChangeListsTheRadiosPortAndChoosesIt()
	{
		using (MainForm main = App.Start())
		{
			// Single fails if the radio's path is missing from the port menu or listed twice.
			ToolStripMenuItem port = App.Get<ToolStripMenuItem>(main, "PortChangeToolStripMenuItem").DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == RadioTests.RadioPort);
			port.PerformClick();
			Assert.True(port.Checked);
			Assert.Equal(RadioTests.RadioPort, Settings.Default.Port);
			Assert.Equal(RadioTests.RadioPort, SensorData.PortName);
			Assert.Equal(RadioTests.RadioPort, App.Get<ToolStripStatusLabel>(main, "PortStatusLabel").Text);
			main.Close();
		}
	}

	[Fact]
	public void WriteThenReadGivesBackTheChannelsAndOptions()
	{
		// RAD-210 has time-out in seconds and a scan mode, so 60 and 3 can make the trip.
		using (MainForm main = App.Start(1, 0))
		{
			SensorData.PortName = RadioTests.RadioPort;
			SensorData.Frequencies[0, 0] = 146.52m;
			SensorData.Frequencies[0, 20] = 151.0125m;
			SensorData.Frequencies[1, 20] = 146.0125m;
			SensorData.Tones[0, 20] = "D754I";
			SensorData.Tones[1, 20] = "88.5";
			SensorData.Bandwidths[20] = 1;
			SensorData.Talkarounds[20] = 1;
			SensorData.TimeOut = 60;
			SensorData.ScanMode = 3;
			Assert.Equal(SlotMap.Slots[10][5], RadioTests.Transfer(false));
			// Clearing before the read proves the values checked afterwards came from the radio.
			App.Call(main, "RunApp");
			Assert.Equal(0m, SensorData.Frequencies[0, 20]);
			Assert.Equal(SlotMap.Slots[10][4], RadioTests.Transfer(true));
			Assert.Equal(new decimal[] { 146.52m, 151.0125m, 146.0125m }, new decimal[] { SensorData.Frequencies[0, 0], SensorData.Frequencies[0, 20], SensorData.Frequencies[1, 20] });
			Assert.Equal(new string[] { "D754I", "88.5" }, new string[] { SensorData.Tones[0, 20], SensorData.Tones[1, 20] });
			Assert.Equal(new int[] { 1, 1, 60, 3 }, new int[] { SensorData.Bandwidths[20], SensorData.Talkarounds[20], SensorData.TimeOut, SensorData.ScanMode });
			Assert.False(SensorData.Saved);
			// The grid shows five decimals, so the channel editor was refreshed after the read.
			Assert.Equal("146.52000", App.Get<DataGridView>(main.MdiChildren[0], "dataGridView1")[1, 0].Value);
			main.Close();
		}
	}

	[Fact]
	public void ReadWithNoRadioAnsweringLeavesTheDataAsItWas()
	{
		string quiet = Path.Combine(Path.GetTempPath(), "quiet-port");
		// Old links are removed first so the wait below sees the ones this socat makes.
		File.Delete(quiet);
		File.Delete(quiet + "-end");
		using (MainForm main = App.Start())
		using (Process line = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + quiet + " pty,raw,echo=0,link=" + quiet + "-end") { UseShellExecute = false }))
		{
			// Waits up to 5 seconds for socat to create both ends.
			for (int i = 0; i < 100 && !(File.Exists(quiet) && File.Exists(quiet + "-end")); i++)
			{
				Thread.Sleep(50);
			}
			SensorData.Frequencies[0, 0] = 146.52m;
			SensorData.PortName = quiet;
			// Nothing answers on the other end, so the PROGRAM command fails before any frame is
			// asked for.
			Assert.Equal(SlotMap.Slots[10][8], RadioTests.Transfer(true));
			SensorData.PortName = "/dev/no-such-port";
			// A path that does not exist fails at Open and is named in the message.
			Assert.Equal(string.Format(SlotMap.Slots[10][7], "/dev/no-such-port"), RadioTests.Transfer(true));
			// Neither failed read changed the loaded data.
			Assert.Equal(146.52m, SensorData.Frequencies[0, 0]);
			line.Kill();
			main.Close();
		}
	}
}
