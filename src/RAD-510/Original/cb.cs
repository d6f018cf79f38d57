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

	public static PriceBand Session;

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
		CommandInvoker invoker = Bridge.ug();
		Stream stream = Bridge.uh();
		invoker.bao(stream, "%YqO&\\$riU", null);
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
		CommandInvoker invoker = Bridge.ug();
		Stream stream = Bridge.uh();
		invoker.bao(stream, "2MS]M\\$riU", null);
	}

	public static void NotifyFailed()
	{
		CommandInvoker invoker = Bridge.ug();
		Stream stream = Bridge.uh();
		invoker.bao(stream, "6\\`(Z\\$riU", null);
	}

	public static void OnValidating(object sender, CancelEventArgs e)
	{
		object[] args = new object[2];
		args[0] = sender;
		args[1] = e;
		CommandInvoker invoker = Bridge.ug();
		Stream stream = Bridge.uh();
		invoker.bao(stream, "9_Ps)\\$riU", args);
	}

	public static void OnChanged(object sender, EventArgs e)
	{
		object[] args = new object[2];
		args[0] = sender;
		args[1] = e;
		CommandInvoker invoker = Bridge.ug();
		Stream stream = Bridge.uh();
		invoker.bao(stream, "r:IJ-\\$riU", args);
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
		CommandInvoker invoker = Bridge.ug();
		Stream stream = Bridge.uh();
		invoker.bao(stream, "E/qE:\\$riU", null);
	}
}
