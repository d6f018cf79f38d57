/*
 * Dialog that lets the user pick a product and one of its bands. On confirmation it stores both in
 * SensorData and saves their list indices in application settings. The range list is rebuilt from
 * the product at the model list's selected index, so ProductCatalog.GetNames and GetProducts must
 * list products in the same order. The dialog closes with OK only when the selection changed and
 * was saved.
 */
using Jo.App.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ModelRangeForm : Form
{
	private string confirmMessage;
	private string errorMessage;
	private IContainer components;
	private Panel buttonPanel;
	private Button cancelButton;
	private Button okButton;
	private TableLayoutPanel tableLayoutPanel;
	private Label modelLabel;
	private Label rangeLabel;
	private ComboBox modelComboBox;
	private ComboBox rangeComboBox;
	public ModelRangeForm()
	{
		this.InitializeComponent();
		this.SuspendLayout();
		this.ApplyTexts();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	private void ApplyTexts()
	{
		base.Text = SlotMap.Slots[1][0];
		this.modelLabel.Text = SlotMap.Slots[1][1];
		this.rangeLabel.Text = SlotMap.Slots[1][2];
		this.okButton.Text = SlotMap.Slots[11][3];
		this.cancelButton.Text = SlotMap.Slots[11][4];
		this.confirmMessage = SlotMap.Slots[12][0];
		this.errorMessage = SlotMap.Slots[12][1];
		// The model list must be filled before LoadCurrentSelection, which selects a model by
		// matching its name against these items.
		this.modelComboBox.Items.AddRange(ProductCatalog.GetNames());
		this.LoadCurrentSelection();
	}
	private void LoadCurrentSelection()
	{
		try
		{
			// In a DropDownList box, assigning Text selects the matching item and raises
			// SelectedIndexChanged. If Band.ToString() matches no band name, the first band chosen
			// by UpdateRangeList stays selected, and any exception shows errorMessage.
			this.modelComboBox.Text = SensorData.Model.GetName();
			this.UpdateRangeList();
			this.rangeComboBox.Text = SensorData.Band.ToString();
		}
		catch
		{
			MessageBox.Show(this, this.errorMessage);
		}
	}
	private void UpdateRangeList()
	{
		if (this.modelComboBox.SelectedIndex < 0)
		{
			return;
		}
		this.rangeComboBox.Items.Clear();
		this.rangeComboBox.Items.AddRange(ProductCatalog.GetProducts()[this.modelComboBox.SelectedIndex].GetBandNames());
		// Selecting the first band means a model change always leaves a band selected; this needs
		// the product to offer at least one band.
		this.rangeComboBox.SelectedIndex = 0;
	}
	private void SaveSelection()
	{
		// Both boxes must have a selection here, and the saved indices identify the product and
		// band only while the catalog order stays the same.
		SensorData.Model = ProductCatalog.GetProducts()[this.modelComboBox.SelectedIndex];
		SensorData.Band = SensorData.Model.GetBands()[this.rangeComboBox.SelectedIndex];
		Settings.Default.Model = this.modelComboBox.SelectedIndex;
		Settings.Default.Range = this.rangeComboBox.SelectedIndex;
		Settings.Default.Save();
	}
	private void OkButton_Click(object sender, EventArgs e)
	{
		// The selection counts as unchanged only when the model name matches and the band is the
		// very same object, compared by reference. In that case the dialog closes with Cancel and
		// nothing is saved.
		if (SensorData.Model.GetName() == this.modelComboBox.Text && object.ReferenceEquals(SensorData.Band, SensorData.Model.GetBands()[this.rangeComboBox.SelectedIndex]))
		{
			base.DialogResult = DialogResult.Cancel;
			this.Close();
			return;
		}
		// Answering No leaves the dialog open and saves nothing.
		if (MessageBox.Show(this, this.confirmMessage, string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
		{
			this.SaveSelection();
			base.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
	private void CancelButton_Click(object sender, EventArgs e)
	{
		base.DialogResult = DialogResult.Cancel;
		this.Close();
	}
	private void ModelComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.UpdateRangeList();
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// A three-column, four-row table holds the labels and lists, with its first column and first
	/// row as 20-pixel spacers, and a bottom panel holds the buttons. OK and Cancel are also the
	/// form's Enter and Escape buttons.
	/// </summary>
	private void InitializeComponent()
	{
		this.buttonPanel = new Panel();
		this.cancelButton = new Button();
		this.okButton = new Button();
		this.tableLayoutPanel = new TableLayoutPanel();
		this.modelLabel = new Label();
		this.rangeLabel = new Label();
		this.modelComboBox = new ComboBox();
		this.rangeComboBox = new ComboBox();
		this.buttonPanel.SuspendLayout();
		this.tableLayoutPanel.SuspendLayout();
		this.SuspendLayout();
		this.buttonPanel.AutoScroll = true;
		this.buttonPanel.AutoSize = true;
		this.buttonPanel.Controls.Add(this.cancelButton);
		this.buttonPanel.Controls.Add(this.okButton);
		this.buttonPanel.Dock = DockStyle.Bottom;
		this.buttonPanel.Location = new Point(0, 98);
		this.buttonPanel.Name = StringLookup.uc(-592388782);
		this.buttonPanel.Size = new Size(235, 30);
		this.buttonPanel.TabIndex = 1;
		this.cancelButton.AutoSize = true;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(108, 4);
		this.cancelButton.Name = StringLookup.uc(-592389859);
		this.cancelButton.Size = new Size(75, 23);
		this.cancelButton.TabIndex = 1;
		this.cancelButton.Text = StringLookup.uc(-592388524);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
		this.okButton.AutoSize = true;
		this.okButton.Location = new Point(12, 4);
		this.okButton.Name = StringLookup.uc(-592389776);
		this.okButton.Size = new Size(75, 23);
		this.okButton.TabIndex = 0;
		this.okButton.Text = StringLookup.uc(-592388487);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new EventHandler(this.OkButton_Click);
		this.tableLayoutPanel.AutoScroll = true;
		this.tableLayoutPanel.AutoSize = true;
		this.tableLayoutPanel.ColumnCount = 3;
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.tableLayoutPanel.Controls.Add(this.modelLabel, 1, 1);
		this.tableLayoutPanel.Controls.Add(this.rangeLabel, 1, 2);
		this.tableLayoutPanel.Controls.Add(this.modelComboBox, 2, 1);
		this.tableLayoutPanel.Controls.Add(this.rangeComboBox, 2, 2);
		this.tableLayoutPanel.Dock = DockStyle.Fill;
		this.tableLayoutPanel.Location = new Point(0, 0);
		this.tableLayoutPanel.Name = StringLookup.uc(-592388797);
		this.tableLayoutPanel.RowCount = 4;
		this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.tableLayoutPanel.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel.Size = new Size(235, 98);
		this.tableLayoutPanel.TabIndex = 2;
		this.modelLabel.Anchor = AnchorStyles.Right;
		this.modelLabel.AutoSize = true;
		this.modelLabel.Font = new Font(StringLookup.uc(-592393625), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		this.modelLabel.Location = new Point(23, 27);
		this.modelLabel.Name = StringLookup.uc(-592388678);
		this.modelLabel.Size = new Size(48, 16);
		this.modelLabel.TabIndex = 0;
		this.modelLabel.Text = StringLookup.uc(-592388695);
		this.rangeLabel.Anchor = AnchorStyles.Right;
		this.rangeLabel.AutoSize = true;
		this.rangeLabel.Font = new Font(StringLookup.uc(-592393625), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		this.rangeLabel.Location = new Point(23, 57);
		this.rangeLabel.Name = StringLookup.uc(-592388706);
		this.rangeLabel.Size = new Size(48, 16);
		this.rangeLabel.TabIndex = 1;
		this.rangeLabel.Text = StringLookup.uc(-592388723);
		this.modelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.modelComboBox.Font = new Font(StringLookup.uc(-592393625), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		this.modelComboBox.FormattingEnabled = true;
		this.modelComboBox.Location = new Point(77, 23);
		this.modelComboBox.Name = StringLookup.uc(-592388821);
		this.modelComboBox.Size = new Size(120, 24);
		this.modelComboBox.TabIndex = 2;
		this.modelComboBox.SelectedIndexChanged += new EventHandler(this.ModelComboBox_SelectedIndexChanged);
		this.rangeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.rangeComboBox.Font = new Font(StringLookup.uc(-592393625), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
		this.rangeComboBox.FormattingEnabled = true;
		this.rangeComboBox.Location = new Point(77, 53);
		this.rangeComboBox.Name = StringLookup.uc(-592388754);
		this.rangeComboBox.Size = new Size(120, 24);
		this.rangeComboBox.TabIndex = 3;
		this.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new SizeF(6f, 12f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new Size(235, 128);
		this.Controls.Add(this.tableLayoutPanel);
		this.Controls.Add(this.buttonPanel);
		this.DoubleBuffered = true;
		this.Name = StringLookup.uc(-592388622);
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringLookup.uc(-592388632);
		this.buttonPanel.ResumeLayout(false);
		this.buttonPanel.PerformLayout();
		this.tableLayoutPanel.ResumeLayout(false);
		this.tableLayoutPanel.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
