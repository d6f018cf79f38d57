// The radio-wide options of one model, each with its place in frame 0's 16 data bytes
// (-1 where the model lacks the option): squelch, VOX, battery save, time-out timer
// in steps, time-out timer in seconds, voice prompt and scan mode.
internal sealed class OptionsLayout
{
	private int[] places;

	public OptionsLayout(params int[] places)
	{
		this.places = places;
	}

	public int aph()
	{
		return this.places[0];
	}

	public bool bcu()
	{
		return this.aph() >= 0;
	}

	public bool ShowSize2()
	{
		return this.bcu();
	}

	public bool GP()
	{
		return this.bcu();
	}

	public int api()
	{
		return this.places[1];
	}

	public bool bcw()
	{
		return this.api() >= 0;
	}

	public bool ShowTrailingLines()
	{
		return this.bcw();
	}

	public bool RT()
	{
		return this.bcw();
	}

	public int apj()
	{
		return this.places[2];
	}

	public bool bcx()
	{
		return this.apj() >= 0;
	}

	public bool ShowLongSetNo()
	{
		return this.bcx();
	}

	public bool FA()
	{
		return this.bcx();
	}

	public int apk()
	{
		return this.places[3];
	}

	public bool bcy()
	{
		return this.apk() >= 0;
	}

	public bool ShowInitialAssy()
	{
		return this.bcy();
	}

	public bool FT()
	{
		return this.bcy();
	}

	public int apl()
	{
		return this.places[4];
	}

	public bool bcz()
	{
		return this.apl() >= 0;
	}

	public bool ShowRandomSpeed()
	{
		return this.bcz();
	}

	public int apm()
	{
		return this.places[5];
	}

	public bool bda()
	{
		return this.apm() >= 0;
	}

	public bool ShowCategory()
	{
		return this.bda();
	}

	public int apn()
	{
		return this.places[6];
	}

	public bool bdb()
	{
		return this.apn() >= 0;
	}

	public bool ShowSameIdNoUse()
	{
		return this.bdb();
	}
}
