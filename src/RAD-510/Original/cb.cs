using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

internal sealed class SensorData
{
	public delegate void StateHandler();

	private static SensorData.StateHandler readyHandlers;

	private static SensorData.StateHandler updatedHandlers;

	public static bool Enabled;

	public static Product Layout;

	public static FrequencyBand Session;

	public static int Mode;

	public static int Status;

	private static int level;

	public static int Temperature;

	public static int Humidity;

	public static int Pressure;

	public static decimal[,] Readings;

	public static string[,] Labels;

	public static int[] Alarms;

	public static int[] Warnings;

	public static int[] Faults;

	public static int[] Errors;

	public static int[] Codes;

	public static string Note;

	public static byte[][] Frames;

	public static string Title;

	public static readonly string Signature;

	static SensorData()
	{
		SensorData.Layout = ProductCatalog.GetProducts()[Jo.App.Properties.Settings.Default.Model];
		SensorData.Session = SensorData.Layout.GetItems()[Jo.App.Properties.Settings.Default.Range];
		SensorData.Note = Jo.App.Properties.Settings.Default.Port;
		SensorData.Enabled = true;
	}

	public static void AddReadyHandler(SensorData.StateHandler handler)
	{
		SensorData.StateHandler current = SensorData.readyHandlers;
		SensorData.StateHandler expected;
		do
		{
			expected = current;
			SensorData.StateHandler value = (SensorData.StateHandler)Delegate.Combine(expected, handler);
			current = Interlocked.CompareExchange<SensorData.StateHandler>(ref SensorData.readyHandlers, value, expected);
		}
		while ((object)current != (object)expected);
	}

	public static void RemoveReadyHandler(SensorData.StateHandler handler)
	{
		SensorData.StateHandler current = SensorData.readyHandlers;
		SensorData.StateHandler expected;
		do
		{
			expected = current;
			SensorData.StateHandler value = (SensorData.StateHandler)Delegate.Remove(expected, handler);
			current = Interlocked.CompareExchange<SensorData.StateHandler>(ref SensorData.readyHandlers, value, expected);
		}
		while ((object)current != (object)expected);
	}

	public static void AddUpdatedHandler(SensorData.StateHandler handler)
	{
		SensorData.StateHandler current = SensorData.updatedHandlers;
		SensorData.StateHandler expected;
		do
		{
			expected = current;
			SensorData.StateHandler value = (SensorData.StateHandler)Delegate.Combine(expected, handler);
			current = Interlocked.CompareExchange<SensorData.StateHandler>(ref SensorData.updatedHandlers, value, expected);
		}
		while ((object)current != (object)expected);
	}

	public static void RemoveUpdatedHandler(SensorData.StateHandler handler)
	{
		SensorData.StateHandler current = SensorData.updatedHandlers;
		SensorData.StateHandler expected;
		do
		{
			expected = current;
			SensorData.StateHandler value = (SensorData.StateHandler)Delegate.Remove(expected, handler);
			current = Interlocked.CompareExchange<SensorData.StateHandler>(ref SensorData.updatedHandlers, value, expected);
		}
		while ((object)current != (object)expected);
	}

	public static void NotifyReady()
	{
		SensorData.StateHandler handler = SensorData.readyHandlers;
		if (handler != null)
		{
			handler();
		}
	}

	public static void NotifyFailed()
	{
		SensorData.StateHandler handler = SensorData.updatedHandlers;
		if (handler != null)
		{
			handler();
		}
	}

	public static void OnValidating(object sender, CancelEventArgs e)
	{
		SensorData.NotifyFailed();
	}

	public static void OnChanged(object sender, EventArgs e)
	{
		SensorData.Enabled = false;
	}

	public static int GetLevel()
	{
		if (SensorData.level == 1)
		{
			return 0;
		}
		return SensorData.level;
	}

	public static void SetLevel(int value)
	{
		SensorData.level = value;
	}

	public static void NotifyStopped()
	{
		int channels = SensorData.Layout.ChannelCount();
		SensorData.Readings = new decimal[2, channels];
		SensorData.Labels = new string[2, channels];
		SensorData.Alarms = new int[channels];
		SensorData.Warnings = new int[channels];
		SensorData.Faults = new int[channels];
		SensorData.Errors = new int[channels];
		SensorData.Codes = new int[channels];
		SensorData.Frames = new byte[channels + 1][];
		SensorData.Mode = 0;
		SensorData.Status = 0;
		SensorData.level = 0;
		SensorData.Temperature = 0;
		SensorData.Humidity = 0;
		SensorData.Pressure = 0;
		ToneCodes.EnsureCodeLists();
	}
}
