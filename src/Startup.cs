/*
 * Starts the program: passes the saved language to RegisterServer, loads the text slots, and runs
 * MainForm only if they loaded.
 */
using Anonym.Register;
using Jo.App.Properties;
using System.Windows.Forms;

internal static class Startup
{
	public static void Run()
	{
		Application.EnableVisualStyles();
		RegisterServer.Language = Settings.Default.Language;
		if (!SlotMap.LoadSlots())
		{
			MessageBox.Show("The language file could not be read.", Application.ProductName);
			return;
		}
		Application.Run(new MainForm());
	}
}
