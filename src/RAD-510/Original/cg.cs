using System;
using System.Globalization;

internal sealed class FrameBuilder
{
	public void BuildFrames()
	{
		byte[] header = new byte[]
		{
			6,
			87,
			0,
			0,
			16
		};
		byte[] blank = new byte[]
		{
			255,
			255,
			255,
			255,
			255,
			255,
			255,
			255,
			255,
			255,
			255,
			255,
			255,
			255,
			255,
			255
		};
		byte[] payload = new byte[16];
		for (int i = 0; i < SensorData.Frames.Length; i++)
		{
			int row = i % 16;
			int page = 0;
			if (i > 0)
			{
				page = i / 16;
			}
			header.SetValue((byte)page, 2);
			header.SetValue((byte)(row * 16), 3);
			SensorData.Frames[i] = new byte[22];
			blank.CopyTo(payload, 0);
			header.CopyTo(SensorData.Frames[i], 0);
			if (i == 0)
			{
				this.WriteHeaderFields(ref payload);
				payload.CopyTo(SensorData.Frames[i], 5);
			}
			else
			{
				this.WriteChannel(i - 1, ref payload);
				payload.CopyTo(SensorData.Frames[i], 5);
			}
			SensorData.Frames[i][21] = this.ComputeChecksum(SensorData.Frames[i]);
		}
	}

	private void WriteHeaderFields(ref byte[] payload)
	{
		this.WriteStatus(ref payload);
		this.WriteMode(ref payload);
		this.WriteLevel(ref payload);
		this.WriteTemperature(ref payload);
		this.WriteHumidity(ref payload);
		this.WritePressure(ref payload);
	}

	private void WriteStatus(ref byte[] payload)
	{
		if (SensorData.Layout.GetDimensions().bcu())
		{
			payload.SetValue((byte)SensorData.Status, SensorData.Layout.GetDimensions().aph());
		}
	}

	private void WriteMode(ref byte[] payload)
	{
		if (SensorData.Layout.GetDimensions().bcw())
		{
			payload.SetValue((byte)SensorData.Mode, SensorData.Layout.GetDimensions().api());
		}
	}

	private void WriteLevel(ref byte[] payload)
	{
		if (SensorData.Layout.GetDimensions().bcx())
		{
			payload.SetValue((byte)SensorData.GetLevel(), SensorData.Layout.GetDimensions().apj());
		}
	}

	private void WriteTemperature(ref byte[] payload)
	{
		if (SensorData.Layout.GetDimensions().bcy())
		{
			payload.SetValue((byte)SensorData.Temperature, SensorData.Layout.GetDimensions().apk());
			return;
		}
		if (SensorData.Layout.GetDimensions().bcz())
		{
			payload.SetValue((byte)(SensorData.Temperature / 10), SensorData.Layout.GetDimensions().apl());
		}
	}

	private void WriteHumidity(ref byte[] payload)
	{
		if (SensorData.Layout.GetDimensions().bda())
		{
			payload.SetValue((byte)SensorData.Humidity, SensorData.Layout.GetDimensions().apm());
		}
	}

	private void WritePressure(ref byte[] payload)
	{
		if (SensorData.Layout.GetDimensions().bdb())
		{
			payload.SetValue((byte)SensorData.Pressure, SensorData.Layout.GetDimensions().apn());
		}
	}

	private void WriteChannel(int channel, ref byte[] payload)
	{
		this.WritePrimaryValue(channel, ref payload);
		this.WriteSecondaryValue(channel, ref payload);
		this.WritePrimaryCode(channel, ref payload);
		this.WriteSecondaryCode(channel, ref payload);
		if (SensorData.Layout.GetTolerance().aod() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			payload[12] = 0;
		}
		this.WriteAlarm(channel, ref payload);
		this.WriteWarning(channel, ref payload);
		this.WriteFault(channel, ref payload);
		this.WriteError(channel, ref payload);
		this.WriteCode(channel, ref payload);
	}

	private void WritePrimaryValue(int channel, ref byte[] payload)
	{
		if (SensorData.Layout.GetTolerance().bcg())
		{
			this.EncodeValue(SensorData.Readings[0, channel]).CopyTo(payload, SensorData.Layout.GetTolerance().bce());
		}
	}

	private void WriteSecondaryValue(int channel, ref byte[] payload)
	{
		if (SensorData.Layout.GetTolerance().bch() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			this.EncodeValue(SensorData.Readings[1, channel]).CopyTo(payload, SensorData.Layout.GetTolerance().aoe());
		}
	}

	private void WritePrimaryCode(int channel, ref byte[] payload)
	{
		if (SensorData.Layout.GetTolerance().bci() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			ToneCodes.ParseCodeBytes(SensorData.Labels[0, channel]).CopyTo(payload, SensorData.Layout.GetTolerance().aof());
		}
	}

	private void WriteSecondaryCode(int channel, ref byte[] payload)
	{
		if (SensorData.Layout.GetTolerance().bcj() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m && SensorData.Layout.GetTolerance().bch() && SensorData.Readings[1, channel] > 0m)
		{
			ToneCodes.ParseCodeBytes(SensorData.Labels[1, channel]).CopyTo(payload, SensorData.Layout.GetTolerance().aog());
		}
	}

	private void WriteAlarm(int channel, ref byte[] payload)
	{
		if (SensorData.Layout.GetTolerance().bck() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			if (SensorData.Layout.GetTolerance().aod())
			{
				payload[12] = (byte)(payload[12] | SensorData.Alarms[channel] << SensorData.Layout.GetTolerance().aoh());
				return;
			}
			payload[SensorData.Layout.GetTolerance().aoh()] = (byte)SensorData.Alarms[channel];
		}
	}

	private void WriteWarning(int channel, ref byte[] payload)
	{
		if (SensorData.Layout.GetTolerance().bcl() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			if (SensorData.Layout.GetTolerance().aod())
			{
				payload[12] = (byte)(payload[12] | SensorData.Warnings[channel] << SensorData.Layout.GetTolerance().aoi());
				return;
			}
			payload[SensorData.Layout.GetTolerance().aoi()] = (byte)SensorData.Warnings[channel];
		}
	}

	private void WriteFault(int channel, ref byte[] payload)
	{
		if (SensorData.Layout.GetTolerance().bcm() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			if (SensorData.Layout.GetTolerance().aod())
			{
				payload[12] = (byte)(payload[12] | SensorData.Faults[channel] << SensorData.Layout.GetTolerance().aoj());
				return;
			}
			payload[SensorData.Layout.GetTolerance().aoj()] = (byte)SensorData.Faults[channel];
		}
	}

	private void WriteError(int channel, ref byte[] payload)
	{
		if (SensorData.Layout.GetTolerance().bcn() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			if (SensorData.Layout.GetTolerance().aod())
			{
				payload[12] = (byte)(payload[12] | SensorData.Errors[channel] << SensorData.Layout.GetTolerance().aok());
				return;
			}
			payload[SensorData.Layout.GetTolerance().aok()] = (byte)SensorData.Errors[channel];
		}
	}

	private void WriteCode(int channel, ref byte[] payload)
	{
		if (SensorData.Layout.GetTolerance().aom() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			if (SensorData.Layout.GetTolerance().aod())
			{
				payload[12] = (byte)(payload[12] | SensorData.Codes[channel] << SensorData.Layout.GetTolerance().aol());
				return;
			}
			payload[SensorData.Layout.GetTolerance().aol()] = (byte)SensorData.Codes[channel];
		}
	}

	private byte[] EncodeValue(decimal value)
	{
		byte[] bytes = new byte[4];
		int index;
		if (value == 0m)
		{
			for (index = 0; index < bytes.Length; index++)
			{
				bytes[index] = 255;
			}
		}
		else
		{
			string digits = ((int)(value * 100000m)).ToString("D8");
			for (index = 0; index < digits.Length / 2; index++)
			{
				bytes.SetValue(byte.Parse(digits.Substring(index * 2, 2), NumberStyles.AllowHexSpecifier), 3 - index);
			}
		}
		return bytes;
	}

	private byte ComputeChecksum(byte[] frame)
	{
		int sum = 0;
		for (int i = 5; i < 21; i++)
		{
			sum += (int)frame[i];
		}
		byte result = System.Convert.ToByte(sum % 256);
		return result;
	}

	public void RefreshFrames()
	{
		for (int i = 0; i < SensorData.Frames.Length; i++)
		{
			if (i == 0)
			{
				this.ReadHeaderFields(SensorData.Frames[i]);
			}
			else
			{
				this.ReadChannel(i - 1, SensorData.Frames[i]);
			}
		}
	}

	private void ReadHeaderFields(byte[] frame)
	{
		this.ReadStatus(frame);
		this.ReadMode(frame);
		this.ReadLevel(frame);
		this.ReadTemperature(frame);
		this.ReadHumidity(frame);
		this.ReadPressure(frame);
	}

	private void ReadStatus(byte[] frame)
	{
		if (SensorData.Layout.GetDimensions().bcu())
		{
			SensorData.Status = (int)frame[SensorData.Layout.GetDimensions().aph()];
			return;
		}
		SensorData.Status = 0;
	}

	private void ReadMode(byte[] frame)
	{
		if (SensorData.Layout.GetDimensions().bcw())
		{
			SensorData.Mode = (int)frame[SensorData.Layout.GetDimensions().api()];
			return;
		}
		SensorData.Mode = 0;
	}

	private void ReadLevel(byte[] frame)
	{
		if (SensorData.Layout.GetDimensions().bcx())
		{
			SensorData.SetLevel((int)frame[SensorData.Layout.GetDimensions().apj()]);
			return;
		}
		SensorData.SetLevel(0);
	}

	private void ReadTemperature(byte[] frame)
	{
		if (SensorData.Layout.GetDimensions().bcy())
		{
			SensorData.Temperature = (int)frame[SensorData.Layout.GetDimensions().apk()];
			return;
		}
		if (SensorData.Layout.GetDimensions().bcz())
		{
			SensorData.Temperature = (int)frame[SensorData.Layout.GetDimensions().apl()] * 10;
			return;
		}
		SensorData.Temperature = 0;
	}

	private void ReadHumidity(byte[] frame)
	{
		if (SensorData.Layout.GetDimensions().bda())
		{
			SensorData.Humidity = (int)frame[SensorData.Layout.GetDimensions().apm()];
			return;
		}
		SensorData.Humidity = 0;
	}

	private void ReadPressure(byte[] frame)
	{
		if (SensorData.Layout.GetDimensions().bdb())
		{
			SensorData.Pressure = (int)frame[SensorData.Layout.GetDimensions().apn()];
			return;
		}
		SensorData.Pressure = 0;
	}

	private void ReadChannel(int channel, byte[] frame)
	{
		this.ReadPrimaryValue(channel, frame);
		this.ReadSecondaryValue(channel, frame);
		this.ReadPrimaryCode(channel, frame);
		this.ReadSecondaryCode(channel, frame);
		this.ReadAlarm(channel, frame);
		this.ReadWarning(channel, frame);
		this.ReadFault(channel, frame);
		this.ReadError(channel, frame);
		this.ReadCode(channel, frame);
	}

	private void ReadPrimaryValue(int channel, byte[] frame)
	{
		if (SensorData.Layout.GetTolerance().bcg())
		{
			int offset = SensorData.Layout.GetTolerance().bce();
			SensorData.Readings[0, channel] = this.DecodeValue(offset, frame);
			return;
		}
		SensorData.Readings[0, channel] = 0m;
	}

	private void ReadSecondaryValue(int channel, byte[] frame)
	{
		if (SensorData.Layout.GetTolerance().bch() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			int offset = SensorData.Layout.GetTolerance().aoe();
			SensorData.Readings[1, channel] = this.DecodeValue(offset, frame);
			return;
		}
		SensorData.Readings[1, channel] = 0m;
	}

	private void ReadPrimaryCode(int channel, byte[] frame)
	{
		if (SensorData.Layout.GetTolerance().bci() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			int startIndex = SensorData.Layout.GetTolerance().aof();
			SensorData.Labels[0, channel] = ToneCodes.FormatCodeAt(startIndex, frame);
			return;
		}
		SensorData.Labels[0, channel] = string.Empty;
	}

	private void ReadSecondaryCode(int channel, byte[] frame)
	{
		if (SensorData.Layout.GetTolerance().bcj() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m && SensorData.Layout.GetTolerance().bch() && SensorData.Readings[1, channel] > 0m)
		{
			int startIndex = SensorData.Layout.GetTolerance().aog();
			SensorData.Labels[1, channel] = ToneCodes.FormatCodeAt(startIndex, frame);
			return;
		}
		SensorData.Labels[1, channel] = string.Empty;
	}

	private void ReadAlarm(int channel, byte[] frame)
	{
		if (SensorData.Layout.GetTolerance().bck() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			if (SensorData.Layout.GetTolerance().aod())
			{
				SensorData.Alarms[channel] = (frame[12] >> SensorData.Layout.GetTolerance().aoh() & 1);
			}
			else
			{
				SensorData.Alarms[channel] = (int)frame[SensorData.Layout.GetTolerance().aoh()];
			}
			if (SensorData.Alarms[channel] > 1)
			{
				SensorData.Alarms[channel] = 0;
			}
		}
		else
		{
			SensorData.Alarms[channel] = 0;
		}
	}

	private void ReadWarning(int channel, byte[] frame)
	{
		if (SensorData.Layout.GetTolerance().bcl() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			if (SensorData.Layout.GetTolerance().aod())
			{
				SensorData.Warnings[channel] = (frame[12] >> SensorData.Layout.GetTolerance().aoi() & 1);
			}
			else
			{
				SensorData.Warnings[channel] = (int)frame[SensorData.Layout.GetTolerance().aoi()];
			}
			if (SensorData.Warnings[channel] > 1)
			{
				SensorData.Warnings[channel] = 0;
			}
		}
		else
		{
			SensorData.Warnings[channel] = 0;
		}
	}

	private void ReadFault(int channel, byte[] frame)
	{
		if (SensorData.Layout.GetTolerance().bcm() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			if (SensorData.Layout.GetTolerance().aod())
			{
				SensorData.Faults[channel] = (frame[12] >> SensorData.Layout.GetTolerance().aoj() & 1);
			}
			else
			{
				SensorData.Faults[channel] = (int)frame[SensorData.Layout.GetTolerance().aoj()];
			}
			if (SensorData.Faults[channel] > 1)
			{
				SensorData.Faults[channel] = 0;
			}
		}
		else
		{
			SensorData.Faults[channel] = 0;
		}
	}

	private void ReadError(int channel, byte[] frame)
	{
		if (SensorData.Layout.GetTolerance().bcn() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			if (SensorData.Layout.GetTolerance().aod())
			{
				SensorData.Errors[channel] = (frame[12] >> SensorData.Layout.GetTolerance().aok() & 1);
			}
			else
			{
				SensorData.Errors[channel] = (int)frame[SensorData.Layout.GetTolerance().aok()];
			}
			if (SensorData.Errors[channel] > 1)
			{
				SensorData.Errors[channel] = 0;
			}
		}
		else
		{
			SensorData.Errors[channel] = 0;
		}
	}

	private void ReadCode(int channel, byte[] frame)
	{
		if (SensorData.Layout.GetTolerance().aom() && SensorData.Layout.GetTolerance().bcg() && SensorData.Readings[0, channel] > 0m)
		{
			if (SensorData.Layout.GetTolerance().aod())
			{
				SensorData.Codes[channel] = (frame[12] >> SensorData.Layout.GetTolerance().aol() & 3);
			}
			else
			{
				SensorData.Codes[channel] = (int)frame[SensorData.Layout.GetTolerance().aol()];
			}
			if (SensorData.Codes[channel] > 2)
			{
				SensorData.Codes[channel] = 0;
			}
		}
		else
		{
			SensorData.Codes[channel] = 0;
		}
	}

	private decimal DecodeValue(int offset, byte[] frame)
	{
		decimal result = 0m;
		if (frame[offset] == 255)
		{
			result = 0m;
		}
		else
		{
			result = (decimal)FrameBuilder.FromBcd(frame[offset + 3]) * 10m + (decimal)FrameBuilder.FromBcd(frame[offset + 2]) * 0.1m + (decimal)FrameBuilder.FromBcd(frame[offset + 1]) * 0.001m + (decimal)FrameBuilder.FromBcd(frame[offset]) * 0.00001m;
		}
		return result;
	}

	public static int FromBcd(byte value)
	{
		int tens = ((int)value & 240) >> 4;
		int units = (int)value & 15;
		if (tens > 9 || units > 9)
		{
			return 0;
		}
		return tens * 10 + units;
	}
}
