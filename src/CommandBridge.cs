/*
 * Writes to a serial port and waits for one reply byte after each write; only a byte of value 6
 * counts as acknowledgement, and any other byte or a read timeout counts as failure.
 */
using Anonym.IO.Ports.Protocol_v1;
using System.IO;

internal sealed class CommandBridge
{
	internal static ProSerialPort Port;

	internal static bool SendToPort(ProSerialPort port, out string infoMsg)
	{
		infoMsg = string.Empty;
		for (int i = 0; i < SensorData.Frames.Length; i++)
		{
			// Sends the first 22 bytes of each frame and stops at the first frame that is not
			// acknowledged, putting that frame's index into infoMsg.
			port.Write(SensorData.Frames[i], 0, 22);
			if (!CommandBridge.Acknowledged(port))
			{
				infoMsg = string.Format(SlotMap.Slots[10][9], i);
				return false;
			}
		}
		return true;
	}
	internal static bool SendCommand(string command)
	{
		CommandBridge.Port.Write(command);
		return CommandBridge.Acknowledged(CommandBridge.Port);
	}
	private static bool Acknowledged(ProSerialPort port)
	{
		try
		{
			return port.ReadByte() == 6;
		}
		catch (System.TimeoutException)
		{
			return false;
		}
	}
}
