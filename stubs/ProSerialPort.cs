// Stand-in for the maker's Anonym.IO.Ports.Protocol_v1 serial protocol library:
// the port itself is the framework's SerialPort.
using System.IO.Ports;

namespace Anonym.IO.Ports.Protocol_v1
{
	public class ProSerialPort : SerialPort
	{
		public static bool CheckData(byte[] data, byte check)
		{
			int sum = 0;
			foreach (byte value in data)
			{
				sum += value;
			}
			return sum % 256 == check;
		}
	}
}
