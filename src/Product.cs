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

	public string aow()
	{
		return this.GetName();
	}

	public string GetLotName()
	{
		return this.GetName();
	}

	public string GetCode()
	{
		return this.code;
	}

	public FrequencyBand[] GetItems()
	{
		return this.bands;
	}

	public FrequencyBand[] bcq()
	{
		return this.GetItems();
	}

	public string[] bct()
	{
		return System.Array.ConvertAll(this.bands, band => band.ToString());
	}

	public FrequencyBand GetItem(string name)
	{
		return System.Array.Find(this.bands, band => band.GetName() == name);
	}

	public int ChannelCount()
	{
		return this.channels;
	}

	public int GetRowCount()
	{
		return this.ChannelCount();
	}

	public bool HasFpga()
	{
		return false;
	}

	public ChannelLayout GetTolerance()
	{
		return this.channelLayout;
	}

	public ChannelLayout GetModel()
	{
		return this.GetTolerance();
	}

	public ChannelLayout bcs()
	{
		return this.GetTolerance();
	}

	public ChannelLayout GetColumnSettings()
	{
		return this.GetTolerance();
	}

	public OptionsLayout GetDimensions()
	{
		return this.optionsLayout;
	}

	public OptionsLayout GetOptions()
	{
		return this.GetDimensions();
	}

	public OptionsLayout GetHeaderSettings()
	{
		return this.GetDimensions();
	}
}
