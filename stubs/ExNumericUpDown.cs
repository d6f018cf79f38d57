// Stand-in for the maker's Anonym.Windows.Forms.ExNumericUpDown control.
using System.Windows.Forms;

namespace Anonym.Windows.Forms
{
	public class ExNumericUpDown : NumericUpDown
	{
		public bool Arithmetic { get; set; }

		public string MinimumText { get; set; }

		public string MaximumText { get; set; }

		protected override void UpdateEditText()
		{
			if (this.MinimumText != null && this.Value == this.Minimum)
			{
				this.Text = this.MinimumText;
				return;
			}
			if (this.MaximumText != null && this.Value == this.Maximum)
			{
				this.Text = this.MaximumText;
				return;
			}
			base.UpdateEditText();
		}
	}
}
