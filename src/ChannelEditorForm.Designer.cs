public sealed partial class ChannelEditorForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.DataGridViewTextBoxColumn No;
    private System.Windows.Forms.DataGridViewTextBoxColumn ChanName;
    private System.Windows.Forms.DataGridViewTextBoxColumn CHFreq;
    private System.Windows.Forms.DataGridViewComboBoxColumn CTCSDemodFreq;
    private System.Windows.Forms.DataGridViewComboBoxColumn CTCSSendFreq;
    private System.Windows.Forms.DataGridViewComboBoxColumn TxPower;
    private System.Windows.Forms.DataGridViewComboBoxColumn Bandwidth;
    private System.Windows.Forms.DataGridViewComboBoxColumn Scan;
    private System.Windows.Forms.DataGridViewComboBoxColumn PTT;
    private System.Windows.Forms.DataGridViewComboBoxColumn Talkaround;

    private System.Windows.Forms.TableLayoutPanel topRightPanel;
    private System.Windows.Forms.Button topZebrabtn;
    private System.Windows.Forms.Button topAll3btn;
    private System.Windows.Forms.Button topAll1btn;
    private System.Windows.Forms.Button topAll2btn;
    private System.Windows.Forms.Button topAll4btn;
    private System.Windows.Forms.TableLayoutPanel bottomRightPanel;
    private System.Windows.Forms.Label totalOfLabellb;
    private System.Windows.Forms.Label totalPageslb;
    private System.Windows.Forms.NumericUpDown pagenumericUpDown1;

    private System.Windows.Forms.DataGridView dataGridView1;

    private int totalPages;
    private int page;
    private string totalOfLabel;
    private string msgCopiedData;

    private bool bEntering = false;
    private string oldValue;
    private string newValue;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    // <summary>
    // 设计器支持所需的方法 - 不要
    // 使用代码编辑器修改此方法的内容。
    // </summary>
    private void InitializeComponent()
    {
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        this.dataGridView1 = new System.Windows.Forms.DataGridView();
        this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ChanName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.CHFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.CTCSDemodFreq = new System.Windows.Forms.DataGridViewComboBoxColumn();
        this.CTCSSendFreq = new System.Windows.Forms.DataGridViewComboBoxColumn();
        this.TxPower = new System.Windows.Forms.DataGridViewComboBoxColumn();
        this.Bandwidth = new System.Windows.Forms.DataGridViewComboBoxColumn();
        this.Scan = new System.Windows.Forms.DataGridViewComboBoxColumn();
        this.PTT = new System.Windows.Forms.DataGridViewComboBoxColumn();
        this.Talkaround = new System.Windows.Forms.DataGridViewComboBoxColumn();
        this.topRightPanel = new System.Windows.Forms.TableLayoutPanel();
        this.topZebrabtn = new System.Windows.Forms.Button();
        this.topAll3btn = new System.Windows.Forms.Button();
        this.topAll1btn = new System.Windows.Forms.Button();
        this.topAll2btn = new System.Windows.Forms.Button();
        this.topAll4btn = new System.Windows.Forms.Button();
        this.bottomRightPanel = new System.Windows.Forms.TableLayoutPanel();
        this.totalOfLabellb = new System.Windows.Forms.Label();
        this.totalPageslb = new System.Windows.Forms.Label();
        this.pagenumericUpDown1 = new System.Windows.Forms.NumericUpDown();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
        this.topRightPanel.SuspendLayout();
        this.bottomRightPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pagenumericUpDown1)).BeginInit();
        this.SuspendLayout();
        // 
        // dataGridView1
        // 
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.AllowUserToDeleteRows = false;
        this.dataGridView1.AllowUserToResizeRows = false;
        this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
        this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.No,
        this.ChanName,
        this.CHFreq,
        this.CTCSDemodFreq,
        this.CTCSSendFreq,
        this.TxPower,
        this.Bandwidth,
        this.Scan,
        this.PTT,
        this.Talkaround});
        this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
        this.dataGridView1.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.dataGridView1.Location = new System.Drawing.Point(0, 0);
        this.dataGridView1.MultiSelect = false;
        this.dataGridView1.Name = "dataGridView1";
        this.dataGridView1.RowHeadersVisible = false;
        this.dataGridView1.RowTemplate.Height = 18;
        this.dataGridView1.Size = new System.Drawing.Size(629, 352);
        this.dataGridView1.TabIndex = 16;
        this.dataGridView1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValidated);
        this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
        this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
        this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
        this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
        this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
        // 
        // No
        // 
        this.No.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        this.No.DefaultCellStyle = dataGridViewCellStyle1;
        this.No.FillWeight = 38.57868F;
        this.No.Frozen = true;
        this.No.HeaderText = "No";
        this.No.MaxInputLength = 2;
        this.No.MinimumWidth = 38;
        this.No.Name = "No";
        this.No.ReadOnly = true;
        this.No.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.No.Width = 42;
        // 
        // ChanName
        // 
        this.ChanName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.ChanName.FillWeight = 70.70707F;
        this.ChanName.HeaderText = "ChanName";
        this.ChanName.MaxInputLength = 9;
        this.ChanName.MinimumWidth = 80;
        this.ChanName.Name = "ChanName";
        this.ChanName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // CHFreq
        // 
        this.CHFreq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.CHFreq.FillWeight = 70.70707F;
        this.CHFreq.HeaderText = "CHFreq";
        this.CHFreq.MaxInputLength = 9;
        this.CHFreq.MinimumWidth = 80;
        this.CHFreq.Name = "ChanFreg";
        this.CHFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // CTCSDemodFreq
        // 
        this.CTCSDemodFreq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
        this.CTCSDemodFreq.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
        this.CTCSDemodFreq.FillWeight = 70.70707F;
        this.CTCSDemodFreq.HeaderText = "CTCSDemodFreq";
        this.CTCSDemodFreq.MinimumWidth = 80;
        this.CTCSDemodFreq.Name = "RxCTCSDCS";
        this.CTCSDemodFreq.Width = 80;
        // 
        // CTCSSendFreq
        // 
        this.CTCSSendFreq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
        this.CTCSSendFreq.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
        this.CTCSSendFreq.FillWeight = 70.70707F;
        this.CTCSSendFreq.HeaderText = "CTCSSendFreq";
        this.CTCSSendFreq.MinimumWidth = 80;
        this.CTCSSendFreq.Name = "TxCTCSDCS";
        this.CTCSSendFreq.Width = 80;
        // 
        // TxPower
        // 
        this.TxPower.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
        this.TxPower.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
        this.TxPower.FillWeight = 70.70707F;
        this.TxPower.HeaderText = "TxPower";
        this.TxPower.MinimumWidth = 46;
        this.TxPower.Name = "TxPower";
        this.TxPower.Width = 46;
        // 
        // Bandwidth
        // 
        this.Bandwidth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
        this.Bandwidth.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
        this.Bandwidth.HeaderText = "Bandwidth";
        this.Bandwidth.MinimumWidth = 46;
        this.Bandwidth.Name = "Bandwidth";
        this.Bandwidth.Width = 46;
        // 
        // Scan
        // 
        this.Scan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
        this.Scan.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
        this.Scan.HeaderText = "Scan";
        this.Scan.MinimumWidth = 46;
        this.Scan.Name = "Scan";
        this.Scan.Width = 46;
        // 
        // PTT
        // 
        this.PTT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
        this.PTT.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
        this.PTT.FillWeight = 70.70707F;
        this.PTT.HeaderText = "PTT";
        this.PTT.MinimumWidth = 46;
        this.PTT.Name = "PTT";
        this.PTT.Width = 46;
        // 
        // Talkaround
        // 
        this.Talkaround.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
        this.Talkaround.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
        this.Talkaround.FillWeight = 70.70707F;
        this.Talkaround.HeaderText = "Talkaround";
        this.Talkaround.MinimumWidth = 50;
        this.Talkaround.Name = "DisTalkAround";
        this.Talkaround.Width = 53;
        // 
        // topRightPanel
        // 
        this.topRightPanel.AutoSize = true;
        this.topRightPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.topRightPanel.ColumnCount = 6;
        this.topRightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.topRightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topRightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topRightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topRightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topRightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.topRightPanel.Controls.Add(this.topZebrabtn, 4, 2);
        this.topRightPanel.Controls.Add(this.topAll3btn, 4, 1);
        this.topRightPanel.Controls.Add(this.topAll1btn, 1, 1);
        this.topRightPanel.Controls.Add(this.topAll2btn, 2, 1);
        this.topRightPanel.Controls.Add(this.topAll4btn, 3, 1);
        this.topRightPanel.Controls.Add(this.bottomRightPanel, 0, 2);
        this.topRightPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.topRightPanel.Location = new System.Drawing.Point(0, 352);
        this.topRightPanel.Name = "topRightPanel";
        this.topRightPanel.RowCount = 4;
        this.topRightPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.topRightPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.topRightPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.topRightPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.topRightPanel.Size = new System.Drawing.Size(629, 82);
        this.topRightPanel.TabIndex = 20;
        // 
        // topZebrabtn
        // 
        this.topZebrabtn.AutoSize = true;
        this.topZebrabtn.Location = new System.Drawing.Point(531, 32);
        this.topZebrabtn.Name = "topZebrabtn";
        this.topZebrabtn.Size = new System.Drawing.Size(75, 23);
        this.topZebrabtn.TabIndex = 27;
        this.topZebrabtn.Text = "斑马线";
        this.topZebrabtn.UseVisualStyleBackColor = true;
        this.topZebrabtn.Click += new System.EventHandler(this.topZebraHelper);
        // 
        // topAll3btn
        // 
        this.topAll3btn.AutoSize = true;
        this.topAll3btn.Location = new System.Drawing.Point(531, 3);
        this.topAll3btn.Name = "topAll3btn";
        this.topAll3btn.Size = new System.Drawing.Size(75, 23);
        this.topAll3btn.TabIndex = 21;
        this.topAll3btn.Text = ">|（F3）";
        this.topAll3btn.UseVisualStyleBackColor = true;
        this.topAll3btn.Click += new System.EventHandler(this.Last3_btn_Click);
        // 
        // topAll1btn
        // 
        this.topAll1btn.AutoSize = true;
        this.topAll1btn.Enabled = false;
        this.topAll1btn.Location = new System.Drawing.Point(288, 3);
        this.topAll1btn.Name = "topAll1btn";
        this.topAll1btn.Size = new System.Drawing.Size(75, 23);
        this.topAll1btn.TabIndex = 18;
        this.topAll1btn.Text = "|<（F5）";
        this.topAll1btn.UseVisualStyleBackColor = true;
        this.topAll1btn.Click += new System.EventHandler(this.backbtn_Click);
        // 
        // topAll2btn
        // 
        this.topAll2btn.AutoSize = true;
        this.topAll2btn.Enabled = false;
        this.topAll2btn.Location = new System.Drawing.Point(369, 3);
        this.topAll2btn.Name = "topAll2btn";
        this.topAll2btn.Size = new System.Drawing.Size(75, 23);
        this.topAll2btn.TabIndex = 20;
        this.topAll2btn.Text = "<<（F9）";
        this.topAll2btn.UseVisualStyleBackColor = true;
        this.topAll2btn.Click += new System.EventHandler(this.DownPage_btn_Click);
        // 
        // topAll4btn
        // 
        this.topAll4btn.AutoSize = true;
        this.topAll4btn.Location = new System.Drawing.Point(450, 3);
        this.topAll4btn.Name = "topAll4btn";
        this.topAll4btn.Size = new System.Drawing.Size(75, 23);
        this.topAll4btn.TabIndex = 19;
        this.topAll4btn.Text = ">>（F10）";
        this.topAll4btn.UseVisualStyleBackColor = true;
        this.topAll4btn.Click += new System.EventHandler(this.UpPage_btn_Click);
        // 
        // bottomRightPanel
        // 
        this.bottomRightPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.bottomRightPanel.AutoSize = true;
        this.bottomRightPanel.ColumnCount = 3;
        this.topRightPanel.SetColumnSpan(this.bottomRightPanel, 4);
        this.bottomRightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.bottomRightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.bottomRightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.bottomRightPanel.Controls.Add(this.totalOfLabellb, 0, 0);
        this.bottomRightPanel.Controls.Add(this.totalPageslb, 2, 0);
        this.bottomRightPanel.Controls.Add(this.pagenumericUpDown1, 1, 0);
        this.bottomRightPanel.Location = new System.Drawing.Point(383, 32);
        this.bottomRightPanel.Name = "bottomRightPanel";
        this.bottomRightPanel.RowCount = 1;
        this.bottomRightPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.bottomRightPanel.Size = new System.Drawing.Size(142, 27);
        this.bottomRightPanel.TabIndex = 28;
        // 
        // totalOfLabellb
        // 
        this.totalOfLabellb.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.totalOfLabellb.AutoSize = true;
        this.totalOfLabellb.Location = new System.Drawing.Point(3, 7);
        this.totalOfLabellb.Name = "totalOfLabellb";
        this.totalOfLabellb.Size = new System.Drawing.Size(17, 12);
        this.totalOfLabellb.TabIndex = 25;
        this.totalOfLabellb.Text = "of ";
        // 
        // totalPageslb
        // 
        this.totalPageslb.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.totalPageslb.AutoSize = true;
        this.totalPageslb.Location = new System.Drawing.Point(80, 7);
        this.totalPageslb.Name = "totalPageslb";
        this.totalPageslb.Size = new System.Drawing.Size(59, 12);
        this.totalPageslb.TabIndex = 26;
        this.totalPageslb.Text = "totalPageslb";
        // 
        // pagenumericUpDown1
        // 
        this.pagenumericUpDown1.Location = new System.Drawing.Point(26, 3);
        this.pagenumericUpDown1.Name = "pagenumericUpDown1";
        this.pagenumericUpDown1.Size = new System.Drawing.Size(48, 21);
        this.pagenumericUpDown1.TabIndex = 24;
        // 
        // ChannelEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.AutoSize = true;
        this.ClientSize = new System.Drawing.Size(629, 434);
        this.Controls.Add(this.dataGridView1);
        this.Controls.Add(this.topRightPanel);
        this.DoubleBuffered = true;
        this.Name = "ChannelEditorForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "ChannelEditorForm";
        this.Load += new System.EventHandler(this.ChannelEditorForm_Load);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChannelEditorForm_FormClosed);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
        this.topRightPanel.ResumeLayout(false);
        this.topRightPanel.PerformLayout();
        this.bottomRightPanel.ResumeLayout(false);
        this.bottomRightPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pagenumericUpDown1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
