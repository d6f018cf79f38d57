/*
 * Holds one named band's inclusive limits in MHz, checks values against them, and snaps values to
 * a 0.00625 grid before clamping.
 */
using System;

// One frequency band of a model.
internal sealed class FrequencyBand
{
	private const decimal Step = 0.00625m;

	private string name;

	private decimal low;

	private decimal high;

	public FrequencyBand(string name, decimal low, decimal high)
	{
		this.name = name;
		this.low = low;
		this.high = high;
	}

	public string GetName()
	{
		return this.name;
	}

	public override string ToString()
	{
		return this.low + "-" + this.high + "MHz";
	}

	public bool IsValidFrequency(decimal value)
	{
		return value >= this.low && value <= this.high;
	}

	public decimal RoundFrequency(decimal value)
	{
		// Example: 145.003 / 0.00625 = 23200.48, which rounds to 23200, and 23200 × 0.00625 =
		// 145.000.
		value = Math.Round(value / Step, MidpointRounding.AwayFromZero) * Step;
		return Math.Min(Math.Max(value, this.low), this.high);
	}
}
