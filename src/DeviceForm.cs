// CPU > Device: the selected model and band.
public sealed class DeviceForm : AboutBox
{
	/// <summary>
	/// The text is built once, so the dialog shows the model and band current when it opens.
	/// </summary>
	public DeviceForm() : base(SlotMap.Slots[1][1] + ": " + SensorData.Model.GetName() + "\n" + SlotMap.Slots[1][2] + ": " + SensorData.Band.ToString())
	{
		this.Name = "DeviceForm";
	}
}
