/*
 * Shows a small fixed dialog with one text label and an OK button. The public constructor fills
 * the label with the product name and version on two lines. The protected constructor takes any
 * text, so subclasses reuse the same layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// Help > About: the product and its version.
public class AboutBox : Form
{
	private Label textLabel;
	private Button okButton;

	public AboutBox() : this(Application.ProductName + Environment.NewLine + Application.ProductVersion)
	{
	}

	protected AboutBox(string text)
	{
		this.textLabel = new Label();
		this.okButton = new Button();
		this.SuspendLayout();
		this.textLabel.Location = new Point(12, 12);
		this.textLabel.Name = "textLabel";
		this.textLabel.Size = new Size(220, 40);
		this.textLabel.Text = text;
		// With DialogResult.OK set, pressing the button ends a ShowDialog call without a click
		// handler, and AcceptButton lets Enter do the same.
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new Point(85, 60);
		this.okButton.Name = "okButton";
		this.okButton.Size = new Size(75, 23);
		this.okButton.Text = SlotMap.Slots[11][3];
		this.AcceptButton = this.okButton;
		this.ClientSize = new Size(244, 95);
		this.Controls.Add(this.textLabel);
		this.Controls.Add(this.okButton);
		this.Name = "AboutBox";
		this.Text = SlotMap.Slots[0][0];
		this.ResumeLayout(false);
	}
}
