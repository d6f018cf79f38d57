/*
 * Builds an options dialog whose controls are each shown only when the model's options layout
 * reports the matching capability. Each control is filled from SensorData and written back to
 * SensorData when that control is validated. The constructor order matters: InitializeComponent
 * creates the controls, ApplyTexts sets their visibility, texts and item lists, and only then can
 * LoadValues select stored values. The OK button only closes the dialog, because every value is
 * saved as focus leaves its control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public sealed class OptionsForm : Form {
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
    private System.Windows.Forms.Label size2Label;
    private System.Windows.Forms.Label trailingLinesLabel;
    private System.Windows.Forms.ComboBox size2Combo;
    private System.Windows.Forms.ComboBox trailingLinesCombo;
    private System.Windows.Forms.Label longSetNoLabel;
    private System.Windows.Forms.ComboBox longSetNoCombo;
    private System.Windows.Forms.Label initialAssyLabel;
    private System.Windows.Forms.ComboBox initialAssyCombo;
    private System.Windows.Forms.ComboBox categoryCombo;
    private System.Windows.Forms.Label categoryLabel;
    private Anonym.Windows.Forms.ExNumericUpDown randomSpeedUpDown;
    private System.Windows.Forms.Label randomSpeedLabel;
    private System.Windows.Forms.Label sameIdNoUseLabel;
    private System.Windows.Forms.ComboBox sameIdNoUseCombo;

    /// <summary>
    /// Text taken from SlotMap in ApplyTexts and shown by LoadValues if any stored value cannot be
    /// applied.
    /// </summary>
    private string errorMessage;

    /// <summary>
    /// Bound as the DataSource of longSetNoCombo, so SelectedValue yields the item's stored number
    /// (0 or 2), not its position.
    /// </summary>
    private List<NamedItem> longSetNoItems;

    /// <summary>
    /// LoadValues must run after ApplyTexts, or the bound and text-filled combo boxes would still
    /// be empty when their SelectedIndex or SelectedValue is set.
    /// </summary>
    public OptionsForm() {
        InitializeComponent();
        ApplyTexts();
        LoadValues();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Labels go in column 1 and inputs in column 2 of a four-column table, with fixed 20-pixel
    /// outer columns. size2Combo lists "0" to "9", so its index equals its value. Index 0 of
    /// trailingLinesCombo and initialAssyCombo is the "_disabled" entry. randomSpeedUpDown steps by
    /// 10 up to 300.
    /// </summary>
    private void InitializeComponent() {
        okButton = new System.Windows.Forms.Button();
        mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        size2Label = new System.Windows.Forms.Label();
        trailingLinesLabel = new System.Windows.Forms.Label();
        size2Combo = new System.Windows.Forms.ComboBox();
        trailingLinesCombo = new System.Windows.Forms.ComboBox();
        longSetNoLabel = new System.Windows.Forms.Label();
        longSetNoCombo = new System.Windows.Forms.ComboBox();
        initialAssyLabel = new System.Windows.Forms.Label();
        initialAssyCombo = new System.Windows.Forms.ComboBox();
        categoryCombo = new System.Windows.Forms.ComboBox();
        categoryLabel = new System.Windows.Forms.Label();
        randomSpeedUpDown = new Anonym.Windows.Forms.ExNumericUpDown();
        randomSpeedLabel = new System.Windows.Forms.Label();
        sameIdNoUseLabel = new System.Windows.Forms.Label();
        sameIdNoUseCombo = new System.Windows.Forms.ComboBox();
        mainTableLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(randomSpeedUpDown)).BeginInit();
        this.SuspendLayout();
        // 
        // okButton
        // 
        okButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
        okButton.AutoSize = true;
        mainTableLayoutPanel.SetColumnSpan(okButton, 2);
        okButton.Location = new System.Drawing.Point(83, 216);
        okButton.Name = "_randomNoButton";
        okButton.Size = new System.Drawing.Size(57, 22);
        okButton.TabIndex = 0;
        okButton.Text = "_ok";
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += OnOkClick;
        // 
        // mainTableLayoutPanel
        // 
        mainTableLayoutPanel.AutoSize = true;
        mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        mainTableLayoutPanel.ColumnCount = 4;
        mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        mainTableLayoutPanel.Controls.Add(size2Label, 1, 1);
        mainTableLayoutPanel.Controls.Add(trailingLinesLabel, 1, 2);
        mainTableLayoutPanel.Controls.Add(size2Combo, 2, 1);
        mainTableLayoutPanel.Controls.Add(trailingLinesCombo, 2, 2);
        mainTableLayoutPanel.Controls.Add(longSetNoLabel, 1, 3);
        mainTableLayoutPanel.Controls.Add(longSetNoCombo, 2, 3);
        mainTableLayoutPanel.Controls.Add(initialAssyLabel, 1, 4);
        mainTableLayoutPanel.Controls.Add(initialAssyCombo, 2, 4);
        mainTableLayoutPanel.Controls.Add(okButton, 1, 9);
        mainTableLayoutPanel.Controls.Add(categoryCombo, 2, 6);
        mainTableLayoutPanel.Controls.Add(categoryLabel, 1, 6);
        mainTableLayoutPanel.Controls.Add(randomSpeedUpDown, 2, 5);
        mainTableLayoutPanel.Controls.Add(randomSpeedLabel, 1, 5);
        mainTableLayoutPanel.Controls.Add(sameIdNoUseLabel, 1, 7);
        mainTableLayoutPanel.Controls.Add(sameIdNoUseCombo, 2, 7);
        mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        mainTableLayoutPanel.Name = "_mainTableLayoutPanel";
        mainTableLayoutPanel.RowCount = 11;
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        mainTableLayoutPanel.Size = new System.Drawing.Size(223, 251);
        mainTableLayoutPanel.TabIndex = 1;
        // 
        // size2Label
        // 
        size2Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
        size2Label.AutoSize = true;
        size2Label.Location = new System.Drawing.Point(35, 27);
        size2Label.Name = "_size2Value";
        size2Label.Size = new System.Drawing.Size(59, 12);
        size2Label.TabIndex = 0;
        size2Label.Text = "_size2Value";
        // 
        // trailingLinesLabel
        // 
        trailingLinesLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        trailingLinesLabel.AutoSize = true;
        trailingLinesLabel.Location = new System.Drawing.Point(35, 53);
        trailingLinesLabel.Name = "_noOfLinesValue";
        trailingLinesLabel.Size = new System.Drawing.Size(59, 12);
        trailingLinesLabel.TabIndex = 1;
        trailingLinesLabel.Text = "_no_of_lines_value";
        // 
        // size2Combo
        // 
        size2Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        size2Combo.FormattingEnabled = true;
        size2Combo.Items.AddRange(new object[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"});
        size2Combo.Location = new System.Drawing.Point(100, 23);
        size2Combo.Name = "_size2Combo";
        size2Combo.Size = new System.Drawing.Size(100, 20);
        size2Combo.TabIndex = 1;
        size2Combo.Validated += OnSize2Validated;
        // 
        // trailingLinesCombo
        // 
        trailingLinesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        trailingLinesCombo.FormattingEnabled = true;
        trailingLinesCombo.Items.AddRange(new object[] {
        "_disabled",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"});
        trailingLinesCombo.Location = new System.Drawing.Point(100, 49);
        trailingLinesCombo.Name = "_trailingNoOfLinesCombo";
        trailingLinesCombo.Size = new System.Drawing.Size(100, 20);
        trailingLinesCombo.TabIndex = 2;
        trailingLinesCombo.Validated += OnTrailingLinesValidated;
        // 
        // longSetNoLabel
        // 
        longSetNoLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        longSetNoLabel.AutoSize = true;
        longSetNoLabel.Location = new System.Drawing.Point(35, 79);
        longSetNoLabel.Name = "_randomGenerateLableName";
        longSetNoLabel.Size = new System.Drawing.Size(59, 12);
        longSetNoLabel.TabIndex = 3;
        longSetNoLabel.Text = "_associateIdLableName";
        // 
        // longSetNoCombo
        // 
        longSetNoCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        longSetNoCombo.FormattingEnabled = true;
        longSetNoCombo.Location = new System.Drawing.Point(100, 75);
        longSetNoCombo.Name = "_longSetNoCombo";
        longSetNoCombo.Size = new System.Drawing.Size(100, 20);
        longSetNoCombo.TabIndex = 4;
        longSetNoCombo.Validated += OnLongSetNoValidated;
        // 
        // initialAssyLabel
        // 
        initialAssyLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        initialAssyLabel.AutoSize = true;
        initialAssyLabel.Location = new System.Drawing.Point(29, 105);
        initialAssyLabel.Name = "_initialAssyLabelName";
        initialAssyLabel.Size = new System.Drawing.Size(65, 12);
        initialAssyLabel.TabIndex = 5;
        initialAssyLabel.Text = "_initialAssyLotNo";
        // 
        // initialAssyCombo
        // 
        initialAssyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        initialAssyCombo.FormattingEnabled = true;
        initialAssyCombo.Items.AddRange(new object[] {
        "_disabled",
        "1",
        "2",
        "3",
        "4",
        "5"});
        initialAssyCombo.Location = new System.Drawing.Point(100, 101);
        initialAssyCombo.Name = "_initialAssyLabelCombo";
        initialAssyCombo.Size = new System.Drawing.Size(100, 20);
        initialAssyCombo.TabIndex = 6;
        initialAssyCombo.Validated += OnInitialAssyValidated;
        // 
        // categoryCombo
        // 
        categoryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        categoryCombo.FormattingEnabled = true;
        categoryCombo.Location = new System.Drawing.Point(100, 154);
        categoryCombo.Name = "_categoryCombo";
        categoryCombo.Size = new System.Drawing.Size(100, 20);
        categoryCombo.TabIndex = 6;
        categoryCombo.Validated += OnCategoryValidated;
        // 
        // categoryLabel
        // 
        categoryLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        categoryLabel.AutoSize = true;
        categoryLabel.Location = new System.Drawing.Point(35, 158);
        categoryLabel.Name = "_categoryLabel";
        categoryLabel.Size = new System.Drawing.Size(59, 12);
        categoryLabel.TabIndex = 5;
        categoryLabel.Text = "_categoryLabel";
        // 
        // randomSpeedUpDown
        // 
        randomSpeedUpDown.Arithmetic = true;
        randomSpeedUpDown.Increment = new decimal(new int[] {
        10,
        0,
        0,
        0});
        randomSpeedUpDown.Location = new System.Drawing.Point(100, 127);
        randomSpeedUpDown.Maximum = new decimal(new int[] {
        300,
        0,
        0,
        0});
        randomSpeedUpDown.MaximumText = null;
        randomSpeedUpDown.MinimumText = "_disabled";
        randomSpeedUpDown.Name = "_randomSpeedCombo";
        randomSpeedUpDown.Size = new System.Drawing.Size(100, 21);
        randomSpeedUpDown.TabIndex = 7;
        randomSpeedUpDown.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
        randomSpeedUpDown.Validated += OnRandomSpeedValidated;
        // 
        // randomSpeedLabel
        // 
        randomSpeedLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        randomSpeedLabel.AutoSize = true;
        randomSpeedLabel.Location = new System.Drawing.Point(29, 131);
        randomSpeedLabel.Name = "_randomSpeedLableName";
        randomSpeedLabel.Size = new System.Drawing.Size(65, 12);
        randomSpeedLabel.TabIndex = 5;
        randomSpeedLabel.Text = "_randomSpeed";
        // 
        // sameIdNoUseLabel
        // 
        sameIdNoUseLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        sameIdNoUseLabel.AutoSize = true;
        sameIdNoUseLabel.Location = new System.Drawing.Point(23, 184);
        sameIdNoUseLabel.Name = "_sameIdNoUseLableName";
        sameIdNoUseLabel.Size = new System.Drawing.Size(71, 12);
        sameIdNoUseLabel.TabIndex = 5;
        sameIdNoUseLabel.Text = "_sameIdNoUseLable";
        // 
        // sameIdNoUseCombo
        // 
        sameIdNoUseCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        sameIdNoUseCombo.FormattingEnabled = true;
        sameIdNoUseCombo.Location = new System.Drawing.Point(100, 180);
        sameIdNoUseCombo.Name = "_sameIdNoUseCombo";
        sameIdNoUseCombo.Size = new System.Drawing.Size(100, 20);
        sameIdNoUseCombo.TabIndex = 6;
        sameIdNoUseCombo.Validated += OnSameIdNoUseValidated;
        // 
        // OptionsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ClientSize = new System.Drawing.Size(245, 266);
        this.Controls.Add(this.mainTableLayoutPanel);
        this.DoubleBuffered = true;
        this.Name = "_additionalFunctionDialog";
        this.Text = "_additionalFunctionDialog";
        this.mainTableLayoutPanel.ResumeLayout(false);
        this.mainTableLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.randomSpeedUpDown)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// For each capability, both the label and its input get the same Visible and Enabled flag, and
    /// texts or items are added only when the capability is present.
    /// </summary>
    private void ApplyTexts() {
        this.Text = SlotMap.Slots[4][0];

        okButton.Text = SlotMap.Slots[11][0];
        errorMessage = SlotMap.Slots[12][1];

        size2Label.Visible = size2Label.Enabled = SensorData.Model.GetOptionsLayout().HasSquelch();
        size2Combo.Visible = size2Combo.Enabled = SensorData.Model.GetOptionsLayout().HasSquelch();
        if (SensorData.Model.GetOptionsLayout().HasSquelch()) {
            size2Label.Text = SlotMap.Slots[4][1];
        }

        trailingLinesLabel.Visible = trailingLinesLabel.Enabled = SensorData.Model.GetOptionsLayout().HasVox();
        trailingLinesCombo.Visible = trailingLinesCombo.Enabled = SensorData.Model.GetOptionsLayout().HasVox();
        if (SensorData.Model.GetOptionsLayout().HasVox()) {
            trailingLinesLabel.Text = SlotMap.Slots[4][2];
        }

        longSetNoLabel.Visible = longSetNoLabel.Enabled = SensorData.Model.GetOptionsLayout().HasBatterySave();
        longSetNoCombo.Visible = longSetNoCombo.Enabled = SensorData.Model.GetOptionsLayout().HasBatterySave();
        if (SensorData.Model.GetOptionsLayout().HasBatterySave()) {
            longSetNoItems = new List<NamedItem> {
                new NamedItem(0, SlotMap.Slots[4][8]),
                new NamedItem(2, SlotMap.Slots[4][10])
            };

            longSetNoLabel.Text = SlotMap.Slots[4][3];
            longSetNoCombo.DisplayMember = "Label";
            longSetNoCombo.ValueMember = "Value";
            // DisplayMember and ValueMember are set before DataSource, so the binding reads Label
            // and Value from the start.
            longSetNoCombo.DataSource = longSetNoItems;
        }

        initialAssyLabel.Visible = initialAssyLabel.Enabled = SensorData.Model.GetOptionsLayout().HasTimeOutSteps();
        // initialAssyCombo and randomSpeedUpDown both write SensorData.TimeOut. Setting
        // CausesValidation false for the one whose capability is missing stops its Validated
        // handler from running.
        initialAssyCombo.Visible = initialAssyCombo.Enabled = initialAssyCombo.CausesValidation = SensorData.Model.GetOptionsLayout().HasTimeOutSteps();
        if (SensorData.Model.GetOptionsLayout().HasTimeOutSteps()) {
            initialAssyLabel.Text = SlotMap.Slots[4][4] + SlotMap.Slots[4][20];
        }

        randomSpeedLabel.Visible = randomSpeedLabel.Enabled = SensorData.Model.GetOptionsLayout().HasTimeOutSeconds();
        randomSpeedUpDown.Visible = randomSpeedUpDown.Enabled = randomSpeedUpDown.CausesValidation = SensorData.Model.GetOptionsLayout().HasTimeOutSeconds();
        if (SensorData.Model.GetOptionsLayout().HasTimeOutSeconds()) {
            randomSpeedLabel.Text = SlotMap.Slots[4][4] + SlotMap.Slots[4][21];
        }

        categoryLabel.Visible = categoryLabel.Enabled = SensorData.Model.GetOptionsLayout().HasVoicePrompt();
        categoryCombo.Visible = categoryCombo.Enabled = SensorData.Model.GetOptionsLayout().HasVoicePrompt();
        if (SensorData.Model.GetOptionsLayout().HasVoicePrompt()) {
            categoryLabel.Text = SlotMap.Slots[4][11];
            // The items are added in this order so that SelectedIndex 0 to 2 maps directly to
            // SensorData.VoicePrompt.
            categoryCombo.Items.AddRange(new[] { SlotMap.Slots[4][12], SlotMap.Slots[4][13], SlotMap.Slots[4][14] });
        }

        sameIdNoUseLabel.Visible = sameIdNoUseLabel.Enabled = SensorData.Model.GetOptionsLayout().HasScanMode();
        sameIdNoUseCombo.Visible = sameIdNoUseCombo.Enabled = SensorData.Model.GetOptionsLayout().HasScanMode();
        if (SensorData.Model.GetOptionsLayout().HasScanMode()) {
            sameIdNoUseLabel.Text = SlotMap.Slots[4][15];
            sameIdNoUseCombo.Items.AddRange(new[] { SlotMap.Slots[4][16], SlotMap.Slots[4][17], SlotMap.Slots[4][18], SlotMap.Slots[4][19] });
        }
    }

    /// <summary>
    /// Stored numbers are used directly as list indexes. A value outside a list, such as Squelch 10
    /// against ten items, throws. The catch then shows errorMessage, and the fields after the
    /// failing one are left unloaded.
    /// </summary>
    private void LoadValues() {
        try {
            if (SensorData.Model.GetOptionsLayout().HasSquelch()) {
                size2Combo.SelectedIndex = SensorData.Squelch;
            }

            if (SensorData.Model.GetOptionsLayout().HasVox()) {
                trailingLinesCombo.SelectedIndex = SensorData.Vox;
            }

            if (SensorData.Model.GetOptionsLayout().HasBatterySave()) {
                // If the stored number matches no item, for example 1, nothing is selected and
                // SelectedValue stays null. The fallback then selects the first item, whose value
                // is 0.
                longSetNoCombo.SelectedValue = SensorData.GetBatterySave();
                if (longSetNoCombo.SelectedValue == null) {
                    if (longSetNoCombo.Items.Count > 0) {
                        longSetNoCombo.SelectedIndex = 0;
                    }
                }
            }

            if (SensorData.Model.GetOptionsLayout().HasTimeOutSteps()) {
                initialAssyCombo.SelectedIndex = SensorData.TimeOut;
            }

            if (SensorData.Model.GetOptionsLayout().HasTimeOutSeconds()) {
                // Throws into the catch below if TimeOut lies outside the control's range (maximum
                // 300).
                randomSpeedUpDown.Value = SensorData.TimeOut;
            }

            if (SensorData.Model.GetOptionsLayout().HasVoicePrompt()) {
                categoryCombo.SelectedIndex = SensorData.VoicePrompt;
            }

            if (SensorData.Model.GetOptionsLayout().HasScanMode()) {
                sameIdNoUseCombo.SelectedIndex = SensorData.ScanMode;
            }
        }
        catch {
            MessageBox.Show(this, errorMessage);
        }
    }

    /// <summary>
    /// Clicking the button moves focus to it, which validates the last edited control, so its value
    /// is saved before the dialog closes.
    /// </summary>
    private void OnOkClick(object sender, EventArgs e) {
        this.Close();
    }

    private void OnSize2Validated(object sender, EventArgs e) {
        SensorData.Squelch = size2Combo.SelectedIndex;
    }

    private void OnTrailingLinesValidated(object sender, EventArgs e) {
        SensorData.Vox = trailingLinesCombo.SelectedIndex;
    }

    private void OnLongSetNoValidated(object sender, EventArgs e) {
        // SelectedValue is an int only while a bound item is selected; otherwise 0 is stored.
        if (longSetNoCombo.SelectedValue is int) {
            SensorData.SetBatterySave((int) longSetNoCombo.SelectedValue);
        }
        else {
            SensorData.SetBatterySave(0);
        }
    }

    private void OnInitialAssyValidated(object sender, EventArgs e) {
        SensorData.TimeOut = initialAssyCombo.SelectedIndex;
    }

    private void OnRandomSpeedValidated(object sender, EventArgs e) {
        // The decimal is truncated toward zero by the cast. With an increment of 10, values
        // normally stay whole.
        SensorData.TimeOut = (int) randomSpeedUpDown.Value;
    }

    private void OnCategoryValidated(object sender, EventArgs e) {
        SensorData.VoicePrompt = categoryCombo.SelectedIndex;
    }

    private void OnSameIdNoUseValidated(object sender, EventArgs e) {
        SensorData.ScanMode = sameIdNoUseCombo.SelectedIndex;
    }

    /// <summary>
    /// Enter inside a combo box is handled as Tab, so focus moves on and the combo's Validated
    /// handler saves its value. All other keys take the normal path.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
        if ((this.ActiveControl is ComboBox) && (keyData == Keys.Return)) {
            return base.ProcessDialogKey(Keys.Tab);
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }
}
