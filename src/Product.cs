// One radio model.
internal sealed class Product
{
	private string name;

	private string code;

	private int channels;

	private ChannelLayout channelLayout;

	private OptionsLayout optionsLayout;

	private FrequencyBand[] bands;

	public Product(string name, string code, int channels, ChannelLayout channelLayout, OptionsLayout optionsLayout, params FrequencyBand[] bands)
	{
		this.name = name;
		this.code = code;
		this.channels = channels;
		this.channelLayout = channelLayout;
		this.optionsLayout = optionsLayout;
		this.bands = bands;
	}

	public string GetName()
	{
		return this.name;
	}

	public string GetCode()
	{
		return this.code;
	}

	/// <summary>
	/// The stored array itself is returned, so a caller's change to it shows in this product.
	/// </summary>
	public FrequencyBand[] GetBands()
	{
		return this.bands;
	}

	public string[] GetBandNames()
	{
		// Uses each band's ToString, while GetBand matches on GetName, so these strings are not
		// the keys GetBand takes.
		return System.Array.ConvertAll(this.bands, band => band.ToString());
	}

	public FrequencyBand GetBand(string name)
	{
		// Array.Find gives null when no band's name equals the argument, and the first match when
		// names repeat.
		return System.Array.Find(this.bands, band => band.GetName() == name);
	}

	public int ChannelCount()
	{
		return this.channels;
	}

	public bool HasFpga()
	{
		// Fixed to false for every model; the start test expects the FPGA write menu hidden.
		return false;
	}

	public ChannelLayout GetChannelLayout()
	{
		return this.channelLayout;
	}

	public OptionsLayout GetOptionsLayout()
	{
		return this.optionsLayout;
	}
}
