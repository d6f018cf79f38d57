/// <summary>
/// Holds an integer value and its label, both fixed once constructed.
/// </summary>
public sealed class NamedItem
{
	public NamedItem(int value, string label)
	{
		this.Value = value;
		this.Label = label;
	}

	public int Value { get; private set; }

	public string Label { get; private set; }
}
