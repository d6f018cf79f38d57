/*
 * Converts between the shared configuration in SensorData and 22-byte radio frames, in both
 * directions. BuildFrames fills SensorData.Frames: each frame gets a five-byte header addressing
 * its page and row, sixteen payload bytes that start as 0xFF, and a checksum. Frame 0 carries
 * global options and frame n carries channel n-1. RefreshFrames walks the frames back into
 * SensorData. Fields go where the product's options or channel layout places them, and Reset must
 * have sized the arrays first.
 */
using System;
using System.Globalization;

internal sealed class FrameBuilder
{
	public void BuildFrames()
	{
		// Bytes 2 and 3 are rewritten for every frame; the other header bytes stay fixed.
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
		// Reused for every frame and refilled from blank first, so fields a layout does not set
		// stay 0xFF.
		byte[] payload = new byte[16];
		for (int i = 0; i < SensorData.Frames.Length; i++)
		{
			// Frame i addresses page i/16 at offset (i%16)*16: i = 17 gives page 1, offset 16, and
			// i = 15 gives page 0, offset 240.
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
			// CopyTo copies the bytes, so changing header on the next pass leaves this frame
			// alone.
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
			// Every frame is laid out as header in bytes 0-4, payload in 5-20 and checksum in 21.
			SensorData.Frames[i][21] = this.ComputeChecksum(SensorData.Frames[i]);
		}
	}

	/// <summary>
	/// Each setter writes one byte only when the options layout has that option, so absent options
	/// remain 0xFF.
	/// </summary>
	private void WriteHeaderFields(ref byte[] payload)
	{
		this.WriteSquelch(ref payload);
		this.WriteVox(ref payload);
		this.WriteBatterySave(ref payload);
		this.WriteTimeOut(ref payload);
		this.WriteVoicePrompt(ref payload);
		this.WriteScanMode(ref payload);
	}

	private void WriteSquelch(ref byte[] payload)
	{
		if (SensorData.Model.GetOptionsLayout().HasSquelch())
		{
			payload.SetValue((byte)SensorData.Squelch, SensorData.Model.GetOptionsLayout().SquelchPlace());
		}
	}

	private void WriteVox(ref byte[] payload)
	{
		if (SensorData.Model.GetOptionsLayout().HasVox())
		{
			payload.SetValue((byte)SensorData.Vox, SensorData.Model.GetOptionsLayout().VoxPlace());
		}
	}

	private void WriteBatterySave(ref byte[] payload)
	{
		if (SensorData.Model.GetOptionsLayout().HasBatterySave())
		{
			// GetBatterySave is used rather than the raw field, so a stored 1 goes out as 0.
			payload.SetValue((byte)SensorData.GetBatterySave(), SensorData.Model.GetOptionsLayout().BatterySavePlace());
		}
	}

	private void WriteTimeOut(ref byte[] payload)
	{
		if (SensorData.Model.GetOptionsLayout().HasTimeOutSteps())
		{
			payload.SetValue((byte)SensorData.TimeOut, SensorData.Model.GetOptionsLayout().TimeOutStepsPlace());
			return;
		}
		// A steps layout takes precedence and stores TimeOut unchanged; a seconds layout stores
		// tens of seconds, so 180 goes out as 18, and 185 also as 18.
		if (SensorData.Model.GetOptionsLayout().HasTimeOutSeconds())
		{
			payload.SetValue((byte)(SensorData.TimeOut / 10), SensorData.Model.GetOptionsLayout().TimeOutSecondsPlace());
		}
	}

	private void WriteVoicePrompt(ref byte[] payload)
	{
		if (SensorData.Model.GetOptionsLayout().HasVoicePrompt())
		{
			payload.SetValue((byte)SensorData.VoicePrompt, SensorData.Model.GetOptionsLayout().VoicePromptPlace());
		}
	}

	private void WriteScanMode(ref byte[] payload)
	{
		if (SensorData.Model.GetOptionsLayout().HasScanMode())
		{
			payload.SetValue((byte)SensorData.ScanMode, SensorData.Model.GetOptionsLayout().ScanModePlace());
		}
	}

	/// <summary>
	/// The frequency and code writers run before packed byte 12 is cleared, and the flag writers
	/// run after it.
	/// </summary>
	private void WriteChannel(int channel, ref byte[] payload)
	{
		this.WritePrimaryValue(channel, ref payload);
		this.WriteSecondaryValue(channel, ref payload);
		this.WritePrimaryCode(channel, ref payload);
		this.WriteSecondaryCode(channel, ref payload);
		// Packed layouts keep several flags as bits of payload byte 12, which starts as 0xFF from
		// the blank fill; it is cleared first so the ORed bits are not lost among bits already
		// set.
		if (SensorData.Model.GetChannelLayout().IsPacked() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			payload[12] = 0;
		}
		this.WriteTxPower(channel, ref payload);
		this.WriteBandwidth(channel, ref payload);
		this.WriteScan(channel, ref payload);
		this.WritePttId(channel, ref payload);
		this.WriteTalkaround(channel, ref payload);
	}

	private void WritePrimaryValue(int channel, ref byte[] payload)
	{
		if (SensorData.Model.GetChannelLayout().HasRxFrequency())
		{
			this.EncodeValue(SensorData.Frequencies[0, channel]).CopyTo(payload, SensorData.Model.GetChannelLayout().RxFrequencyPlace());
		}
	}

	private void WriteSecondaryValue(int channel, ref byte[] payload)
	{
		// Written only when the receive value is nonzero; otherwise the transmit place keeps its
		// 0xFF fill.
		if (SensorData.Model.GetChannelLayout().HasTxFrequency() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			this.EncodeValue(SensorData.Frequencies[1, channel]).CopyTo(payload, SensorData.Model.GetChannelLayout().TxFrequencyPlace());
		}
	}

	private void WritePrimaryCode(int channel, ref byte[] payload)
	{
		if (SensorData.Model.GetChannelLayout().HasRxTone() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			ToneCodes.ParseCodeBytes(SensorData.Tones[0, channel]).CopyTo(payload, SensorData.Model.GetChannelLayout().RxTonePlace());
		}
	}

	private void WriteSecondaryCode(int channel, ref byte[] payload)
	{
		// The transmit code needs both frequencies nonzero, one condition more than the other
		// channel fields.
		if (SensorData.Model.GetChannelLayout().HasTxTone() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m && SensorData.Model.GetChannelLayout().HasTxFrequency() && SensorData.Frequencies[1, channel] > 0m)
		{
			ToneCodes.ParseCodeBytes(SensorData.Tones[1, channel]).CopyTo(payload, SensorData.Model.GetChannelLayout().TxTonePlace());
		}
	}

	private void WriteTxPower(int channel, ref byte[] payload)
	{
		if (SensorData.Model.GetChannelLayout().HasTxPower() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			if (SensorData.Model.GetChannelLayout().IsPacked())
			{
				// Here the layout's place is a bit position in byte 12, while in the unpacked
				// branch below it is a byte index.
				payload[12] = (byte)(payload[12] | SensorData.TxPowers[channel] << SensorData.Model.GetChannelLayout().TxPowerPlace());
				return;
			}
			payload[SensorData.Model.GetChannelLayout().TxPowerPlace()] = (byte)SensorData.TxPowers[channel];
		}
	}

	private void WriteBandwidth(int channel, ref byte[] payload)
	{
		if (SensorData.Model.GetChannelLayout().HasBandwidth() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			if (SensorData.Model.GetChannelLayout().IsPacked())
			{
				payload[12] = (byte)(payload[12] | SensorData.Bandwidths[channel] << SensorData.Model.GetChannelLayout().BandwidthPlace());
				return;
			}
			payload[SensorData.Model.GetChannelLayout().BandwidthPlace()] = (byte)SensorData.Bandwidths[channel];
		}
	}

	private void WriteScan(int channel, ref byte[] payload)
	{
		if (SensorData.Model.GetChannelLayout().HasScan() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			if (SensorData.Model.GetChannelLayout().IsPacked())
			{
				payload[12] = (byte)(payload[12] | SensorData.Scans[channel] << SensorData.Model.GetChannelLayout().ScanPlace());
				return;
			}
			payload[SensorData.Model.GetChannelLayout().ScanPlace()] = (byte)SensorData.Scans[channel];
		}
	}

	private void WritePttId(int channel, ref byte[] payload)
	{
		if (SensorData.Model.GetChannelLayout().HasPttId() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			if (SensorData.Model.GetChannelLayout().IsPacked())
			{
				payload[12] = (byte)(payload[12] | SensorData.PttIds[channel] << SensorData.Model.GetChannelLayout().PttIdPlace());
				return;
			}
			payload[SensorData.Model.GetChannelLayout().PttIdPlace()] = (byte)SensorData.PttIds[channel];
		}
	}

	private void WriteTalkaround(int channel, ref byte[] payload)
	{
		if (SensorData.Model.GetChannelLayout().HasTalkaround() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			if (SensorData.Model.GetChannelLayout().IsPacked())
			{
				payload[12] = (byte)(payload[12] | SensorData.Talkarounds[channel] << SensorData.Model.GetChannelLayout().TalkaroundPlace());
				return;
			}
			payload[SensorData.Model.GetChannelLayout().TalkaroundPlace()] = (byte)SensorData.Talkarounds[channel];
		}
	}

	private byte[] EncodeValue(decimal value)
	{
		// Zero becomes four 0xFF bytes, which DecodeValue reads back as zero by testing the lowest
		// byte.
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
			// Scales to five decimal places, drops further digits through the int cast, prints
			// eight decimal digits and reads each pair as hex, giving BCD bytes lowest pair first:
			// 145.52 gives 14552000, so bytes[3]=0x14, [2]=0x55, [1]=0x20, [0]=0x00.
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
		// Sums only the sixteen payload bytes and keeps the low eight bits: a sum of 300 gives 44.
		for (int i = 5; i < 21; i++)
		{
			sum += (int)frame[i];
		}
		byte result = System.Convert.ToByte(sum % 256);
		return result;
	}

	public void RefreshFrames()
	{
		// Frame 0 updates the global options and frame i fills channel i-1.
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
		this.ReadSquelch(frame);
		this.ReadVox(frame);
		this.ReadBatterySave(frame);
		this.ReadTimeOut(frame);
		this.ReadVoicePrompt(frame);
		this.ReadScanMode(frame);
	}

	private void ReadSquelch(byte[] frame)
	{
		if (SensorData.Model.GetOptionsLayout().HasSquelch())
		{
			SensorData.Squelch = (int)frame[SensorData.Model.GetOptionsLayout().SquelchPlace()];
			return;
		}
		// Options the layout lacks are reset to 0 rather than kept from an earlier load.
		SensorData.Squelch = 0;
	}

	private void ReadVox(byte[] frame)
	{
		if (SensorData.Model.GetOptionsLayout().HasVox())
		{
			SensorData.Vox = (int)frame[SensorData.Model.GetOptionsLayout().VoxPlace()];
			return;
		}
		SensorData.Vox = 0;
	}

	private void ReadBatterySave(byte[] frame)
	{
		if (SensorData.Model.GetOptionsLayout().HasBatterySave())
		{
			SensorData.SetBatterySave((int)frame[SensorData.Model.GetOptionsLayout().BatterySavePlace()]);
			return;
		}
		SensorData.SetBatterySave(0);
	}

	private void ReadTimeOut(byte[] frame)
	{
		if (SensorData.Model.GetOptionsLayout().HasTimeOutSteps())
		{
			SensorData.TimeOut = (int)frame[SensorData.Model.GetOptionsLayout().TimeOutStepsPlace()];
			return;
		}
		if (SensorData.Model.GetOptionsLayout().HasTimeOutSeconds())
		{
			// Inverse of the tens-of-seconds write: a stored 18 becomes 180.
			SensorData.TimeOut = (int)frame[SensorData.Model.GetOptionsLayout().TimeOutSecondsPlace()] * 10;
			return;
		}
		SensorData.TimeOut = 0;
	}

	private void ReadVoicePrompt(byte[] frame)
	{
		if (SensorData.Model.GetOptionsLayout().HasVoicePrompt())
		{
			SensorData.VoicePrompt = (int)frame[SensorData.Model.GetOptionsLayout().VoicePromptPlace()];
			return;
		}
		SensorData.VoicePrompt = 0;
	}

	private void ReadScanMode(byte[] frame)
	{
		if (SensorData.Model.GetOptionsLayout().HasScanMode())
		{
			SensorData.ScanMode = (int)frame[SensorData.Model.GetOptionsLayout().ScanModePlace()];
			return;
		}
		SensorData.ScanMode = 0;
	}

	private void ReadChannel(int channel, byte[] frame)
	{
		// The primary value must be decoded first, since the secondary value and every later field
		// test Frequencies[0, channel].
		this.ReadPrimaryValue(channel, frame);
		this.ReadSecondaryValue(channel, frame);
		this.ReadPrimaryCode(channel, frame);
		this.ReadSecondaryCode(channel, frame);
		this.ReadTxPower(channel, frame);
		this.ReadBandwidth(channel, frame);
		this.ReadScan(channel, frame);
		this.ReadPttId(channel, frame);
		this.ReadTalkaround(channel, frame);
	}

	private void ReadPrimaryValue(int channel, byte[] frame)
	{
		if (SensorData.Model.GetChannelLayout().HasRxFrequency())
		{
			int offset = SensorData.Model.GetChannelLayout().RxFrequencyPlace();
			SensorData.Frequencies[0, channel] = this.DecodeValue(offset, frame);
			return;
		}
		SensorData.Frequencies[0, channel] = 0m;
	}

	private void ReadSecondaryValue(int channel, byte[] frame)
	{
		// When skipped, the transmit value is forced to zero, which in turn makes
		// ReadSecondaryCode clear the transmit code.
		if (SensorData.Model.GetChannelLayout().HasTxFrequency() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			int offset = SensorData.Model.GetChannelLayout().TxFrequencyPlace();
			SensorData.Frequencies[1, channel] = this.DecodeValue(offset, frame);
			return;
		}
		SensorData.Frequencies[1, channel] = 0m;
	}

	private void ReadPrimaryCode(int channel, byte[] frame)
	{
		if (SensorData.Model.GetChannelLayout().HasRxTone() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			int startIndex = SensorData.Model.GetChannelLayout().RxTonePlace();
			SensorData.Tones[0, channel] = ToneCodes.FormatCodeAt(startIndex, frame);
			return;
		}
		// Skipped channels get an empty code string rather than null.
		SensorData.Tones[0, channel] = string.Empty;
	}

	private void ReadSecondaryCode(int channel, byte[] frame)
	{
		if (SensorData.Model.GetChannelLayout().HasTxTone() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m && SensorData.Model.GetChannelLayout().HasTxFrequency() && SensorData.Frequencies[1, channel] > 0m)
		{
			int startIndex = SensorData.Model.GetChannelLayout().TxTonePlace();
			SensorData.Tones[1, channel] = ToneCodes.FormatCodeAt(startIndex, frame);
			return;
		}
		SensorData.Tones[1, channel] = string.Empty;
	}

	private void ReadTxPower(int channel, byte[] frame)
	{
		if (SensorData.Model.GetChannelLayout().HasTxPower() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			if (SensorData.Model.GetChannelLayout().IsPacked())
			{
				// Packed layouts hold a one-bit flag at this bit position of byte 12, unpacked
				// ones a whole byte; anything above 1 becomes 0.
				SensorData.TxPowers[channel] = (frame[12] >> SensorData.Model.GetChannelLayout().TxPowerPlace() & 1);
			}
			else
			{
				SensorData.TxPowers[channel] = (int)frame[SensorData.Model.GetChannelLayout().TxPowerPlace()];
			}
			if (SensorData.TxPowers[channel] > 1)
			{
				SensorData.TxPowers[channel] = 0;
			}
		}
		else
		{
			SensorData.TxPowers[channel] = 0;
		}
	}

	private void ReadBandwidth(int channel, byte[] frame)
	{
		if (SensorData.Model.GetChannelLayout().HasBandwidth() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			if (SensorData.Model.GetChannelLayout().IsPacked())
			{
				SensorData.Bandwidths[channel] = (frame[12] >> SensorData.Model.GetChannelLayout().BandwidthPlace() & 1);
			}
			else
			{
				SensorData.Bandwidths[channel] = (int)frame[SensorData.Model.GetChannelLayout().BandwidthPlace()];
			}
			if (SensorData.Bandwidths[channel] > 1)
			{
				SensorData.Bandwidths[channel] = 0;
			}
		}
		else
		{
			SensorData.Bandwidths[channel] = 0;
		}
	}

	private void ReadScan(int channel, byte[] frame)
	{
		if (SensorData.Model.GetChannelLayout().HasScan() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			if (SensorData.Model.GetChannelLayout().IsPacked())
			{
				SensorData.Scans[channel] = (frame[12] >> SensorData.Model.GetChannelLayout().ScanPlace() & 1);
			}
			else
			{
				SensorData.Scans[channel] = (int)frame[SensorData.Model.GetChannelLayout().ScanPlace()];
			}
			if (SensorData.Scans[channel] > 1)
			{
				SensorData.Scans[channel] = 0;
			}
		}
		else
		{
			SensorData.Scans[channel] = 0;
		}
	}

	private void ReadPttId(int channel, byte[] frame)
	{
		if (SensorData.Model.GetChannelLayout().HasPttId() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			if (SensorData.Model.GetChannelLayout().IsPacked())
			{
				SensorData.PttIds[channel] = (frame[12] >> SensorData.Model.GetChannelLayout().PttIdPlace() & 1);
			}
			else
			{
				SensorData.PttIds[channel] = (int)frame[SensorData.Model.GetChannelLayout().PttIdPlace()];
			}
			if (SensorData.PttIds[channel] > 1)
			{
				SensorData.PttIds[channel] = 0;
			}
		}
		else
		{
			SensorData.PttIds[channel] = 0;
		}
	}

	private void ReadTalkaround(int channel, byte[] frame)
	{
		if (SensorData.Model.GetChannelLayout().HasTalkaround() && SensorData.Model.GetChannelLayout().HasRxFrequency() && SensorData.Frequencies[0, channel] > 0m)
		{
			if (SensorData.Model.GetChannelLayout().IsPacked())
			{
				// Talkaround is two bits wide, unlike the one-bit flags; 0 to 2 are kept, and 3 or
				// any larger unpacked byte becomes 0.
				SensorData.Talkarounds[channel] = (frame[12] >> SensorData.Model.GetChannelLayout().TalkaroundPlace() & 3);
			}
			else
			{
				SensorData.Talkarounds[channel] = (int)frame[SensorData.Model.GetChannelLayout().TalkaroundPlace()];
			}
			if (SensorData.Talkarounds[channel] > 2)
			{
				SensorData.Talkarounds[channel] = 0;
			}
		}
		else
		{
			SensorData.Talkarounds[channel] = 0;
		}
	}

	private decimal DecodeValue(int offset, byte[] frame)
	{
		decimal result = 0m;
		// A 0xFF lowest byte matches EncodeValue's encoding of zero.
		if (frame[offset] == 255)
		{
			result = 0m;
		}
		else
		{
			// Each byte is one BCD pair weighted by position: bytes 0x00, 0x20, 0x55, 0x14 give 0
			// + 0.02 + 5.5 + 140 = 145.52.
			result = (decimal)FrameBuilder.FromBcd(frame[offset + 3]) * 10m + (decimal)FrameBuilder.FromBcd(frame[offset + 2]) * 0.1m + (decimal)FrameBuilder.FromBcd(frame[offset + 1]) * 0.001m + (decimal)FrameBuilder.FromBcd(frame[offset]) * 0.00001m;
		}
		return result;
	}

	public static int FromBcd(byte value)
	{
		// Splits a byte into two decimal digits: 0x47 gives 47, while a nibble above 9, as in
		// 0x4A, makes the result 0.
		int tens = ((int)value & 240) >> 4;
		int units = (int)value & 15;
		if (tens > 9 || units > 9)
		{
			return 0;
		}
		return tens * 10 + units;
	}
}
