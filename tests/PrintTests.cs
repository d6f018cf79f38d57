/*
 * Prints the channel table through TablePrinter two ways: into a preview controller, counting its
 * pages, and to the default printer, waiting for a finished PDF in the user's PDF folder. Any
 * message box during printing fails the test, since App.Dismissing must return none.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

// File > Print and Print Preview against the PDF printer that stubs/printer.sh sets up.
public class PrintTests
{
	[Fact]
	public void PreviewGivesThePagesTheChannelsCallFor()
	{
		using (MainForm main = App.Start(2, 0))
		{
			SensorData.Frequencies[0, 0] = 146.52m;
			// Filling channel 47 of RAD-220's 48 pushes the table past one page.
			SensorData.Frequencies[0, 47] = 150m;
			TablePrinter printer = new TablePrinter();
			PrintDocument document = App.Get<PrintDocument>(printer, "pd_");
			PreviewPrintController preview = new PreviewPrintController();
			document.PrintController = preview;
			Assert.Empty(App.Dismissing(document.Print));
			Assert.True(preview.GetPreviewPageInfo().Length > 1);
			// The preview's page count must match TablePrinter's own page total.
			Assert.Equal(App.Get<int>(printer, "totalPages"), preview.GetPreviewPageInfo().Length);
			main.Close();
		}
	}

	private static bool Printed(DirectoryInfo folder, DateTime start)
	{
		folder.Refresh();
		// Only files written since start count, and only complete ones, so a PDF still being
		// written is checked again later.
		return folder.Exists && folder.GetFiles("*.pdf").Where(file => file.LastWriteTime >= start).Select(file => File.ReadAllText(file.FullName)).Any(text => text.StartsWith("%PDF") && text.TrimEnd().EndsWith("%%EOF"));
	}

	[Fact]
	public void PrintSendsAJobThatArrivesAsAPdf()
	{
		DirectoryInfo folder = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"));
		DateTime start = DateTime.Now.AddSeconds(-1);
		using (MainForm main = App.Start())
		{
			SensorData.Frequencies[0, 0] = 146.52m;
			Assert.Empty(App.Dismissing(new TablePrinter().PrintReport));
			main.Close();
		}
		// Polls every 100 ms for up to 60 seconds.
		for (int i = 0; i < 600 && !PrintTests.Printed(folder, start); i++)
		{
			Thread.Sleep(100);
		}
		Assert.True(PrintTests.Printed(folder, start));
	}
}
