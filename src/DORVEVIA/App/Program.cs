using System;

internal static class Program
{
	[STAThread]
	private static void Start()
	{
		Program2.Main();
	}
}
