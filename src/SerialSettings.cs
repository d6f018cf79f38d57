/// <summary>
/// Holds a changeable port name and returns fixed serial parameters: 4800 baud, 8 data bits, no
/// parity, one stop bit and a read timeout of 300.
/// </summary>
internal sealed class SerialSettings
{
	private string portName;

	public SerialSettings(string portName)
	{
		this.portName = portName;
	}

	public string PortName()
	{
		return this.portName;
	}

	public void SetPortName(string portName)
	{
		this.portName = portName;
	}

	public int BaudRate()
	{
		return 4800;
	}

	public int DataBits()
	{
		return 8;
	}

	public System.IO.Ports.Parity Parity()
	{
		return System.IO.Ports.Parity.None;
	}

	public System.IO.Ports.StopBits StopBits()
	{
		return System.IO.Ports.StopBits.One;
	}

	public int ReadTimeout()
	{
		return 300;
	}
}
