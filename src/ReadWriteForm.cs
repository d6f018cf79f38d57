/*
 * Moves all channel frames between SensorData and a radio on the serial port, showing progress in
 * a small dialog. The constructor's flag picks reading or writing; once the form is shown a
 * background thread runs Transfer, which opens the port, sends the PROGRAM command through
 * CommandBridge, then either reads frame by frame or builds and sends every frame. Progress and
 * the final message reach the UI thread through Invoke, and the close button, the dialog's only
 * exit with no control box, is enabled only after Transfer returns.
 */
using Anonym.IO.Ports.Protocol_v1;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

// CPU > Read and Write: moves the channel data between the program and the radio.
public sealed class ReadWriteForm : Form
{
	private bool read;
	private ProgressBar progressBar;
	private Label statusLabel;
	private Button closeButton;

	public ReadWriteForm(bool read)
	{
		this.read = read;
		this.InitializeComponent();
		this.Text = read ? SlotMap.Slots[10][0] : SlotMap.Slots[10][1];
		this.statusLabel.Text = read ? SlotMap.Slots[10][2] : SlotMap.Slots[10][3];
		this.closeButton.Text = SlotMap.Slots[10][11];
		// One progress step per frame, so a full bar means every frame was read.
		this.progressBar.Maximum = SensorData.Frames.Length;
	}

	private void InitializeComponent()
	{
		this.progressBar = new ProgressBar();
		this.statusLabel = new Label();
		this.closeButton = new Button();
		this.SuspendLayout();
		this.progressBar.Location = new Point(12, 12);
		this.progressBar.Name = "progressBar";
		this.progressBar.Size = new Size(300, 20);
		this.progressBar.TabIndex = 0;
		this.statusLabel.Location = new Point(12, 40);
		this.statusLabel.Name = "statusLabel";
		this.statusLabel.Size = new Size(300, 36);
		this.statusLabel.TabIndex = 1;
		this.closeButton.DialogResult = DialogResult.OK;
		this.closeButton.Enabled = false;
		this.closeButton.Location = new Point(125, 82);
		this.closeButton.Name = "closeButton";
		this.closeButton.Size = new Size(75, 23);
		this.closeButton.TabIndex = 2;
		this.AcceptButton = this.closeButton;
		this.ClientSize = new Size(324, 117);
		this.ControlBox = false;
		this.Controls.Add(this.progressBar);
		this.Controls.Add(this.statusLabel);
		this.Controls.Add(this.closeButton);
		this.Name = "ReadWriteForm";
		this.Shown += new EventHandler(this.ReadWriteForm_Shown);
		this.ResumeLayout(false);
	}

	private void ReadWriteForm_Shown(object sender, EventArgs e)
	{
		Thread worker = new Thread(new ThreadStart(this.Run));
		worker.IsBackground = true;
		worker.Start();
	}

	private void Run()
	{
		string message = this.Transfer();
		this.Invoke(new MethodInvoker(delegate
		{
			this.statusLabel.Text = message;
			this.closeButton.Enabled = true;
			this.closeButton.Focus();
		}));
	}

	internal string Transfer()
	{
		if (string.IsNullOrEmpty(SensorData.PortName))
		{
			// With no port chosen, nothing is opened and only this message is shown.
			return SlotMap.Slots[10][6];
		}
		SerialSettings settings = new SerialSettings(SensorData.PortName);
		ProSerialPort port = new ProSerialPort();
		try
		{
			port.PortName = settings.PortName();
			port.BaudRate = settings.BaudRate();
			port.DataBits = settings.DataBits();
			port.Parity = settings.Parity();
			port.StopBits = settings.StopBits();
			port.ReadTimeout = settings.ReadTimeout();
			port.Open();
		}
		catch
		{
			// Any failure while configuring or opening ends here with the port name in the
			// message; the port never opened, so there is nothing to close.
			return string.Format(SlotMap.Slots[10][7], settings.PortName());
		}
		try
		{
			CommandBridge.Port = port;
			// SendCommand talks over the port stored just above; a silent radio fails here, before
			// any data is touched.
			if (!CommandBridge.SendCommand("PROGRAM"))
			{
				return SlotMap.Slots[10][8];
			}
			return this.read ? this.ReadRadio(port) : this.WriteRadio(port);
		}
		catch (Exception error)
		{
			return error.Message;
		}
		finally
		{
			// Runs on every path after a successful Open, including thrown errors.
			port.Close();
		}
	}

	private string ReadRadio(ProSerialPort port)
	{
		byte[][] frames = new byte[SensorData.Frames.Length][];
		// Each answer is 22 bytes: a 5-byte header echoing the address, 16 data bytes, and a
		// checksum at index 21.
		byte[] answer = new byte[22];
		for (int i = 0; i < frames.Length; i++)
		{
			// The address is i × 16 split into high and low bytes: frame 17 asks for bytes 1 and
			// 0x10 (address 272), then 16 data bytes.
			byte[] request = new byte[] { 6, 82, (byte)(i / 16), (byte)(i % 16 * 16), 16 };
			port.Write(request, 0, request.Length);
			for (int n = 0; n < answer.Length; n++)
			{
				try
				{
					answer[n] = (byte)port.ReadByte();
				}
				catch (TimeoutException)
				{
					// A timeout stops the read with the failing frame's number; SensorData.Frames
					// is not yet replaced, so the loaded data stays as it was.
					return string.Format(SlotMap.Slots[10][9], i);
				}
			}
			frames[i] = new byte[16];
			Array.Copy(answer, 5, frames[i], 0, 16);
			// Rejects an answer whose echoed address differs or whose 16 data bytes do not sum,
			// modulo 256, to the checksum byte.
			if (answer[2] != request[2] || answer[3] != request[3] || !ProSerialPort.CheckData(frames[i], answer[21]))
			{
				return string.Format(SlotMap.Slots[10][10], i);
			}
			this.ShowProgress(i + 1);
		}
		// Frames are swapped in only after all of them pass, then decoded into channels and marked
		// unsaved.
		SensorData.Frames = frames;
		new FrameBuilder().RefreshFrames();
		SensorData.Saved = false;
		SensorData.NotifyReady();
		return SlotMap.Slots[10][4];
	}

	private string WriteRadio(ProSerialPort port)
	{
		string infoMsg;
		new FrameBuilder().BuildFrames();
		if (!CommandBridge.SendToPort(port, out infoMsg))
		{
			return infoMsg;
		}
		// SendToPort sends every frame in one call, so the bar goes straight to full.
		this.ShowProgress(SensorData.Frames.Length);
		return SlotMap.Slots[10][5];
	}

	private void ShowProgress(int value)
	{
		// Run calls this from the worker thread, so it re-enters itself on the UI thread before
		// touching the bar.
		if (this.InvokeRequired)
		{
			this.Invoke(new Action<int>(this.ShowProgress), value);
			return;
		}
		this.progressBar.Value = value;
	}
}
