using Anonym.IO.Ports.Protocol_v1;
using System.IO;

internal sealed class CommandBridge
{
	internal static bool SendToPort(ProSerialPort port, out string infoMsg)
	{
		object[] array = new object[]
		{
			port,
			null
		};
		CommandInvoker invoker = Bridge.ug();
		Stream stream = Bridge.uh();
		try
		{
			return (bool)invoker.yi(stream, "", array);
		}
		finally
		{
			infoMsg = (string)array[1];
		}
	}
	internal static bool SendCommand(string command)
	{
		object[] array = new object[]
		{
			command
		};
		return (bool)Bridge.ug().yi(Bridge.uh(), "_je-E\\$riU", array);
	}
}
