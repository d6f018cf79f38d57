// The radio models this program knows.
internal static class ProductCatalog
{
	/// <summary>
	/// Positions matter: App.Use and the saved Settings.Model index into this array, so index 0
	/// (RAD-200) is the default model. OptionsLayout arguments run squelch, VOX, battery save,
	/// time-out steps, time-out seconds, voice prompt, scan mode; RAD-210 keeps its time-out in
	/// seconds at place 4 and has no VOX.
	/// </summary>
	private static Product[] products = new Product[]
	{
		new Product("RAD-200", "RAD200", 16, new ChannelLayout(true, false, 0, 4, 8, 10, 0, 1, 2, 3, 4), new OptionsLayout(0, 1, 2, 3, -1, -1, -1), new FrequencyBand("V", 136m, 174m), new FrequencyBand("U", 400m, 470m)),
		new Product("RAD-210", "RAD210", 32, new ChannelLayout(true, true, 0, 4, 8, 10, 0, 1, 2, 3, 4), new OptionsLayout(0, -1, 2, -1, 4, 5, 6), new FrequencyBand("V", 136m, 174m), new FrequencyBand("U", 400m, 470m)),
		new Product("RAD-220", "RAD220", 48, new ChannelLayout(false, false, 0, 4, 8, 10, 12, 13, 14, 15, -1), new OptionsLayout(0, 1, 2, 3, -1, 5, 6), new FrequencyBand("V", 136m, 174m), new FrequencyBand("U", 400m, 470m))
	};

	public static Product[] GetProducts()
	{
		// Hands out the array itself, not a copy.
		return ProductCatalog.products;
	}

	public static string[] GetNames()
	{
		return System.Array.ConvertAll(ProductCatalog.products, product => product.GetName());
	}

	/// <summary>
	/// Accepts the code written in files (RAD210) or the display name (RAD-210); null when neither
	/// matches.
	/// </summary>
	public static Product FindByCode(string code)
	{
		return System.Array.Find(ProductCatalog.products, product => product.GetCode() == code || product.GetName() == code);
	}
}
