/*
 * Keeps three tone code lists in application settings (CTCS, DCS and IDCS), seeding each from a
 * fixed table only while the stored list is null. The IDCS list is seeded only for models whose
 * channel layout supports it. User text is normalized and then classified as a frequency from 60
 * to 260 or as one of two five-character code forms, and AddCode inserts new codes into the
 * matching list. ParseCodeBytes and FormatCodeAt convert between that text and a two-byte form.
 * Several methods read SensorData.Model, so a model must be set before they run, and
 * EnsureCodeLists must run before AddCode.
 */
using Jo.App.Properties;
using System;
using System.Collections;
using System.Globalization;

public static class ToneCodes
{
	/// <summary>
	/// Marks "no code": AddCode ignores it. NormalizeFrequency, ParseCodeBytes and FormatCodeAt
	/// call the same lookup key directly, so reassigning this public field changes only the AddCode
	/// comparison.
	/// </summary>
	public static string DefaultValue = StringLookup.uc(-592389104);
	/// <summary>
	/// AddCode calls Contains and Insert on these lists without a null check, so this must run
	/// first. Because the IDCS list is seeded only for a model that supports it, selecting such a
	/// model later still gets the list seeded on the next call.
	/// </summary>
	public static void EnsureCodeLists()
	{
		ToneCodes.EnsureCtcsList();
		ToneCodes.EnsureDcsList();
		if (SensorData.Model.GetChannelLayout().SupportsIdcs())
		{
			ToneCodes.EnsureIdcsList();
		}
	}
	/// <summary>
	/// Seeds the CTCS setting with 39 fixed entries and saves, but only when the stored value is
	/// null. An existing list, even an empty one, is kept, so codes added through AddCode stay
	/// after a restart.
	/// </summary>
	private static void EnsureCtcsList()
	{
		if (Settings.Default.CTCS == null)
		{
			Settings settings = Settings.Default;
			ArrayList arrayList = new ArrayList();
			arrayList.Add(StringLookup.uc(-592389093));
			arrayList.Add(StringLookup.uc(-592389106));
			arrayList.Add(StringLookup.uc(-592389007));
			arrayList.Add(StringLookup.uc(-592389020));
			arrayList.Add(StringLookup.uc(-592389009));
			arrayList.Add(StringLookup.uc(-592389038));
			arrayList.Add(StringLookup.uc(-592389051));
			arrayList.Add(StringLookup.uc(-592389048));
			arrayList.Add(StringLookup.uc(-592388941));
			arrayList.Add(StringLookup.uc(-592388954));
			arrayList.Add(StringLookup.uc(-592388951));
			arrayList.Add(StringLookup.uc(-592388964));
			arrayList.Add(StringLookup.uc(-592388985));
			arrayList.Add(StringLookup.uc(-592388981));
			arrayList.Add(StringLookup.uc(-592388865));
			arrayList.Add(StringLookup.uc(-592388893));
			arrayList.Add(StringLookup.uc(-592388905));
			arrayList.Add(StringLookup.uc(-592388901));
			arrayList.Add(StringLookup.uc(-592388913));
			arrayList.Add(StringLookup.uc(-592387277));
			arrayList.Add(StringLookup.uc(-592387289));
			arrayList.Add(StringLookup.uc(-592387285));
			arrayList.Add(StringLookup.uc(-592387297));
			arrayList.Add(StringLookup.uc(-592387325));
			arrayList.Add(StringLookup.uc(-592387209));
			arrayList.Add(StringLookup.uc(-592387205));
			arrayList.Add(StringLookup.uc(-592387217));
			arrayList.Add(StringLookup.uc(-592387245));
			arrayList.Add(StringLookup.uc(-592387257));
			arrayList.Add(StringLookup.uc(-592387253));
			arrayList.Add(StringLookup.uc(-592387137));
			arrayList.Add(StringLookup.uc(-592387165));
			arrayList.Add(StringLookup.uc(-592387177));
			arrayList.Add(StringLookup.uc(-592387173));
			arrayList.Add(StringLookup.uc(-592387185));
			arrayList.Add(StringLookup.uc(-592387085));
			arrayList.Add(StringLookup.uc(-592387097));
			arrayList.Add(StringLookup.uc(-592387093));
			arrayList.Add(StringLookup.uc(-592387105));
			settings.CTCS = arrayList;
			Settings.Default.Save();
		}
	}
	/// <summary>
	/// Same seeding rule as the CTCS list, with 83 fixed entries.
	/// </summary>
	private static void EnsureDcsList()
	{
		if (Settings.Default.DCS == null)
		{
			Settings settings = Settings.Default;
			ArrayList arrayList = new ArrayList();
			arrayList.Add(StringLookup.uc(-592387133));
			arrayList.Add(StringLookup.uc(-592387529));
			arrayList.Add(StringLookup.uc(-592387525));
			arrayList.Add(StringLookup.uc(-592387537));
			arrayList.Add(StringLookup.uc(-592387565));
			arrayList.Add(StringLookup.uc(-592387577));
			arrayList.Add(StringLookup.uc(-592387573));
			arrayList.Add(StringLookup.uc(-592387457));
			arrayList.Add(StringLookup.uc(-592387485));
			arrayList.Add(StringLookup.uc(-592387497));
			arrayList.Add(StringLookup.uc(-592387493));
			arrayList.Add(StringLookup.uc(-592387505));
			arrayList.Add(StringLookup.uc(-592387405));
			arrayList.Add(StringLookup.uc(-592387417));
			arrayList.Add(StringLookup.uc(-592387413));
			arrayList.Add(StringLookup.uc(-592387425));
			arrayList.Add(StringLookup.uc(-592387453));
			arrayList.Add(StringLookup.uc(-592387337));
			arrayList.Add(StringLookup.uc(-592387333));
			arrayList.Add(StringLookup.uc(-592387345));
			arrayList.Add(StringLookup.uc(-592387373));
			arrayList.Add(StringLookup.uc(-592387385));
			arrayList.Add(StringLookup.uc(-592387381));
			arrayList.Add(StringLookup.uc(-592387777));
			arrayList.Add(StringLookup.uc(-592387805));
			arrayList.Add(StringLookup.uc(-592387817));
			arrayList.Add(StringLookup.uc(-592387813));
			arrayList.Add(StringLookup.uc(-592387825));
			arrayList.Add(StringLookup.uc(-592387725));
			arrayList.Add(StringLookup.uc(-592387737));
			arrayList.Add(StringLookup.uc(-592387733));
			arrayList.Add(StringLookup.uc(-592387745));
			arrayList.Add(StringLookup.uc(-592387773));
			arrayList.Add(StringLookup.uc(-592387657));
			arrayList.Add(StringLookup.uc(-592387653));
			arrayList.Add(StringLookup.uc(-592387665));
			arrayList.Add(StringLookup.uc(-592387693));
			arrayList.Add(StringLookup.uc(-592387705));
			arrayList.Add(StringLookup.uc(-592387701));
			arrayList.Add(StringLookup.uc(-592387585));
			arrayList.Add(StringLookup.uc(-592387613));
			arrayList.Add(StringLookup.uc(-592387625));
			arrayList.Add(StringLookup.uc(-592387621));
			arrayList.Add(StringLookup.uc(-592387633));
			arrayList.Add(StringLookup.uc(-592388045));
			arrayList.Add(StringLookup.uc(-592388057));
			arrayList.Add(StringLookup.uc(-592388053));
			arrayList.Add(StringLookup.uc(-592388065));
			arrayList.Add(StringLookup.uc(-592388093));
			arrayList.Add(StringLookup.uc(-592387977));
			arrayList.Add(StringLookup.uc(-592387973));
			arrayList.Add(StringLookup.uc(-592387985));
			arrayList.Add(StringLookup.uc(-592388013));
			arrayList.Add(StringLookup.uc(-592388025));
			arrayList.Add(StringLookup.uc(-592388021));
			arrayList.Add(StringLookup.uc(-592387905));
			arrayList.Add(StringLookup.uc(-592387933));
			arrayList.Add(StringLookup.uc(-592387945));
			arrayList.Add(StringLookup.uc(-592387941));
			arrayList.Add(StringLookup.uc(-592387953));
			arrayList.Add(StringLookup.uc(-592387853));
			arrayList.Add(StringLookup.uc(-592387865));
			arrayList.Add(StringLookup.uc(-592387861));
			arrayList.Add(StringLookup.uc(-592387873));
			arrayList.Add(StringLookup.uc(-592387901));
			arrayList.Add(StringLookup.uc(-592386249));
			arrayList.Add(StringLookup.uc(-592386245));
			arrayList.Add(StringLookup.uc(-592386257));
			arrayList.Add(StringLookup.uc(-592386285));
			arrayList.Add(StringLookup.uc(-592386297));
			arrayList.Add(StringLookup.uc(-592386293));
			arrayList.Add(StringLookup.uc(-592386177));
			arrayList.Add(StringLookup.uc(-592386205));
			arrayList.Add(StringLookup.uc(-592386217));
			arrayList.Add(StringLookup.uc(-592386213));
			arrayList.Add(StringLookup.uc(-592386225));
			arrayList.Add(StringLookup.uc(-592386125));
			arrayList.Add(StringLookup.uc(-592386137));
			arrayList.Add(StringLookup.uc(-592386133));
			arrayList.Add(StringLookup.uc(-592386145));
			arrayList.Add(StringLookup.uc(-592386173));
			arrayList.Add(StringLookup.uc(-592386057));
			arrayList.Add(StringLookup.uc(-592386053));
			settings.DCS = arrayList;
			Settings.Default.Save();
		}
	}
	/// <summary>
	/// Same seeding rule, with 83 entries; this runs only through EnsureCodeLists when the model
	/// supports IDCS.
	/// </summary>
	private static void EnsureIdcsList()
	{
		if (Settings.Default.IDCS == null)
		{
			Settings settings = Settings.Default;
			ArrayList arrayList = new ArrayList();
			arrayList.Add(StringLookup.uc(-592386065));
			arrayList.Add(StringLookup.uc(-592386093));
			arrayList.Add(StringLookup.uc(-592386105));
			arrayList.Add(StringLookup.uc(-592386101));
			arrayList.Add(StringLookup.uc(-592386497));
			arrayList.Add(StringLookup.uc(-592386525));
			arrayList.Add(StringLookup.uc(-592386537));
			arrayList.Add(StringLookup.uc(-592386533));
			arrayList.Add(StringLookup.uc(-592386545));
			arrayList.Add(StringLookup.uc(-592386445));
			arrayList.Add(StringLookup.uc(-592386457));
			arrayList.Add(StringLookup.uc(-592386453));
			arrayList.Add(StringLookup.uc(-592386465));
			arrayList.Add(StringLookup.uc(-592386493));
			arrayList.Add(StringLookup.uc(-592386377));
			arrayList.Add(StringLookup.uc(-592386373));
			arrayList.Add(StringLookup.uc(-592386385));
			arrayList.Add(StringLookup.uc(-592386413));
			arrayList.Add(StringLookup.uc(-592386425));
			arrayList.Add(StringLookup.uc(-592386421));
			arrayList.Add(StringLookup.uc(-592386305));
			arrayList.Add(StringLookup.uc(-592386333));
			arrayList.Add(StringLookup.uc(-592386345));
			arrayList.Add(StringLookup.uc(-592386341));
			arrayList.Add(StringLookup.uc(-592386353));
			arrayList.Add(StringLookup.uc(-592386765));
			arrayList.Add(StringLookup.uc(-592386777));
			arrayList.Add(StringLookup.uc(-592386773));
			arrayList.Add(StringLookup.uc(-592386785));
			arrayList.Add(StringLookup.uc(-592386813));
			arrayList.Add(StringLookup.uc(-592386697));
			arrayList.Add(StringLookup.uc(-592386693));
			arrayList.Add(StringLookup.uc(-592386705));
			arrayList.Add(StringLookup.uc(-592386733));
			arrayList.Add(StringLookup.uc(-592386745));
			arrayList.Add(StringLookup.uc(-592386741));
			arrayList.Add(StringLookup.uc(-592386625));
			arrayList.Add(StringLookup.uc(-592386653));
			arrayList.Add(StringLookup.uc(-592386665));
			arrayList.Add(StringLookup.uc(-592386661));
			arrayList.Add(StringLookup.uc(-592386673));
			arrayList.Add(StringLookup.uc(-592386573));
			arrayList.Add(StringLookup.uc(-592386585));
			arrayList.Add(StringLookup.uc(-592386581));
			arrayList.Add(StringLookup.uc(-592386593));
			arrayList.Add(StringLookup.uc(-592386621));
			arrayList.Add(StringLookup.uc(-592387017));
			arrayList.Add(StringLookup.uc(-592387013));
			arrayList.Add(StringLookup.uc(-592387025));
			arrayList.Add(StringLookup.uc(-592387053));
			arrayList.Add(StringLookup.uc(-592387065));
			arrayList.Add(StringLookup.uc(-592387061));
			arrayList.Add(StringLookup.uc(-592386945));
			arrayList.Add(StringLookup.uc(-592386973));
			arrayList.Add(StringLookup.uc(-592386985));
			arrayList.Add(StringLookup.uc(-592386981));
			arrayList.Add(StringLookup.uc(-592386993));
			arrayList.Add(StringLookup.uc(-592386893));
			arrayList.Add(StringLookup.uc(-592386905));
			arrayList.Add(StringLookup.uc(-592386901));
			arrayList.Add(StringLookup.uc(-592386913));
			arrayList.Add(StringLookup.uc(-592386941));
			arrayList.Add(StringLookup.uc(-592386825));
			arrayList.Add(StringLookup.uc(-592386821));
			arrayList.Add(StringLookup.uc(-592386833));
			arrayList.Add(StringLookup.uc(-592386861));
			arrayList.Add(StringLookup.uc(-592386873));
			arrayList.Add(StringLookup.uc(-592386869));
			arrayList.Add(StringLookup.uc(-592385217));
			arrayList.Add(StringLookup.uc(-592385245));
			arrayList.Add(StringLookup.uc(-592385257));
			arrayList.Add(StringLookup.uc(-592385253));
			arrayList.Add(StringLookup.uc(-592385265));
			arrayList.Add(StringLookup.uc(-592385165));
			arrayList.Add(StringLookup.uc(-592385177));
			arrayList.Add(StringLookup.uc(-592385173));
			arrayList.Add(StringLookup.uc(-592385185));
			arrayList.Add(StringLookup.uc(-592385213));
			arrayList.Add(StringLookup.uc(-592385097));
			arrayList.Add(StringLookup.uc(-592385093));
			arrayList.Add(StringLookup.uc(-592385105));
			arrayList.Add(StringLookup.uc(-592385133));
			arrayList.Add(StringLookup.uc(-592385145));
			settings.IDCS = arrayList;
			Settings.Default.Save();
		}
	}
	/// <summary>
	/// Turns user text into a canonical code, a clamped frequency, or the default key. Null, empty
	/// or text longer than five characters is rejected before any parsing, so 123.45 (six
	/// characters) becomes the default. Upper-casing first means the later prefix and suffix tests
	/// and the Trim characters cover either case.
	/// </summary>
	public static string NormalizeFrequency(string value)
	{
		if (string.IsNullOrEmpty(value) || value.Length > 5)
		{
			value = StringLookup.uc(-592389104);
		}
		else
		{
			value = value.ToUpper();
			// For the first code form, the number between the prefix and the suffix is re-parsed
			// as an integer and re-formatted with one fixed format, so different spellings of the
			// same code come out alike.
			if (value.StartsWith(StringLookup.uc(-592385141), true, null) && value.EndsWith(StringLookup.uc(-592385037), true, null))
			{
				// Trim removes any run of the listed characters from both ends, not one fixed
				// prefix and one suffix. Whatever remains must parse as an Int32, and otherwise
				// the catch returns the default.
				value = value.Trim(new char[]
				{
					'D',
					'd',
					'N',
					'n'
				});
				try
				{
					int num = Convert.ToInt32(value);
					value = StringLookup.uc(-592385141) + num.ToString(StringLookup.uc(-592385029)) + StringLookup.uc(-592385037);
					// The digit test runs on the whole rebuilt string. Any 8 or 9 replaces the
					// result with a separate fixed string, not the default; this matches the 0 to
					// 7 rule in IsDcsCode.
					if (value.IndexOf('8') >= 0 || value.IndexOf('9') >= 0)
					{
						value = StringLookup.uc(-592385043);
					}
				}
				catch
				{
					value = StringLookup.uc(-592389104);
				}
			}
			else if (SensorData.Model.GetChannelLayout().SupportsIdcs() && value.StartsWith(StringLookup.uc(-592385141), true, null) && value.EndsWith(StringLookup.uc(-592385071), true, null))
			{
				// Uses the same steps as the first code form, with its own trim characters, suffix
				// and 8/9 replacement string.
				value = value.Trim(new char[]
				{
					'D',
					'd',
					'I',
					'i'
				});
				try
				{
					int num = Convert.ToInt32(value);
					value = StringLookup.uc(-592385141) + num.ToString(StringLookup.uc(-592385029)) + StringLookup.uc(-592385071);
					if (value.IndexOf('8') >= 0 || value.IndexOf('9') >= 0)
					{
						value = StringLookup.uc(-592385063);
					}
				}
				catch
				{
					value = StringLookup.uc(-592389104);
				}
			}
			else
			{
				try
				{
					double num2 = Convert.ToDouble(value);
					if (num2 > 260.0)
					{
						num2 = 260.0;
					}
					else if (num2 < 60.0)
					{
						num2 = 60.0;
					}
					value = num2.ToString(StringLookup.uc(-592385075));
				}
				catch
				{
					value = StringLookup.uc(-592389104);
				}
			}
		}
		return value;
	}
	/// <summary>
	/// Accepts any text that double.TryParse reads in the current culture as a value from 60 to 260
	/// inclusive. Unlike NormalizeFrequency, it neither clamps the value nor checks the length.
	/// </summary>
	public static bool IsValidFrequency(string value)
	{
		double num = 0.0;
		return double.TryParse(value, out num) && num >= 60.0 && num <= 260.0;
	}
	/// <summary>
	/// True only for exactly five characters that match the prefix and suffix (ignoring case) and
	/// have characters 1 to 3 in the range 0 to 7, so an 8 in those places is refused. Only an
	/// upper-cased copy is checked, and the argument stays as it is.
	/// </summary>
	public static bool IsDcsCode(string value)
	{
		if (string.IsNullOrEmpty(value) || value.Length != 5)
		{
			return false;
		}
		string text = value.ToUpper();
		if (text.StartsWith(StringLookup.uc(-592385141), true, null) && text.EndsWith(StringLookup.uc(-592385037), true, null))
		{
			for (int i = 1; i < 4; i++)
			{
				if (text[i] < '0' || text[i] > '7')
				{
					return false;
				}
			}
			return true;
		}
		return false;
	}
	/// <summary>
	/// Same test as IsDcsCode but with the IDCS suffix; it does not check whether the current model
	/// supports IDCS.
	/// </summary>
	public static bool IsIdcsCode(string value)
	{
		if (string.IsNullOrEmpty(value) || value.Length != 5)
		{
			return false;
		}
		string text = value.ToUpper();
		if (text.StartsWith(StringLookup.uc(-592385141), true, null) && text.EndsWith(StringLookup.uc(-592385071), true, null))
		{
			for (int i = 1; i < 4; i++)
			{
				if (text[i] < '0' || text[i] > '7')
				{
					return false;
				}
			}
			return true;
		}
		return false;
	}
	/// <summary>
	/// Records a user-entered code in the matching list. The tests run in the order frequency, DCS,
	/// IDCS, so text that passes an earlier test never reaches a later one. Contains compares whole
	/// strings exactly, so one value written two ways is stored twice; passing text through
	/// NormalizeFrequency first avoids this. Every list used must already exist.
	/// </summary>
	public static void AddCode(string code)
	{
		if (string.IsNullOrEmpty(code) || code.Equals(ToneCodes.DefaultValue))
		{
			return;
		}
		if (ToneCodes.IsValidFrequency(code))
		{
			if (!Settings.Default.CTCS.Contains(code))
			{
				// Inserting at index 1 keeps the first entry at position 0 and puts the newest
				// code ahead of older ones; this needs the list to hold at least one entry, as the
				// seeded lists do.
				Settings.Default.CTCS.Insert(1, code);
				Settings.Default.Save();
			}
			return;
		}
		if (ToneCodes.IsDcsCode(code))
		{
			if (Settings.Default.DCS.Contains(code))
			{
				return;
			}
			Settings.Default.DCS.Insert(1, code);
		}
		else if (ToneCodes.IsIdcsCode(code) && !Settings.Default.IDCS.Contains(code))
		{
			Settings.Default.IDCS.Insert(1, code);
		}
		else
		{
			return;
		}
		// Only the DCS and IDCS insertions reach this save; the CTCS path saves and returns on its
		// own.
		Settings.Default.Save();
	}
	/// <summary>
	/// Encodes code text into two bytes. Both bytes are parsed as hexadecimal, so each decimal
	/// digit lands in its own nibble: byte 0 comes from the lower digits and byte 1 from a fixed
	/// prefix plus the leading digits. Empty text or the default key gives 255, 255, and a
	/// FormatException from byte.Parse reaches the caller.
	/// </summary>
	public static byte[] ParseCodeBytes(string code)
	{
		byte[] array = new byte[2];
		if (string.IsNullOrEmpty(code) || code == StringLookup.uc(-592389104))
		{
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = 255;
			}
		}
		else
		{
			string text = code.ToUpper();
			if (text.EndsWith(StringLookup.uc(-592385037)))
			{
				// In the first code form, characters 2 and 3 become byte 0 and character 1 goes
				// after the prefix for byte 1; with inner digits 123, byte 0 is 0x23.
				array.SetValue(byte.Parse(text.Substring(2, 2), NumberStyles.AllowHexSpecifier), 0);
				array.SetValue(byte.Parse(StringLookup.uc(-592389209) + text.Substring(1, 1), NumberStyles.AllowHexSpecifier), 1);
			}
			else if (SensorData.Model.GetChannelLayout().SupportsIdcs() && text.EndsWith(StringLookup.uc(-592385071)))
			{
				array.SetValue(byte.Parse(text.Substring(2, 2), NumberStyles.AllowHexSpecifier), 0);
				array.SetValue(byte.Parse(StringLookup.uc(-592385481) + text.Substring(1, 1), NumberStyles.AllowHexSpecifier), 1);
			}
			else
			{
				// For 123.0, byte 0 is parsed from "30" (0x30), made of the units and tenths
				// digits, and byte 1 comes from the prefix plus "12". The character three places
				// from the end is taken as the units digit, so the layout fits text with one digit
				// after a one-character separator.
				array.SetValue(byte.Parse(text.Substring(text.Length - 3, 1) + text.Substring(text.Length - 1, 1), NumberStyles.AllowHexSpecifier), 0);
				array.SetValue(byte.Parse(StringLookup.uc(-592389273) + text.Substring(0, text.Length - 3), NumberStyles.AllowHexSpecifier), 1);
			}
		}
		return array;
	}
	/// <summary>
	/// Decodes data[index] and data[index + 1] back to text, choosing the form by the high byte at
	/// index + 1: below 48 a frequency, below 144 the first code form, and below 208 an IDCS code
	/// when the model supports it. Any other high byte gives the default key, and index + 1 must
	/// lie inside data.
	/// </summary>
	public static string FormatCodeAt(int index, byte[] data)
	{
		string result;
		if (data[index + 1] < 48)
		{
			// Takes FromBcd of the high byte times 100, adds FromBcd of the low byte, scales the
			// sum by 0.1, and formats it with the same format string NormalizeFrequency uses for
			// frequencies.
			result = ((FrameBuilder.FromBcd(data[index + 1]) * 100 + FrameBuilder.FromBcd(data[index])) * 0.1).ToString(StringLookup.uc(-592385075));
		}
		else if (data[index + 1] < 144)
		{
			// Subtracting 128 from the high byte gives the hundreds, so a high byte of 131 adds
			// 300; the number is then formatted like NormalizeFrequency's code form and placed
			// between the prefix and the suffix.
			int num = (data[index + 1] - 128) * 100 + FrameBuilder.FromBcd(data[index]);
			string text = num.ToString(StringLookup.uc(-592385029));
			result = (StringLookup.uc(-592385141) + text + StringLookup.uc(-592385037)).ToString();
		}
		else if (SensorData.Model.GetChannelLayout().SupportsIdcs() && data[index + 1] < 208)
		{
			// Same scheme with 192 subtracted, so a high byte of 193 adds 100.
			string text = ((data[index + 1] - 192) * 100 + FrameBuilder.FromBcd(data[index])).ToString(StringLookup.uc(-592385029));
			result = (StringLookup.uc(-592385141) + text + StringLookup.uc(-592385071)).ToString();
		}
		else
		{
			// Everything else, including bytes in the IDCS range on a model without IDCS support,
			// becomes the default key.
			result = StringLookup.uc(-592389104);
		}
		return result;
	}
}
