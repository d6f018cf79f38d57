/*
 * Checks the rules beneath the forms: tone normalization and the two-byte tone encoding per model,
 * the frames FrameBuilder writes and reads back, the trailer that Serialize appends and
 * Deserialize checks, and the language file parser. Frame tests build the 22-byte frames, keep
 * only bytes 5 to 20 as a read does, and decode them after a reset, so each asserted value has
 * made the trip through bytes. File tests cut the 8-byte trailer from a saved file and attach
 * hand-made trailers to test accepted and refused forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

public class RulesTests
{
	[Fact]
	public void TonesAreNormalizedToTheCodesTheModelHas()
	{
		App.LoadLanguage();
		App.Use(0, 0);
		Assert.Equal("88.5", ToneCodes.NormalizeFrequency("88.5"));
		// Tones outside the table are brought in: 300 becomes 260.0 and 12 becomes 60.0.
		Assert.Equal("260.0", ToneCodes.NormalizeFrequency("300"));
		Assert.Equal("60.0", ToneCodes.NormalizeFrequency("12"));
		Assert.Equal("D023N", ToneCodes.NormalizeFrequency("d23n"));
		// For RAD-200 an unknown D code falls to D023N, and an inverted code turns off, as RAD-200
		// has no inverted codes.
		Assert.Equal("D023N", ToneCodes.NormalizeFrequency("D089N"));
		Assert.Equal("OFF", ToneCodes.NormalizeFrequency("D023I"));
		Assert.Equal("OFF", ToneCodes.NormalizeFrequency("123456"));
		App.Use(1, 0);
		// RAD-210 keeps inverted codes, and turns the unknown D018I into D023I.
		Assert.Equal("D754I", ToneCodes.NormalizeFrequency("d754i"));
		Assert.Equal("D023I", ToneCodes.NormalizeFrequency("D018I"));
	}

	[Fact]
	public void ToneBytesGoBothWaysAndIdcsOnlyWhereTheModelHasIt()
	{
		App.LoadLanguage();
		App.Use(1, 0);
		// The asserted bytes put the low pair first: 88.5 gives 85 08 (digits 0885), D023N gives
		// 23 80, D754I gives 54 C7, and OFF is FF FF.
		Assert.Equal(new byte[] { 0x85, 0x08 }, ToneCodes.ParseCodeBytes("88.5"));
		Assert.Equal(new byte[] { 0x23, 0x80 }, ToneCodes.ParseCodeBytes("D023N"));
		Assert.Equal(new byte[] { 0x54, 0xC7 }, ToneCodes.ParseCodeBytes("D754I"));
		Assert.Equal(new byte[] { 0xFF, 0xFF }, ToneCodes.ParseCodeBytes("OFF"));
		foreach (string code in new string[] { "67.0", "250.3", "D023N", "D754N", "D754I", "OFF" })
		{
			// Each code must come back unchanged after encoding then decoding.
			Assert.Equal(code, ToneCodes.FormatCodeAt(0, ToneCodes.ParseCodeBytes(code)));
		}
		App.Use(0, 0);
		// RAD-200 lacks inverted codes, so the D754I bytes decode to OFF there.
		Assert.Equal("OFF", ToneCodes.FormatCodeAt(0, new byte[] { 0x54, 0xC7 }));
	}

	// Builds the frames, then reads them back as Open stores them (16 data bytes a frame).
	private static byte[][] BuildAndReadBack()
	{
		new FrameBuilder().BuildFrames();
		byte[][] frames = SensorData.Frames;
		// The reset wipes the channels so RefreshFrames can only rebuild them from the frame
		// bytes; Skip(5).Take(16) drops the header and checksum.
		SensorData.Reset();
		for (int i = 0; i < frames.Length; i++)
		{
			SensorData.Frames[i] = frames[i].Skip(5).Take(16).ToArray();
		}
		new FrameBuilder().RefreshFrames();
		return frames;
	}

	private static void SetChannel(int channel)
	{
		SensorData.Frequencies[0, channel] = 146.52m;
		SensorData.Frequencies[1, channel] = 146.0125m;
		SensorData.Tones[0, channel] = "88.5";
		SensorData.Tones[1, channel] = "D023N";
		SensorData.TxPowers[channel] = 1;
		SensorData.Scans[channel] = 1;
		SensorData.PttIds[channel] = 1;
		// Talkaround 2 survives on RAD-200 but reads back 0 on RAD-220, as the unpacked test
		// checks.
		SensorData.Talkarounds[channel] = 2;
	}

	private static void AssertChannel(int channel, int talkaround)
	{
		Assert.Equal(146.52m, SensorData.Frequencies[0, channel]);
		Assert.Equal(146.0125m, SensorData.Frequencies[1, channel]);
		Assert.Equal("88.5", SensorData.Tones[0, channel]);
		Assert.Equal("D023N", SensorData.Tones[1, channel]);
		Assert.Equal(new int[] { 1, 0, 1, 1, talkaround }, new int[] { SensorData.TxPowers[channel], SensorData.Bandwidths[channel], SensorData.Scans[channel], SensorData.PttIds[channel], SensorData.Talkarounds[channel] });
	}

	[Fact]
	public void FramesCarryPackedChannelsAndTheOptionsBothWays()
	{
		App.LoadLanguage();
		App.Use(0, 0);
		RulesTests.SetChannel(0);
		SensorData.Squelch = 3;
		SensorData.Vox = 4;
		SensorData.SetBatterySave(2);
		SensorData.TimeOut = 5;
		// 99.5 MHz lies below the V band yet must survive the frames unchanged.
		SensorData.Frequencies[0, 2] = 99.5m;
		byte[][] frames = RulesTests.BuildAndReadBack();
		// Channel 2 sits in frame 3; frequencies are eight decimal digits in 10 Hz steps, low pair
		// first: 99.5 MHz is 09950000, stored 00 00 95 09.
		Assert.Equal(new byte[] { 0x00, 0x00, 0x95, 0x09 }, frames[3].Skip(5).Take(4).ToArray());
		Assert.Equal(99.5m, SensorData.Frequencies[0, 2]);
		// Frame 1 holds channel 0 at address 0x0010: receive 146.52 as 00 20 65 14, transmit
		// 146.0125 as 50 12 60 14, the two tones, one packed flag byte (0x2D here), then FF
		// padding.
		Assert.Equal(new byte[] { 6, 0x57, 0, 0x10, 0x10, 0x00, 0x20, 0x65, 0x14, 0x50, 0x12, 0x60, 0x14, 0x85, 0x08, 0x23, 0x80, 0x2D, 0xFF, 0xFF, 0xFF }, frames[1].Take(21).ToArray());
		// Byte 21 is the sum of the 16 data bytes modulo 256, the rule CheckData applies on
		// reading.
		Assert.Equal((byte)(frames[1].Skip(5).Take(16).Sum(value => value) % 256), frames[1][21]);
		// Frame 16 is addressed 16 × 16 = 0x0100.
		Assert.Equal(new byte[] { 6, 0x57, 0x01, 0x00, 0x10 }, frames[16].Take(5).ToArray());
		// Channel 1 was left empty, so its frame is all FF.
		Assert.All(frames[2].Skip(5).Take(16), value => Assert.Equal(0xFF, value));
		// Frame 0 holds squelch, VOX, battery save and time-out steps at places 0 to 3; place 4 is
		// FF since RAD-200 has no time-out in seconds.
		Assert.Equal(new byte[] { 3, 4, 2, 5, 0xFF }, frames[0].Skip(5).Take(5).ToArray());
		RulesTests.AssertChannel(0, 2);
		Assert.Equal(0m, SensorData.Frequencies[0, 1]);
		Assert.Equal(new int[] { 3, 4, 2, 5 }, new int[] { SensorData.Squelch, SensorData.Vox, SensorData.GetBatterySave(), SensorData.TimeOut });
	}

	[Fact]
	public void FramesKeepUnpackedFlagsInTheirOwnBytes()
	{
		App.LoadLanguage();
		App.Use(2, 0);
		RulesTests.SetChannel(47);
		byte[][] frames = RulesTests.BuildAndReadBack();
		// RAD-220 keeps power, bandwidth, scan and PTT ID in data bytes 12 to 15 (frame bytes 17
		// to 20) of channel 47's frame, frame 48.
		Assert.Equal(new byte[] { 1, 0, 1, 1 }, frames[48].Skip(17).Take(4).ToArray());
		RulesTests.AssertChannel(47, 0);
	}

	[Fact]
	public void FramesKeepTheTimeOutInSeconds()
	{
		App.LoadLanguage();
		App.Use(1, 0);
		SensorData.TimeOut = 120;
		SensorData.Vox = 4;
		byte[][] frames = RulesTests.BuildAndReadBack();
		// RAD-210 stores the time-out in seconds at place 4 as 12 for 120, leaves the steps place
		// 3 as FF, and drops VOX, which it lacks.
		Assert.Equal(12, frames[0][5 + 4]);
		Assert.Equal(0xFF, frames[0][5 + 3]);
		Assert.Equal(120, SensorData.TimeOut);
		Assert.Equal(0, SensorData.Vox);
	}

	private static byte[] Body(MainForm main, int model, int band)
	{
		string file = App.TempFile();
		App.Use(model, band);
		// RoundFrequency fits 150 to the band: on U it becomes 400, as the first open checks.
		SensorData.Frequencies[0, 0] = SensorData.Band.RoundFrequency(150m);
		App.Set(main, "CurrentFile", file);
		App.Call(main, "Serialize");
		byte[] bytes = File.ReadAllBytes(file);
		// Drops the 8-byte trailer so each test can attach its own.
		return bytes.Take(bytes.Length - 8).ToArray();
	}

	private static string Open(MainForm main, byte[] body, byte[] trailer)
	{
		string file = App.TempFile();
		File.WriteAllBytes(file, body.Concat(trailer).ToArray());
		return string.Join("|", App.Dismissing(delegate { App.Call(main, "Deserialize", file); }));
	}

	private static byte[] Trailer(int length, string model, int bandAt, string band)
	{
		// FF padding with the model code at 0 and the band text at bandAt.
		byte[] trailer = Enumerable.Repeat((byte)0xFF, length).ToArray();
		Encoding.ASCII.GetBytes(model).CopyTo(trailer, 0);
		Encoding.ASCII.GetBytes(band).CopyTo(trailer, bandAt);
		return trailer;
	}

	[Fact]
	public void OpenReadsTheThreeTrailerFormsAndTheLegacyCodes()
	{
		using (MainForm main = App.Start())
		{
			byte[] body = RulesTests.Body(main, 1, 1);
			// The 8-byte form: code at 0, band at 6.
			Assert.Equal("", RulesTests.Open(main, body, RulesTests.Trailer(8, "RAD210", 6, "U")));
			Assert.Equal("RAD-210", SensorData.Model.GetName());
			Assert.Equal(400m, SensorData.Frequencies[0, 0]);
			// The 17-byte and 16-byte forms carry older codes, RAD10C for RAD-210 and RAD20 for
			// RAD-200, with the band followed by a parenthesis.
			Assert.Equal("", RulesTests.Open(main, body, RulesTests.Trailer(17, "RAD10C", 14, "U)")));
			Assert.Equal("RAD-210", SensorData.Model.GetName());
			Assert.Equal("U", SensorData.Band.GetName());
			Assert.Equal("", RulesTests.Open(main, RulesTests.Body(main, 0, 0), RulesTests.Trailer(16, "RAD20", 13, "V)")));
			Assert.Equal("RAD-200", SensorData.Model.GetName());
			Assert.Equal("V", SensorData.Band.GetName());
			Assert.Equal(150m, SensorData.Frequencies[0, 0]);
			main.Close();
		}
	}

	[Fact]
	public void OpenRefusesAnUnknownModelOrBandOrABadChecksum()
	{
		using (MainForm main = App.Start())
		{
			byte[] body = RulesTests.Body(main, 0, 0);
			Assert.Equal(SlotMap.Slots[12][9], RulesTests.Open(main, body, RulesTests.Trailer(8, "RAD999", 6, "V")));
			Assert.Equal(SlotMap.Slots[12][10], RulesTests.Open(main, body, RulesTests.Trailer(8, "RAD200", 6, "Q")));
			// An empty trailer is refused as an unknown model and leaves the band as it was.
			Assert.Equal(SlotMap.Slots[12][9], RulesTests.Open(main, body, new byte[0]));
			Assert.Equal("V", SensorData.Band.GetName());
			// 22 + 5 is the first data byte of the second 22-byte frame; flipping one bit breaks
			// its checksum.
			body[22 + 5] ^= 1;
			Assert.Equal(SlotMap.Slots[12][1], RulesTests.Open(main, body, RulesTests.Trailer(8, "RAD200", 6, "V")));
			// The refused file leaves the first channel at 0.
			Assert.Equal(0m, SensorData.Frequencies[0, 0]);
			main.Close();
		}
	}

	[Fact]
	public void LanguageFileTurnsEscapesIntoLineBreaksAndRefusesARepeatedKey()
	{
		string path = Application.StartupPath + "/Language.lng";
		try
		{
			// Each line is a key, the ¶ mark, then text; a backslash-n in the text becomes a line
			// break.
			File.WriteAllText(path, "0¶RAD\\n200\n120002¶Save?\n");
			Assert.True(SlotMap.LoadSlots());
			Assert.Equal("RAD\n200", SlotMap.Slots[0][0]);
			// The second line with key 2 repeats a key, so loading must fail.
			File.AppendAllText(path, "2¶New\n2¶Again\n");
			Assert.False(SlotMap.LoadSlots());
		}
		finally
		{
			// Puts the real language file back for the tests that follow.
			App.LoadLanguage();
		}
	}
}
