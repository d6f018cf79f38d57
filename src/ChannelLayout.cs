// The fields of one model's channel, each with its place in the channel's 16 data bytes
// (-1 where the model lacks the field). Where the flags are packed, the last five places
// are bit numbers in data byte 12.
internal sealed class ChannelLayout
{
	private bool packed;

	private bool idcs;

	private int[] places;

	/// <summary>
	/// Places must come in this order: RX frequency, TX frequency, RX tone, TX tone, TX power,
	/// bandwidth, scan, PTT ID, talkaround. With fewer than nine entries, the getters for the
	/// missing fields throw IndexOutOfRangeException.
	/// </summary>
	public ChannelLayout(bool packed, bool idcs, params int[] places)
	{
		this.packed = packed;
		this.idcs = idcs;
		this.places = places;
	}

	public int RxFrequencyPlace()
	{
		return this.places[0];
	}

	public bool HasRxFrequency()
	{
		// Any negative place counts as absent, not only -1. The same test holds for every Has
		// method below.
		return this.RxFrequencyPlace() >= 0;
	}

	public int TxFrequencyPlace()
	{
		return this.places[1];
	}

	public bool HasTxFrequency()
	{
		return this.TxFrequencyPlace() >= 0;
	}

	public int RxTonePlace()
	{
		return this.places[2];
	}

	public bool HasRxTone()
	{
		return this.RxTonePlace() >= 0;
	}

	public int TxTonePlace()
	{
		return this.places[3];
	}

	public bool HasTxTone()
	{
		return this.TxTonePlace() >= 0;
	}

	public int TxPowerPlace()
	{
		return this.places[4];
	}

	public bool HasTxPower()
	{
		return this.TxPowerPlace() >= 0;
	}

	public int BandwidthPlace()
	{
		return this.places[5];
	}

	public bool HasBandwidth()
	{
		return this.BandwidthPlace() >= 0;
	}

	public int ScanPlace()
	{
		return this.places[6];
	}

	public bool HasScan()
	{
		return this.ScanPlace() >= 0;
	}

	public int PttIdPlace()
	{
		return this.places[7];
	}

	public bool HasPttId()
	{
		return this.PttIdPlace() >= 0;
	}

	public int TalkaroundPlace()
	{
		return this.places[8];
	}

	public bool HasTalkaround()
	{
		return this.TalkaroundPlace() >= 0;
	}

	public bool IsPacked()
	{
		return this.packed;
	}

	public bool SupportsIdcs()
	{
		return this.idcs;
	}
}
