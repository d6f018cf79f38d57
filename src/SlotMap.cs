/*
 * Loads text strings from a file in the startup folder into thirteen fixed-size groups. Each line
 * holds a numeric code and a value separated by '¶', and the code picks group code/10000, slot
 * code%10000. LoadSlots clears every slot first and returns false on any exception or a repeated
 * slot.
 */
using System;

internal sealed class SlotMap
{
	public static string[][] Slots;

	static SlotMap()
	{
		// Group sizes are fixed; keys past a group's size are skipped, not added.
		string[][] slots = new string[13][];
		slots[0] = new string[42];
		slots[1] = new string[3];
		slots[2] = new string[19];
		slots[3] = new string[35];
		slots[4] = new string[22];
		slots[5] = new string[36];
		slots[6] = new string[30];
		slots[7] = new string[37];
		slots[8] = new string[4];
		slots[9] = new string[10];
		slots[10] = new string[13];
		slots[11] = new string[11];
		slots[12] = new string[29];
		SlotMap.Slots = slots;
	}

	public static bool LoadSlots()
	{
		string path = System.Windows.Forms.Application.StartupPath + StringLookup.uc(-592393687);
		string line = string.Empty;
		int[] key;
		System.IO.StreamReader reader = null;
		try
		{
			for (int i = 0; i < SlotMap.Slots.Length; i++)
			{
				for (int j = 0; j < SlotMap.Slots[i].Length; j++)
				{
					SlotMap.Slots[i][j] = null;
				}
			}
			reader = new System.IO.StreamReader(path);
			while (!reader.EndOfStream)
			{
				line = reader.ReadLine();
				key = SlotMap.ParseKey(line);
				if (key != null && key[0] < SlotMap.Slots.Length && key[1] < SlotMap.Slots[key[0]].Length)
				{
					// Text already in a slot fails the load, keeping slots filled so far; an empty
					// string may be overwritten.
					if (!string.IsNullOrEmpty(SlotMap.Slots[key[0]][key[1]]))
					{
						bool result = false;
						return result;
					}
					SlotMap.Slots[key[0]][key[1]] = SlotMap.ReadValue(line);
				}
			}
		}
		catch
		{
			bool result = false;
			return result;
		}
		finally
		{
			if (reader != null)
			{
				reader.Close();
			}
		}
		return true;
	}

	private static int[] ParseKey(string line)
	{
		if (string.IsNullOrEmpty(line))
		{
			return null;
		}
		int group = 0;
		int slot = 0;
		int code = 0;
		// Text before the first '¶' must be a number: 30012 gives group 3, slot 12; a line without
		// '¶' or a non-number throws, and LoadSlots returns false.
		code = System.Convert.ToInt32(line.Remove(line.IndexOf('¶')));
		group = code / 10000;
		slot = code % 10000;
		if (group < 0 || group >= SlotMap.Slots.Length || slot < 0 || slot >= SlotMap.Slots[group].Length)
		{
			return null;
		}
		return new int[]
		{
			group,
			slot
		};
	}

	private static string ReadValue(string line)
	{
		char separator = Convert.ToChar(182);
		string text = string.Empty;
		// Uses the same '¶' character as ParseKey but keeps only text after the last one.
		int startIndex = line.LastIndexOf(separator);
		text = line.Substring(startIndex + 1);
		return text.Replace(StringLookup.uc(-592393723), StringLookup.uc(-592393714));
	}
}
