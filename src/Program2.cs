using Anonym.Register;
using Jo.App.Properties;
using System.Windows.Forms;

internal static class Program2
{
	public static void Main()
	{
		Application.EnableVisualStyles();
		RegisterServer.Language = Settings.Default.Language;
		if (!SlotMap.LoadSlots())
		{
			MessageBox.Show("The language file could not be read.", Application.ProductName);
			return;
		}
		Application.Run(new MainForm2());
	}
}
