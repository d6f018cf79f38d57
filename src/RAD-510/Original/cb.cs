/*
 * Keeps the whole radio configuration in static fields shared across the program: the chosen
 * product and band, global options, per-channel arrays and the raw frames built from them. The
 * static constructor restores product, band and port from saved settings. Reset sizes every
 * per-channel array from the product's channel count. Ready and updated handler lists are edited
 * without locks and fired by NotifyReady and NotifyUpdate, while control events arrive through
 * OnValidating and OnChanged.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

internal sealed class SensorData
{
	public delegate void StateHandler();

	private static SensorData.StateHandler readyHandlers;

	private static SensorData.StateHandler updatedHandlers;

	/// <summary>
	/// Cleared by OnChanged; starts true, so a freshly loaded configuration counts as unchanged.
	/// </summary>
	public static bool Saved;

	public static Product Model;

	public static FrequencyBand Band;

	public static int Vox;

	public static int Squelch;

	private static int batterySave;

	public static int TimeOut;

	public static int VoicePrompt;

	public static int ScanMode;

	/// <summary>
	/// Row 0 is written at the layout's receive frequency place and row 1 at its transmit place; a
	/// zero in row 0 makes FrameBuilder skip the channel's other fields.
	/// </summary>
	public static decimal[,] Frequencies;

	public static string[,] Tones;

	public static int[] TxPowers;

	public static int[] Bandwidths;

	public static int[] Scans;

	public static int[] PttIds;

	public static int[] Talkarounds;

	public static string PortName;

	/// <summary>
	/// One frame per channel, plus frame 0, which carries the global options.
	/// </summary>
	public static byte[][] Frames;

	public static string Title;

	public static readonly string Signature;

	static SensorData()
	{
		// The saved Model and Range settings are indexes into the product list and into that
		// product's band list.
		SensorData.Model = ProductCatalog.GetProducts()[Jo.App.Properties.Settings.Default.Model];
		SensorData.Band = SensorData.Model.GetBands()[Jo.App.Properties.Settings.Default.Range];
		SensorData.PortName = Jo.App.Properties.Settings.Default.Port;
		SensorData.Saved = true;
	}

	public static void AddReadyHandler(SensorData.StateHandler handler)
	{
		SensorData.StateHandler current = SensorData.readyHandlers;
		SensorData.StateHandler expected;
		// Retries until no other thread replaced the list between reading it and swapping in the
		// combined one, so concurrent adds are not lost.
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
		// Same compare-and-swap loop with Delegate.Remove; removing a handler that is not in the
		// list leaves the list as it was.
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
		// Copying to a local first means a handler removed on another thread after the null check
		// cannot leave a null to invoke.
		SensorData.StateHandler handler = SensorData.readyHandlers;
		if (handler != null)
		{
			handler();
		}
	}

	public static void NotifyUpdate()
	{
		SensorData.StateHandler handler = SensorData.updatedHandlers;
		if (handler != null)
		{
			handler();
		}
	}

	public static void OnValidating(object sender, CancelEventArgs e)
	{
		SensorData.NotifyUpdate();
	}

	public static void OnChanged(object sender, EventArgs e)
	{
		SensorData.Saved = false;
	}

	public static int GetBatterySave()
	{
		// A stored 1 is reported as 0, so frames carry 0 for both; other values pass through.
		if (SensorData.batterySave == 1)
		{
			return 0;
		}
		return SensorData.batterySave;
	}

	public static void SetBatterySave(int value)
	{
		SensorData.batterySave = value;
	}

	public static void Reset()
	{
		// Every per-channel array is replaced, discarding loaded data; Frames gets one extra slot
		// for the options frame at index 0.
		int channels = SensorData.Model.ChannelCount();
		SensorData.Frequencies = new decimal[2, channels];
		SensorData.Tones = new string[2, channels];
		SensorData.TxPowers = new int[channels];
		SensorData.Bandwidths = new int[channels];
		SensorData.Scans = new int[channels];
		SensorData.PttIds = new int[channels];
		SensorData.Talkarounds = new int[channels];
		SensorData.Frames = new byte[channels + 1][];
		SensorData.Vox = 0;
		SensorData.Squelch = 0;
		SensorData.batterySave = 0;
		SensorData.TimeOut = 0;
		SensorData.VoicePrompt = 0;
		SensorData.ScanMode = 0;
		ToneCodes.EnsureCodeLists();
	}
}
