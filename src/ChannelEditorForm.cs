/*
 * Edits the channel table held in SensorData's static arrays through a grid that shows sixteen
 * channels per page. On load, localized texts from SlotMap fill the headers, buttons and combo
 * options, then loadmethod sizes the pager and runthisto copies the current page from SensorData
 * into the grid, resetting out-of-range stored values it meets. Each cell edit runs CellEnter
 * (record oldValue), CellValidating (normalize the typed text into newValue) and CellValidated
 * (write newValue to the cell and to SensorData, then raise SensorData.OnChanged). The bEntering
 * flag mutes those three handlers while code fills cells. Navigation buttons and the page box
 * change the shared page field and rerender, and ProcessCmdKey filters keystrokes per column and
 * steers Enter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jo.App.Properties;

public sealed partial class ChannelEditorForm : Form
{
    /// <summary>
    /// Rows per grid page; grid row r on page p maps to channel index r + 16 * (p - 1), so row 0 of
    /// page 3 is channel 32.
    /// </summary>
    private const int ChanPerPage = 16;

    /// <summary>
    /// Localized option texts filled by LoadString. An option's position in a combo column's Items
    /// is the number stored in SensorData: for TxPower and PTT, ParaNameListL is 0 and
    /// ParaNameListH is 1.
    /// </summary>
    private string ParaNameListL = string.Empty;
    private string ParaNameListH = string.Empty;
    private string ParaNameNarrow = string.Empty;
    private string ParaNameWide = string.Empty;
    private string ParaNameON = string.Empty;
    private string ParaNameOFF = string.Empty;
    /// <summary>
    /// Talkaround options are stored as 0, 1 and 2 in the order ParaNameTalkaround,
    /// ParaNameTxDisable, ParaNameRxOnly, as added in LoadComboItems.
    /// </summary>
    private string ParaNameTalkaround = string.Empty;
    private string ParaNameTxDisable = string.Empty;
    private string ParaNameRxOnly = string.Empty;

    public ChannelEditorForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Order matters: LoadString must fill the ParaName fields before LoadComboItems copies them
    /// into the combo columns, or every option would be an empty string. After the first render,
    /// SensorData's updated event calls kuaijiejian and its ready event reruns the whole load
    /// through loadmethod.
    /// </summary>
    private void ChannelEditorForm_Load(object sender, EventArgs e)
    {
        LoadString();
        LoadComboItems();
        loadmethod();
        SensorData.AddUpdatedHandler(new SensorData.StateHandler(kuaijiejian));
        SensorData.AddReadyHandler(new SensorData.StateHandler(loadmethod));
    }

    /// <summary>
    /// Detaches the two SensorData handlers registered on load; each new delegate names the same
    /// method on this form as the one that was added.
    /// </summary>
    private void ChannelEditorForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        SensorData.RemoveReadyHandler(new SensorData.StateHandler(loadmethod));
        SensorData.RemoveUpdatedHandler(new SensorData.StateHandler(kuaijiejian));
    }

    /// <summary>
    /// Copies localized texts from SlotMap.Slots into the window title, column headers, pager
    /// label, button captions and the option and message strings; the row and column indices pick
    /// entries in that table and must match its layout.
    /// </summary>
    private void LoadString()
    {
        Text = SlotMap.Slots[2][0];

        No.HeaderText = SlotMap.Slots[2][1];
        ChanName.HeaderText = SlotMap.Slots[2][2];
        CHFreq.HeaderText = SlotMap.Slots[2][3];
        CTCSDemodFreq.HeaderText = SlotMap.Slots[2][4];
        CTCSSendFreq.HeaderText = SlotMap.Slots[2][5];
        TxPower.HeaderText = SlotMap.Slots[2][6];
        Talkaround.HeaderText = SlotMap.Slots[2][7];
        Bandwidth.HeaderText = SlotMap.Slots[2][8];
        PTT.HeaderText = SlotMap.Slots[2][9];
        Scan.HeaderText = SlotMap.Slots[2][16];
        totalOfLabellb.Text = SlotMap.Slots[2][17];

        // Unlike totalOfLabellb, which shows a fixed text, totalOfLabel is kept as the numeric
        // format string that upDownsetpage applies to the page count.
        totalOfLabel = SlotMap.Slots[2][18];
        ParaNameListH = SlotMap.Slots[3][19];
        ParaNameListL = SlotMap.Slots[3][20];
        ParaNameTalkaround = SlotMap.Slots[3][21];
        ParaNameNarrow = SlotMap.Slots[3][22];
        ParaNameWide = SlotMap.Slots[3][23];
        ParaNameOFF = SlotMap.Slots[3][27];
        ParaNameON = SlotMap.Slots[3][28];
        ParaNameTxDisable = SlotMap.Slots[3][29];
        ParaNameRxOnly = SlotMap.Slots[3][30];

        topAll1btn.Text = SlotMap.Slots[11][5];
        topAll2btn.Text = SlotMap.Slots[11][6];
        topAll4btn.Text = SlotMap.Slots[11][7];
        topAll3btn.Text = SlotMap.Slots[11][8];
        topZebrabtn.Text = SlotMap.Slots[11][9];
        // msgCopiedData is the single message this form shows for reset values, population
        // failures and grid DataError events.
        msgCopiedData = SlotMap.Slots[12][1];
    }

    /// <summary>
    /// Fills the fixed-choice combo columns. Since an option's index in Items is the value saved to
    /// SensorData, reordering these arrays changes what gets stored; TxPower and PTT share the same
    /// two texts.
    /// </summary>
    private void LoadComboItems()
    {
        TxPower.Items.AddRange(new object[] { ParaNameListL, ParaNameListH });
        Bandwidth.Items.AddRange(new object[] { ParaNameNarrow, ParaNameWide });
        Scan.Items.AddRange(new object[] { ParaNameOFF, ParaNameON });
        PTT.Items.AddRange(new object[] { ParaNameListL, ParaNameListH });
        Talkaround.Items.AddRange(new object[] { ParaNameTalkaround, ParaNameTxDisable, ParaNameRxOnly });
    }

    /// <summary>
    /// Registers every channel's receive and transmit tone with ToneCodes, over all channels and
    /// not just the current page, then rebuilds both tone columns' option lists. runthisto calls
    /// this on every page render, so the Items are rebuilt each time.
    /// </summary>
    private void setControlStyle()
    {
        for (int i = 0; i < SensorData.Model.ChannelCount(); i++)
        {
            string str = SensorData.Tones[0, i];
            // Only the normalized copy is registered; SensorData.Tones itself is left as it is.
            str = ToneCodes.NormalizeFrequency(str);
            ToneCodes.AddCode(str);
            str = SensorData.Tones[1, i];
            str = ToneCodes.NormalizeFrequency(str);
            ToneCodes.AddCode(str);
        }

        // DefaultValue must stay at Items index 0, because CellValidating inserts newly typed
        // tones at index 1, right after it.
        CTCSDemodFreq.Items.Clear();
        CTCSDemodFreq.Items.Add(ToneCodes.DefaultValue);
        CTCSDemodFreq.Items.AddRange(Settings.Default.CTCS.ToArray());
        CTCSDemodFreq.Items.AddRange(Settings.Default.DCS.ToArray());

        CTCSSendFreq.Items.Clear();
        CTCSSendFreq.Items.Add(ToneCodes.DefaultValue);
        CTCSSendFreq.Items.AddRange(Settings.Default.CTCS.ToArray());
        CTCSSendFreq.Items.AddRange(Settings.Default.DCS.ToArray());
        if (SensorData.Model.GetChannelLayout().SupportsIdcs() == true)
        {
            CTCSDemodFreq.Items.AddRange(Settings.Default.IDCS.ToArray());
            CTCSSendFreq.Items.AddRange(Settings.Default.IDCS.ToArray());
        }
    }

    /// <summary>
    /// Recomputes column visibility and page count. When called off the thread that owns the form,
    /// Invoke reruns it on that thread; the IsHandleCreated guard skips all work before the window
    /// exists.
    /// </summary>
    private void upDownsetpage()
    {
        if (InvokeRequired == true)
        {
            MethodInvoker mi = new MethodInvoker(upDownsetpage);
            Invoke(mi);
        }
        else
        {
            if (IsHandleCreated == true)
            {
                // Column visibility follows the model's channel layout. Hidden columns are still
                // filled by runthisto and still pass its index checks; only the Enter handling in
                // ProcessCmdKey skips them.
                ChanName.Visible = SensorData.Model.GetChannelLayout().HasRxFrequency();
                CHFreq.Visible = SensorData.Model.GetChannelLayout().HasTxFrequency();
                CTCSDemodFreq.Visible = SensorData.Model.GetChannelLayout().HasRxTone();
                CTCSSendFreq.Visible = SensorData.Model.GetChannelLayout().HasTxTone();
                TxPower.Visible = SensorData.Model.GetChannelLayout().HasTxPower();
                Bandwidth.Visible = SensorData.Model.GetChannelLayout().HasBandwidth();
                Scan.Visible = SensorData.Model.GetChannelLayout().HasScan();
                PTT.Visible = SensorData.Model.GetChannelLayout().HasPttId();
                Talkaround.Visible = SensorData.Model.GetChannelLayout().HasTalkaround();

                // Ceiling division by ChanPerPage: 40 channels give 40 / 16 = 2 with remainder 8,
                // so totalPages is 3; 32 channels give exactly 2.
                if (SensorData.Model.ChannelCount() % ChanPerPage == 0)
                {
                    totalPages = SensorData.Model.ChannelCount() / ChanPerPage;
                }
                else
                {
                    totalPages = SensorData.Model.ChannelCount() / ChanPerPage + 1;
                }

                // The page box is limited to 1..totalPages, and the page count label is built by
                // formatting totalPages with totalOfLabel.
                pagenumericUpDown1.Minimum = (decimal)1;
                pagenumericUpDown1.Maximum = (decimal)totalPages;
                totalPageslb.Text = totalPages.ToString(totalOfLabel);
                // Returns to the first page without changing the navigation buttons' Enabled
                // states.
                page = 1;
                pagenumericUpDown1.Value = (decimal)page;
                fm_PbTopZebra();
            }
        }
    }

    /// <summary>
    /// Shows the pager panel only when there is more than one page; with a single page the panel is
    /// hidden and disabled, and the form height is the fixed 450 minus the panel's height.
    /// </summary>
    private void fm_PbTopZebra()
    {
        if (InvokeRequired == true)
        {
            MethodInvoker mi = new MethodInvoker(fm_PbTopZebra);
            Invoke(mi);
        }
        else
        {
            if (IsHandleCreated == true)
            {
                if (totalPages > 1)
                {
                    topRightPanel.Enabled = true;
                    topRightPanel.Visible = true;
                    Height = 450;
                }
                else
                {
                    topRightPanel.Enabled = false;
                    topRightPanel.Visible = false;
                    Height = 450 - topRightPanel.Height;
                }
            }
        }
    }

    /// <summary>
    /// Full reload, run on load and on SensorData's ready event: page is set to 1 first so
    /// kuaijiejian does not also rerender through backbtn_Click, then upDownsetpage recomputes
    /// columns and pages and runthisto renders page 1.
    /// </summary>
    private void loadmethod()
    {
        try
        {
            page = 1;
            pagenumericUpDown1.Value = (decimal)page;
            kuaijiejian();
            upDownsetpage();
            runthisto();
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Copies the current page from SensorData into the grid, clearing invalid stored values on the
    /// way and locking cells whose channel has no data. After Invoke has rerun it on the UI thread,
    /// it returns at once because the invoked call has already done the work.
    /// </summary>
    private void runthisto()
    {
        if (InvokeRequired == true)
        {
            MethodInvoker mi = new MethodInvoker(runthisto);
            Invoke(mi);
            return;
        }
        if (IsHandleCreated == true)
        {
            int channel, index, column;
            bool earma = false;
            // bEntering makes the CellEnter, CellValidating and CellValidated handlers ignore
            // events raised while cells are written here; CancelEdit drops any uncommitted text
            // before the rows are replaced.
            bEntering = true;
            dataGridView1.CancelEdit();
            UseWaitCursor = true;

            // Trace with 40 channels on page 3: startLine is 33 (1-based), 16 * 3 = 48 exceeds 40,
            // so endLine is 40 and the grid gets 40 - 32 = 8 rows.
            int startLine = ChanPerPage * (page - 1) + 1;
            int endLine;
            if ((ChanPerPage * page) <= SensorData.Model.ChannelCount())
            {
                endLine = ChanPerPage * page;
                dataGridView1.RowCount = ChanPerPage;
            }
            else
            {
                endLine = SensorData.Model.ChannelCount();
                dataGridView1.RowCount = SensorData.Model.ChannelCount() - ChanPerPage * (page - 1);
            }

            try
            {
                for (int i = startLine; i <= endLine; i++)
                {
                    // Column 0 holds the 1-based channel number; i - startLine is the row on this
                    // page.
                    dataGridView1[0, i - startLine].Value = i.ToString("0");
                }

                // Rebuilds the tone option lists before any tone cell of this page is assigned.
                setControlStyle();

                for (int i = 0; i <= endLine - startLine; i++)
                {
                    // channel is the 0-based index into the SensorData arrays: row i on page p is
                    // channel i + 16 * (p - 1).
                    channel = i + startLine - 1;

                    // Columns are found by Name, not header text, and the index > 0 test only
                    // admits columns after the No column.
                    index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["ChanName"]);
                    if (index > 0)
                    {
                        // A nonzero stored value that SensorData.Band rejects is cleared to 0 in
                        // SensorData itself and flagged in earma, so one message follows the loop;
                        // 0 already means the channel is empty.
                        if (!SensorData.Band.IsValidFrequency(SensorData.Frequencies[0, channel]) && SensorData.Frequencies[0, channel] > 0)
                        {
                            SensorData.Frequencies[0, channel] = 0;
                            earma = true;
                        }

                        // The ChanName column carries Frequencies[0, channel]. When it is nonzero,
                        // every later column in the row is unlocked; when it is 0, the rest of the
                        // row is blanked, locked, painted with the form's BackColor, and continue
                        // skips every remaining column for this channel.
                        if (SensorData.Frequencies[0, channel] > 0)
                        {
                            dataGridView1.Rows[i].Cells[index].Value = SensorData.Frequencies[0, channel].ToString("0.00000");

                            for (column = index + 1; column < dataGridView1.ColumnCount; column++)
                            {
                                dataGridView1.Rows[i].Cells[column].ReadOnly = false;
                                dataGridView1.Rows[i].Cells[column].Style.BackColor = Color.White;
                            }
                        }
                        else
                        {
                            dataGridView1.Rows[i].Cells[index].Value = string.Empty;

                            for (column = index + 1; column < dataGridView1.ColumnCount; column++)
                            {
                                dataGridView1.Rows[i].Cells[column].Value = string.Empty;
                                dataGridView1.Rows[i].Cells[column].ReadOnly = true;
                                dataGridView1.Rows[i].Cells[column].Style.BackColor = BackColor;
                            }
                            continue;
                        }
                    }

                    index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["ChanFreg"]);
                    if (index > 0)
                    {
                        // Same clearing of rejected values for Frequencies[1, channel]; the cell
                        // is blank when the value is 0.
                        if (!SensorData.Band.IsValidFrequency(SensorData.Frequencies[1, channel]) && SensorData.Frequencies[1, channel] > 0)
                        {
                            SensorData.Frequencies[1, channel] = 0;
                            earma = true;
                        }
                        if (SensorData.Frequencies[1, channel] > 0)
                        {
                            dataGridView1.Rows[i].Cells[index].Value = SensorData.Frequencies[1, channel].ToString("0.00000");
                        }
                        else
                        {
                            dataGridView1.Rows[i].Cells[index].Value = string.Empty;
                        }
                    }

                    index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["RxCTCSDCS"]);
                    if (index > 0)
                    {
                        // A missing receive tone is shown as ToneCodes.DefaultValue; the stored
                        // null or empty value is not rewritten.
                        if (string.IsNullOrEmpty(SensorData.Tones[0, channel]))
                        {
                            dataGridView1.Rows[i].Cells[index].Value = ToneCodes.DefaultValue;
                        }
                        else
                        {
                            dataGridView1.Rows[i].Cells[index].Value = SensorData.Tones[0, channel];
                        }
                    }

                    index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["TxCTCSDCS"]);
                    if (index > 0)
                    {
                        // The transmit tone cell is editable only when Frequencies[1, channel] is
                        // nonzero; otherwise it is blank and locked, overriding the unlocking done
                        // in the ChanName branch.
                        if (SensorData.Frequencies[1, channel] > 0)
                        {
                            if (string.IsNullOrEmpty(SensorData.Tones[1, channel]))
                            {
                                dataGridView1.Rows[i].Cells[index].Value = ToneCodes.DefaultValue;
                            }
                            else
                            {
                                dataGridView1.Rows[i].Cells[index].Value = SensorData.Tones[1, channel];
                            }
                            dataGridView1.Rows[i].Cells[index].ReadOnly = false;
                            dataGridView1.Rows[i].Cells[index].Style.BackColor = Color.White;
                        }
                        else
                        {
                            dataGridView1.Rows[i].Cells[index].Value = string.Empty;
                            dataGridView1.Rows[i].Cells[index].ReadOnly = true;
                            dataGridView1.Rows[i].Cells[index].Style.BackColor = BackColor;
                        }
                    }

                    index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["TxPower"]);
                    if (index > 0)
                    {
                        // Stored indices pick the option from Items. TxPower above 1 is reset to
                        // 1, while Bandwidth, Scan and PTT above 1 are reset to 0; a negative
                        // index makes the Items lookup throw, which lands in the catch below.
                        if (SensorData.TxPowers[channel] > 1)
                        {
                            SensorData.TxPowers[channel] = 1;
                            earma = true;
                        }
                        dataGridView1.Rows[i].Cells[index].Value = TxPower.Items[SensorData.TxPowers[channel]];
                    }

                    index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["Bandwidth"]);
                    if (index > 0)
                    {
                        if (SensorData.Bandwidths[channel] > 1)
                        {
                            SensorData.Bandwidths[channel] = 0;
                            earma = true;
                        }
                        dataGridView1.Rows[i].Cells[index].Value = Bandwidth.Items[SensorData.Bandwidths[channel]];
                    }

                    index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["Scan"]);
                    if (index > 0)
                    {
                        if (SensorData.Scans[channel] > 1)
                        {
                            SensorData.Scans[channel] = 0;
                            earma = true;
                        }
                        dataGridView1.Rows[i].Cells[index].Value = Scan.Items[SensorData.Scans[channel]];
                    }

                    index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["PTT"]);
                    if (index > 0)
                    {
                        if (SensorData.PttIds[channel] > 1)
                        {
                            SensorData.PttIds[channel] = 0;
                            earma = true;
                        }
                        dataGridView1.Rows[i].Cells[index].Value = PTT.Items[SensorData.PttIds[channel]];
                    }

                    index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["DisTalkAround"]);
                    if (index > 0)
                    {
                        // Talkaround has three options, so 0 to 2 pass and anything above 2 is
                        // reset to 0.
                        if (SensorData.Talkarounds[channel] > 2)
                        {
                            SensorData.Talkarounds[channel] = 0;
                            earma = true;
                        }
                        dataGridView1.Rows[i].Cells[index].Value = Talkaround.Items[SensorData.Talkarounds[channel]];
                    }
                }

                // One message for the whole page, however many values were reset.
                if (earma)
                {
                    System.Windows.Forms.MessageBox.Show(this, msgCopiedData);
                }
            }
            catch
            {
                // Any exception while filling shows the same message and leaves the rest of the
                // page unfilled; bEntering and the wait cursor are still reset below.
                System.Windows.Forms.MessageBox.Show(this, msgCopiedData);
            }

            bEntering = false;
            UseWaitCursor = false;
        }
    }

    /// <summary>
    /// Handler for SensorData's updated event. EndEdit commits the open edit, and moving
    /// CurrentCell to row 0, column 0 and focus to topZebrabtn runs the validation handlers for the
    /// cell being left. It then returns to page 1 through backbtn_Click, which rerenders; on page 1
    /// the grid is not rerendered here.
    /// </summary>
    private void kuaijiejian()
    {
        if (InvokeRequired == true)
        {
            MethodInvoker mi = new MethodInvoker(kuaijiejian);
            Invoke(mi);
        }
        else
        {
            if (IsHandleCreated == true)
            {
                dataGridView1.EndEdit();

                if (dataGridView1.RowCount != 0)
                {
                    dataGridView1.CurrentCell = dataGridView1[0, 0];
                }
                ActiveControl = topZebrabtn;

                if (page != 1)
                {
                    backbtn_Click(null, null);
                }
            }
        }
    }

    /// <summary>
    /// Jump to page 1. Button roles: topAll1btn first, topAll2btn previous, topAll4btn next,
    /// topAll3btn last; on page 1 first and previous are disabled, next and last enabled.
    /// </summary>
    private void backbtn_Click(object sender, EventArgs e)
    {
        topAll1btn.Enabled = false;
        topAll2btn.Enabled = false;
        topAll4btn.Enabled = true;
        topAll3btn.Enabled = true;
        page = 1;
        pagenumericUpDown1.Value = (decimal)page;
        runthisto();
    }

    /// <summary>
    /// Previous page; does nothing on page 1. Reaching page 1 disables first and previous, and next
    /// and last are enabled since a later page now exists.
    /// </summary>
    private void DownPage_btn_Click(object sender, EventArgs e)
    {
        if (page > 1)
        {
            page--;
            pagenumericUpDown1.Value = (decimal)page;
            if (page == 1)
            {
                topAll1btn.Enabled = false;
                topAll2btn.Enabled = false;
            }
            topAll4btn.Enabled = true;
            topAll3btn.Enabled = true;
            runthisto();
        }
    }

    /// <summary>
    /// Next page; does nothing on the last page. Reaching totalPages disables next and last, and
    /// first and previous are enabled.
    /// </summary>
    private void UpPage_btn_Click(object sender, EventArgs e)
    {
        if (page < totalPages)
        {
            page++;
            pagenumericUpDown1.Value = (decimal)page;
            if (page == totalPages)
            {
                topAll4btn.Enabled = false;
                topAll3btn.Enabled = false;
            }
            topAll1btn.Enabled = true;
            topAll2btn.Enabled = true;
            runthisto();
        }
    }

    /// <summary>
    /// Jump to the last page, disabling next and last.
    /// </summary>
    private void Last3_btn_Click(object sender, EventArgs e)
    {
        topAll1btn.Enabled = true;
        topAll2btn.Enabled = true;
        topAll4btn.Enabled = false;
        topAll3btn.Enabled = false;
        page = totalPages;
        pagenumericUpDown1.Value = (decimal)page;
        runthisto();
    }

    /// <summary>
    /// Goes to the page typed in pagenumericUpDown1, clamped to 1..totalPages, then sets all four
    /// buttons. page == 1 is tested first, so with a single page first and previous are off while
    /// next and last stay on.
    /// </summary>
    private void topZebraHelper(object sender, EventArgs e)
    {
        page = (int)pagenumericUpDown1.Value;
        if (page < 1)
        {
            page = 1;
            pagenumericUpDown1.Value = (decimal)page;
        }
        else if (page > totalPages)
        {
            page = totalPages;
            pagenumericUpDown1.Value = (decimal)page;
        }
        if (page == 1)
        {
            topAll1btn.Enabled = false;
            topAll2btn.Enabled = false;
            topAll4btn.Enabled = true;
            topAll3btn.Enabled = true;
        }
        else if (page == totalPages)
        {
            topAll1btn.Enabled = true;
            topAll2btn.Enabled = true;
            topAll4btn.Enabled = false;
            topAll3btn.Enabled = false;
        }
        else
        {
            topAll1btn.Enabled = true;
            topAll2btn.Enabled = true;
            topAll4btn.Enabled = true;
            topAll3btn.Enabled = true;
        }
        runthisto();
    }

    /// <summary>
    /// Clicking a locked cell, such as column No or a field of an empty channel, selects its whole
    /// row.
    /// </summary>
    private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        if (dataGridView1.CurrentCell.ReadOnly)
        {
            dataGridView1.CurrentCell.OwningRow.Selected = true;
        }
    }

    /// <summary>
    /// Handling DataError keeps the grid from showing its default error dialog; the form shows its
    /// own message instead.
    /// </summary>
    private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
        System.Windows.Forms.MessageBox.Show(this, msgCopiedData);
    }

    /// <summary>
    /// Keyboard filter for the grid while a cell is being edited; returning true swallows the key.
    /// With only Alt held, or outside edit mode, keys go to default processing; Enter is always
    /// consumed and moves the current cell.
    /// </summary>
    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
    {
        System.Windows.Forms.KeyEventArgs e = new System.Windows.Forms.KeyEventArgs(keyData);
        if (System.Windows.Forms.Control.ModifierKeys == Keys.Alt)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }
        if (dataGridView1.IsCurrentCellInEditMode)
        {
            string ColumnName = dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name;
            if (e.KeyCode == Keys.Return)
            {
                if (ColumnName == "ChanName")
                {
                    // In the ChanName column, Enter moves right when the typed text converts to a
                    // nonzero frequency through time(); an empty or unconvertible entry moves down
                    // instead, wrapping from the last row to row 0.
                    if (dataGridView1.CurrentCell.EditedFormattedValue != null && !string.IsNullOrEmpty(time(dataGridView1.CurrentCell.EditedFormattedValue.ToString())))
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[dataGridView1.CurrentCell.ColumnIndex + 1];
                    }
                    else if (dataGridView1.CurrentCell.RowIndex < dataGridView1.RowCount - 1)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex + 1].Cells[dataGridView1.CurrentCell.ColumnIndex];
                    }
                    else
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[dataGridView1.CurrentCell.ColumnIndex];
                    }
                }
                else
                {
                    // Other columns walk right to the next cell that is visible and editable in
                    // this row. Trace from column 3 with column 4 hidden: column 4 fails the test,
                    // columnindex becomes 4, column 5 passes and becomes current. Once columnindex
                    // is the last column, column 1 of the next row, or of row 0 after the last
                    // row, becomes current.
                    int rowindex = dataGridView1.CurrentCell.RowIndex;
                    int columnindex = dataGridView1.CurrentCell.ColumnIndex;
                    while (true)
                    {
                        if (columnindex < dataGridView1.ColumnCount - 1 && dataGridView1.Columns[columnindex + 1].Visible && !dataGridView1.Rows[rowindex].Cells[columnindex + 1].ReadOnly)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[rowindex].Cells[columnindex + 1];
                        }
                        else if (columnindex == dataGridView1.ColumnCount - 1)
                        {
                            if (rowindex < dataGridView1.RowCount - 1)
                            {
                                dataGridView1.CurrentCell = dataGridView1.Rows[rowindex + 1].Cells[1];
                            }
                            else
                            {
                                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[1];
                            }
                        }
                        else
                        {
                            columnindex++;
                            continue;
                        }
                        break;
                    }
                }
                return true;
            }
            else if (e.KeyCode >= Keys.End && e.KeyCode <= Keys.Down || (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (ColumnName == "ChanName" || ColumnName == "ChanFreg")
            {
                if ((e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                else if (e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod)
                {
                    if (((string)dataGridView1.CurrentCell.EditedFormattedValue).IndexOf('.') < 0)
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                }
                return true;
            }
            else if (ColumnName == "RxCTCSDCS" || ColumnName == "TxCTCSDCS")
            {
                return ((e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9) && ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && (e.KeyCode != Keys.Decimal && e.KeyCode != Keys.OemPeriod && e.KeyCode != Keys.D && e.KeyCode != Keys.N && (!SensorData.Model.GetChannelLayout().SupportsIdcs() || e.KeyCode != Keys.I)))) || base.ProcessCmdKey(ref msg, keyData);
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        else
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// Normalizes typed frequency text. Convert.ToDecimal parses with the current culture, and text
    /// that fails counts as 0. Zero gives an empty string, meaning no frequency; otherwise
    /// Band.RoundFrequency adjusts the value and it is formatted with five decimals, so if rounding
    /// keeps 438.5 the result is 438.50000.
    /// </summary>
    private string time(string sss)
    {
        decimal value = 0;
        try
        {
            decimal me = Convert.ToDecimal(sss);
            value = me;
        }
        catch
        {
            decimal me = 0;
            value = me;
        }
        if (value == 0)
        {
            return string.Empty;
        }
        value = SensorData.Band.RoundFrequency(value);
        return value.ToString("0.00000");
    }

    /// <summary>
    /// Rerenders one grid row from SensorData after its frequency changes between empty and set,
    /// following runthisto's per-row rules but without resetting out-of-range stored values. Row no
    /// on page p is channel no + 16 * (p - 1), so row 3 on page 2 is channel 19.
    /// </summary>
    private void km(int no)
    {
        int index;
        int pageint = no + (ChanPerPage * (page - 1) + 1) - 1;
        // bEntering mutes the cell handlers while values are written and is cleared on every exit,
        // including the early return for an empty channel.
        bEntering = true;
        try
        {
            index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["ChanName"]);
            if (index > 0)
            {
                // An empty ChanName frequency blanks and locks every later cell in the row and
                // returns; a nonzero one unlocks them before the columns below apply their own
                // rules.
                if (SensorData.Frequencies[0, pageint] > 0)
                {
                    dataGridView1.Rows[no].Cells[index].Value = SensorData.Frequencies[0, pageint].ToString("0.00000");
                    for (int column = index + 1; column < dataGridView1.ColumnCount; column++)
                    {
                        dataGridView1.Rows[no].Cells[column].ReadOnly = false;
                        dataGridView1.Rows[no].Cells[column].Style.BackColor = Color.White;
                    }
                }
                else
                {
                    dataGridView1.Rows[no].Cells[index].Value = string.Empty;
                    for (int column = index + 1; column < dataGridView1.ColumnCount; column++)
                    {
                        dataGridView1.Rows[no].Cells[column].ReadOnly = true;
                        dataGridView1.Rows[no].Cells[column].Style.BackColor = BackColor;
                        dataGridView1.Rows[no].Cells[column].Value = string.Empty;
                    }
                    bEntering = false;
                    return;
                }
            }

            index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["ChanFreg"]);
            if (index > 0)
            {
                if (SensorData.Frequencies[1, pageint] > 0)
                {
                    dataGridView1.Rows[no].Cells[index].Value = SensorData.Frequencies[1, pageint].ToString("0.00000");
                }
                else
                {
                    dataGridView1.Rows[no].Cells[index].Value = string.Empty;
                }
            }

            index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["RxCTCSDCS"]);
            if (index > 0)
            {
                if (string.IsNullOrEmpty(SensorData.Tones[0, pageint]))
                {
                    dataGridView1.Rows[no].Cells[index].Value = ToneCodes.DefaultValue;
                }
                else
                {
                    dataGridView1.Rows[no].Cells[index].Value = SensorData.Tones[0, pageint];
                }
            }

            index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["TxCTCSDCS"]);
            // The transmit tone cell is locked again when Frequencies[1] is 0, although the
            // ChanName branch unlocked it.
            if (index > 0)
            {
                if (SensorData.Frequencies[1, pageint] > 0)
                {
                    dataGridView1.Rows[no].Cells[index].ReadOnly = false;
                    dataGridView1.Rows[no].Cells[index].Style.BackColor = Color.White;
                    if (string.IsNullOrEmpty(SensorData.Tones[1, pageint]))
                    {
                        dataGridView1.Rows[no].Cells[index].Value = ToneCodes.DefaultValue;
                    }
                    else
                    {
                        dataGridView1.Rows[no].Cells[index].Value = SensorData.Tones[1, pageint];
                    }
                }
                else
                {
                    dataGridView1.Rows[no].Cells[index].ReadOnly = true;
                    dataGridView1.Rows[no].Cells[index].Style.BackColor = BackColor;
                    dataGridView1.Rows[no].Cells[index].Value = string.Empty;
                }
            }

            index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["TxPower"]);
            if (index > 0)
            {
                // Stored indices are used unchecked; one outside a column's Items throws and ends
                // in the catch with the form's message.
                dataGridView1.Rows[no].Cells[index].Value = TxPower.Items[SensorData.TxPowers[pageint]];
            }
            index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["Bandwidth"]);
            if (index > 0)
            {
                dataGridView1.Rows[no].Cells[index].Value = Bandwidth.Items[SensorData.Bandwidths[pageint]];
            }
            index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["Scan"]);
            if (index > 0)
            {
                dataGridView1.Rows[no].Cells[index].Value = Scan.Items[SensorData.Scans[pageint]];
            }
            index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["PTT"]);
            if (index > 0)
            {
                dataGridView1.Rows[no].Cells[index].Value = PTT.Items[SensorData.PttIds[pageint]];
            }
            index = dataGridView1.Columns.IndexOf(dataGridView1.Columns["DisTalkAround"]);
            if (index > 0)
            {
                dataGridView1.Rows[no].Cells[index].Value = Talkaround.Items[SensorData.Talkarounds[pageint]];
            }
        }
        catch
        {
            System.Windows.Forms.MessageBox.Show(this, msgCopiedData);
        }
        bEntering = false;
    }

    /// <summary>
    /// Tone combo cells get the editable DropDown style so codes outside the list can be typed, up
    /// to 5 characters; other combo columns keep the grid's default editing style.
    /// </summary>
    private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        if (e.Control is DataGridViewComboBoxEditingControl)
        {
            DataGridView dataGridView = (DataGridView)sender;
            if (dataGridView.CurrentCell.OwningColumn.Name == "RxCTCSDCS" || dataGridView.CurrentCell.OwningColumn.Name == "TxCTCSDCS")
            {
                ComboBox comboBox = e.Control as ComboBox;
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox.MaxLength = 5;
            }
        }
    }

    /// <summary>
    /// First step of the edit cycle: oldValue records the cell's value on entry, and CellValidated
    /// compares against it to decide whether SensorData changes. Locked cells and cells entered
    /// while bEntering is set are skipped.
    /// </summary>
    private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
        if (!bEntering)
        {
            DataGridView version = (DataGridView)sender;
            if (!version[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                oldValue = (string)version[e.ColumnIndex, e.RowIndex].Value;
            }
        }
    }

    /// <summary>
    /// Second step: it never rejects input or sets e.Cancel; it only stores the normalized text in
    /// the shared newValue field for CellValidated to write back. The two handlers must run as a
    /// pair for the same cell, since nothing else resets newValue in between.
    /// </summary>
    private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
        if (!bEntering)
        {
            DataGridView version = (DataGridView)sender;
            if (!version[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                // FormattedValue is the text left in the cell; for a tone combo it may be a code
                // not yet in the list.
                newValue = (string)e.FormattedValue;
                string name = version.Columns[e.ColumnIndex].Name;
                if (name == null)
                {
                    return;
                }

                // The map from column Name to case is created once, on first use, and kept in
                // IndexTables.NameIndex. Keys are column Names, so the CHFreq column is found as
                // ChanFreg.
                if (IndexTables.NameIndex == null)
                {
                    IndexTables.NameIndex = new Dictionary<string, int>(9)
                    {
                        { "ChanName", 0 },
                        { "ChanFreg", 1 },
                        { "RxCTCSDCS", 2 },
                        { "TxCTCSDCS", 3 },
                        { "TxPower", 4 },
                        { "Bandwidth", 5 },
                        { "Scan", 6 },
                        { "PTT", 7 },
                        { "DisTalkAround", 8 }
                    };
                }
                int num;
                if (IndexTables.NameIndex.TryGetValue(name, out num))
                {
                    switch (num)
                    {
                        case 0:
                        case 1:
                            // Frequency columns: nonempty text goes through time(), so 438.5
                            // becomes five-decimal text, while 0 or unparsable text becomes empty.
                            if (!string.IsNullOrEmpty(newValue))
                            {
                                newValue = time(newValue);
                            }
                            break;
                        case 2:
                        case 3:
                            // Tone columns: a normalized code not yet listed is inserted at index
                            // 1, after DefaultValue, and registered with ToneCodes, so the value
                            // written back in CellValidated is among the column's Items; a combo
                            // cell value missing from Items raises DataError.
                            DataGridViewComboBoxColumn cb_ = version.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
                            if (cb_ != null)
                            {
                                newValue = ToneCodes.NormalizeFrequency(newValue);
                                if (!cb_.Items.Contains(newValue))
                                {
                                    cb_.Items.Insert(1, newValue);
                                    ToneCodes.AddCode(newValue);
                                }
                            }
                            break;
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            // Fixed-choice columns: text that matches no option falls back to the
                            // first option, which CellValidated then stores as index 0.
                            DataGridViewComboBoxColumn comboBoxColumn = version.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
                            if (comboBoxColumn != null && comboBoxColumn.Items.Count > 0 && !comboBoxColumn.Items.Contains(newValue))
                            {
                                newValue = (string)comboBoxColumn.Items[0];
                            }
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Final step: writes newValue into the cell and, when it differs from oldValue, into the
    /// SensorData array for that column at channel getint. It ends by clearing both shared fields
    /// so values from one cell never carry into the next.
    /// </summary>
    private void dataGridView1_CellValidated(object sender, DataGridViewCellEventArgs e)
    {
        if (!bEntering)
        {
            DataGridView version = (DataGridView)sender;
            // getint is the 0-based channel of this row; row 5 on page 2 is 5 + 17 - 1 = 21.
            int getint = e.RowIndex + (ChanPerPage * (page - 1) + 1) - 1;
            if (!version[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                string name = version.Columns[e.ColumnIndex].Name;
                if (name != null)
                {
                    // A second, separate map with the same keys, created once and kept in
                    // IndexTables.AltNameIndex.
                    if (IndexTables.AltNameIndex == null)
                    {
                        IndexTables.AltNameIndex = new Dictionary<string, int>(9)
                        {
                            { "ChanName", 0 },
                            { "ChanFreg", 1 },
                            { "RxCTCSDCS", 2 },
                            { "TxCTCSDCS", 3 },
                            { "TxPower", 4 },
                            { "Bandwidth", 5 },
                            { "Scan", 6 },
                            { "PTT", 7 },
                            { "DisTalkAround", 8 }
                        };
                    }
                    int num;
                    if (IndexTables.AltNameIndex.TryGetValue(name, out num))
                    {
                        switch (num)
                        {
                            case 0:
                                // ChanName column: newValue is time() output in the current
                                // culture, so decimal.Parse reads it back, and empty stores 0.
                                // When the cell changes between empty and nonempty, km rerenders
                                // the row to lock or unlock its other cells.
                                version[e.ColumnIndex, e.RowIndex].Value = newValue;
                                if (oldValue != newValue)
                                {
                                    if (!string.IsNullOrEmpty(newValue))
                                    {
                                        SensorData.Frequencies[0, getint] = decimal.Parse(newValue);
                                    }
                                    else
                                    {
                                        SensorData.Frequencies[0, getint] = 0;
                                    }
                                    if (string.IsNullOrEmpty(oldValue) != string.IsNullOrEmpty(newValue))
                                    {
                                        km(e.RowIndex);
                                    }
                                }
                                break;
                            case 1:
                                version[e.ColumnIndex, e.RowIndex].Value = newValue;
                                if (oldValue != newValue)
                                {
                                    if (!string.IsNullOrEmpty(newValue))
                                    {
                                        SensorData.Frequencies[1, getint] = decimal.Parse(newValue);
                                    }
                                    else
                                    {
                                        SensorData.Frequencies[1, getint] = 0;
                                    }
                                    // A transmit frequency appearing or vanishing toggles only the
                                    // transmit tone cell: clearing it empties and locks the cell
                                    // and sets the stored transmit tone to null, while setting it
                                    // unlocks the cell and shows the stored tone or DefaultValue.
                                    if (string.IsNullOrEmpty(oldValue) != string.IsNullOrEmpty(newValue))
                                    {
                                        int txIndex = version.Columns.IndexOf(version.Columns["TxCTCSDCS"]);
                                        if (txIndex > 0)
                                        {
                                            if (string.IsNullOrEmpty(newValue))
                                            {
                                                version[txIndex, e.RowIndex].ReadOnly = true;
                                                version[txIndex, e.RowIndex].Style.BackColor = BackColor;
                                                version[txIndex, e.RowIndex].Value = string.Empty;
                                                SensorData.Tones[1, getint] = null;
                                            }
                                            else
                                            {
                                                version[txIndex, e.RowIndex].ReadOnly = false;
                                                version[txIndex, e.RowIndex].Style.BackColor = Color.White;
                                                if (string.IsNullOrEmpty(SensorData.Tones[1, getint]))
                                                {
                                                    version[txIndex, e.RowIndex].Value = ToneCodes.DefaultValue;
                                                }
                                                else
                                                {
                                                    version[txIndex, e.RowIndex].Value = SensorData.Tones[1, getint];
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case 2:
                                version[e.ColumnIndex, e.RowIndex].Value = newValue;
                                if (oldValue != newValue)
                                {
                                    // An empty tone is stored as ToneCodes.DefaultValue rather
                                    // than left empty.
                                    if (!string.IsNullOrEmpty(newValue))
                                    {
                                        SensorData.Tones[0, getint] = newValue;
                                    }
                                    else
                                    {
                                        SensorData.Tones[0, getint] = ToneCodes.DefaultValue;
                                    }
                                }
                                break;
                            case 3:
                                version[e.ColumnIndex, e.RowIndex].Value = newValue;
                                if (oldValue != newValue)
                                {
                                    if (!string.IsNullOrEmpty(newValue))
                                    {
                                        SensorData.Tones[1, getint] = newValue;
                                    }
                                    else
                                    {
                                        SensorData.Tones[1, getint] = ToneCodes.DefaultValue;
                                    }
                                }
                                break;
                            case 4:
                                version[e.ColumnIndex, e.RowIndex].Value = newValue;
                                if (oldValue != newValue)
                                {
                                    // The stored value is the option's position in Items;
                                    // CellValidating has already mapped unknown text to an
                                    // existing option, so IndexOf finds it.
                                    SensorData.TxPowers[getint] = TxPower.Items.IndexOf(newValue);
                                }
                                break;
                            case 5:
                                version[e.ColumnIndex, e.RowIndex].Value = newValue;
                                if (oldValue != newValue)
                                {
                                    SensorData.Bandwidths[getint] = Bandwidth.Items.IndexOf(newValue);
                                }
                                break;
                            case 6:
                                version[e.ColumnIndex, e.RowIndex].Value = newValue;
                                if (oldValue != newValue)
                                {
                                    SensorData.Scans[getint] = Scan.Items.IndexOf(newValue);
                                }
                                break;
                            case 7:
                                version[e.ColumnIndex, e.RowIndex].Value = newValue;
                                if (oldValue != newValue)
                                {
                                    SensorData.PttIds[getint] = PTT.Items.IndexOf(newValue);
                                }
                                break;
                            case 8:
                                version[e.ColumnIndex, e.RowIndex].Value = newValue;
                                if (oldValue != newValue)
                                {
                                    SensorData.Talkarounds[getint] = Talkaround.Items.IndexOf(newValue);
                                }
                                break;
                        }
                    }
                }
            }
            // Raised after the array updates above, only when the text changed, passing through
            // the grid as sender and its event args.
            if (oldValue != newValue)
            {
                SensorData.OnChanged(sender, e);
            }
            oldValue = null;
            newValue = null;
        }
    }
}
