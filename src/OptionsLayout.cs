// The radio-wide options of one model, each with its place in frame 0's 16 data bytes
// (-1 where the model lacks the option): squelch, VOX, battery save, time-out timer
// in steps, time-out timer in seconds, voice prompt and scan mode.
internal sealed class OptionsLayout
{
	private int[] places;

	/// <summary>
	/// Needs at least seven places, in the order listed above. With fewer, the later getters throw.
	/// The array is kept as passed, not copied.
	/// </summary>
	public OptionsLayout(params int[] places)
	{
		this.places = places;
	}

	public int SquelchPlace()
	{
		return this.places[0];
	}

	public bool HasSquelch()
	{
		// Any negative place counts as absent, not only -1.
		return this.SquelchPlace() >= 0;
	}

	public int VoxPlace()
	{
		return this.places[1];
	}

	public bool HasVox()
	{
		return this.VoxPlace() >= 0;
	}

	public int BatterySavePlace()
	{
		return this.places[2];
	}

	public bool HasBatterySave()
	{
		return this.BatterySavePlace() >= 0;
	}

	public int TimeOutStepsPlace()
	{
		return this.places[3];
	}

	public bool HasTimeOutSteps()
	{
		return this.TimeOutStepsPlace() >= 0;
	}

	public int TimeOutSecondsPlace()
	{
		return this.places[4];
	}

	public bool HasTimeOutSeconds()
	{
		return this.TimeOutSecondsPlace() >= 0;
	}

	public int VoicePromptPlace()
	{
		return this.places[5];
	}

	public bool HasVoicePrompt()
	{
		return this.VoicePromptPlace() >= 0;
	}

	public int ScanModePlace()
	{
		return this.places[6];
	}

	public bool HasScanMode()
	{
		return this.ScanModePlace() >= 0;
	}
}
