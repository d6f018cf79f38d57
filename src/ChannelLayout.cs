// The fields of one model's channel, each with its place in the channel's 16 data bytes
// (-1 where the model lacks the field). Where the flags are packed, the last five places
// are bit numbers in data byte 12.
internal sealed class ChannelLayout
{
	private bool packed;

	private bool idcs;

	private int[] places;

	public ChannelLayout(bool packed, bool idcs, params int[] places)
	{
		this.packed = packed;
		this.idcs = idcs;
		this.places = places;
	}

	public int bce()
	{
		return this.places[0];
	}

	public bool bcg()
	{
		return this.bce() >= 0;
	}

	public bool ShowRxFrequency()
	{
		return this.bcg();
	}

	public bool RT()
	{
		return this.bcg();
	}

	public int aoe()
	{
		return this.places[1];
	}

	public bool bch()
	{
		return this.aoe() >= 0;
	}

	public bool ShowTxFrequency()
	{
		return this.bch();
	}

	public bool GP()
	{
		return this.bch();
	}

	public int aof()
	{
		return this.places[2];
	}

	public bool bci()
	{
		return this.aof() >= 0;
	}

	public bool ShowRxTone()
	{
		return this.bci();
	}

	public bool FT()
	{
		return this.bci();
	}

	public int aog()
	{
		return this.places[3];
	}

	public bool bcj()
	{
		return this.aog() >= 0;
	}

	public bool ShowTxTone()
	{
		return this.bcj();
	}

	public bool FA()
	{
		return this.bcj();
	}

	public int aoh()
	{
		return this.places[4];
	}

	public bool bck()
	{
		return this.aoh() >= 0;
	}

	public bool ShowTxPower()
	{
		return this.bck();
	}

	public bool FDroP()
	{
		return this.bck();
	}

	public int aoi()
	{
		return this.places[5];
	}

	public bool bcl()
	{
		return this.aoi() >= 0;
	}

	public bool ShowBandwidth()
	{
		return this.bcl();
	}

	public bool Weight()
	{
		return this.bcl();
	}

	public int aoj()
	{
		return this.places[6];
	}

	public bool bcm()
	{
		return this.aoj() >= 0;
	}

	public bool ShowScan()
	{
		return this.bcm();
	}

	public bool TabThk()
	{
		return this.bcm();
	}

	public int aok()
	{
		return this.places[7];
	}

	public bool bcn()
	{
		return this.aok() >= 0;
	}

	public bool ShowPtt()
	{
		return this.bcn();
	}

	public bool WithdrawForce()
	{
		return this.bcn();
	}

	public int aol()
	{
		return this.places[8];
	}

	public bool aom()
	{
		return this.aol() >= 0;
	}

	public bool ShowTalkaround()
	{
		return this.aom();
	}

	public bool SnapToBreak()
	{
		return this.aom();
	}

	public bool aod()
	{
		return this.packed;
	}

	public bool aon()
	{
		return this.idcs;
	}

	public bool SupportsIdcs()
	{
		return this.aon();
	}
}
