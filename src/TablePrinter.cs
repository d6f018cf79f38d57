/*
 * Renders the model's channel list as a paged landscape table through a PrintDocument, for preview
 * or for the printer. The constructor builds the title and the header labels from the model's
 * channel layout, then hooks the BeginPrint and PrintPage events. BeginPrint resets the page
 * settings and the per-job state. The first PrintPage call lays out the column positions and
 * predicts the total page count by simulating the same vertical layout. Each PrintPage call then
 * draws the title, the option lines (page one only), the column headers and as many rows as fit,
 * resuming from the shared row counter.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// One instance can serve several jobs (preview then print), because Begin_Print resets all per-job
/// fields before each job starts.
/// </summary>
internal sealed class TablePrinter
{
    /// <summary>
    /// headerFont is used for the title, footer, option lines, column headers and row numbers;
    /// rowFont is used for the cell values.
    /// </summary>
    private readonly Font headerFont = new Font("Arial Black", 12, FontStyle.Bold),
      rowFont = new Font("Arial Black", 9, FontStyle.Regular);
    /// <summary>
    /// Created anew in Begin_Print for each job, so it is null until the first job begins.
    /// </summary>
    private StringFormat strFormat;
    /// <summary>
    /// Zero-based index of the next channel to draw; it persists between PrintPage calls so each
    /// page resumes where the previous one stopped.
    /// </summary>
    private int currentRow;
    /// <summary>
    /// Set when a page is started, so the next row first draws the page title and column headers.
    /// </summary>
    private bool newPage;
    private int pageNumber;
    /// <summary>
    /// Computed by pageInsertInfo on page one and shown in every footer as "n of total".
    /// </summary>
    private int totalPages;
    private string printLot = string.Empty;
    private PrintDocument pd_ = new PrintDocument();
    /// <summary>
    /// Boxed int x positions, one per header entry and in header order; column index 0 is always
    /// the row-number column.
    /// </summary>
    private ArrayList arrColumnLeft = new ArrayList();
    /// <summary>
    /// Boxed int widths parallel to arrColumnLeft: 48 for the row-number column, an equal share for
    /// the rest.
    /// </summary>
    private ArrayList arrColumnWidths = new ArrayList();
    /// <summary>
    /// Header labels in display order; the row printers in Print_Page must run in this same order,
    /// because they share one advancing column index.
    /// </summary>
    private List<String> header = new List<String>();
    public TablePrinter()
    {
        // The title reads as the model name followed by the band name in parentheses, and is fixed
        // for the life of this instance.
        printLot = SensorData.Model.GetName() + "(" + SensorData.Band.GetName() + ")";
        // The header is built only here, so it reflects the channel layout at construction time;
        // Begin_Print does not rebuild it.
        generateHeader();
        pd_.BeginPrint += new PrintEventHandler(Begin_Print);
        pd_.PrintPage += new PrintPageEventHandler(Print_Page);
    }

    private void generateHeader()
    {
        // Cleared first so a repeated call does not append a second set of labels.
        header.Clear();
        // The row-number column has no Has check and is always present, matching printRowNumber,
        // which always draws.
        header.Add(SlotMap.Slots[2][1]);
        // Each Has check below must match the check in the corresponding print*Column method;
        // otherwise the header count and the column indices drift apart.
        if (SensorData.Model.GetChannelLayout().HasRxFrequency())
            header.Add(SlotMap.Slots[2][2]);
        if (SensorData.Model.GetChannelLayout().HasTxFrequency())
            header.Add(SlotMap.Slots[2][3]);
        if (SensorData.Model.GetChannelLayout().HasRxTone())
            header.Add(SlotMap.Slots[2][4]);
        if (SensorData.Model.GetChannelLayout().HasTxTone())
            header.Add(SlotMap.Slots[2][5]);
        if (SensorData.Model.GetChannelLayout().HasTxPower())
            header.Add(SlotMap.Slots[2][6]);
        // The label indices are not in ascending order here; the order of these checks, not the
        // index values, decides the column order.
        if (SensorData.Model.GetChannelLayout().HasBandwidth())
            header.Add(SlotMap.Slots[2][8]);
        if (SensorData.Model.GetChannelLayout().HasScan())
            header.Add(SlotMap.Slots[2][16]);
        if (SensorData.Model.GetChannelLayout().HasPttId())
            header.Add(SlotMap.Slots[2][9]);
        if (SensorData.Model.GetChannelLayout().HasTalkaround())
            header.Add(SlotMap.Slots[2][7]);
    }

    public void ShowPreview()
    {
        // Showing the preview raises BeginPrint and PrintPage on pd_ to render the pages, so the
        // same state reset and layout apply as for a real print.
        PrintPreviewDialog pd = new PrintPreviewDialog();
        pd.Document = pd_;
        pd.ShowDialog();
        // The dialog is disposed after the modal call returns; pd_ stays alive for later jobs.
        pd.Dispose();
    }

    public void PrintReport()
    {
        try
        {
            // Print raises the same BeginPrint and PrintPage sequence; any exception it throws is
            // reported in a message box instead of propagating.
            pd_.Print();

        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Print error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void Begin_Print(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
        try
        {
            // Applied before every job, so each preview or print uses landscape with margins of 58
            // hundredths of an inch on every side.
            pd_.DefaultPageSettings.Landscape = true;

            pd_.DefaultPageSettings.Margins.Top = 58;
            pd_.DefaultPageSettings.Margins.Left = 58;
            pd_.DefaultPageSettings.Margins.Right = 58;
            pd_.DefaultPageSettings.Margins.Bottom = 58;
            // Near alignment is used because setStringFormat already centers the text rectangle in
            // the cell; the ellipsis trimming shortens text that overflows its rectangle.
            strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Trimming = StringTrimming.EllipsisCharacter;

            // pageInsertInfo appends to these lists, so they are cleared here so each job holds
            // only its own layout.
            arrColumnLeft.Clear();
            arrColumnWidths.Clear();
            // Resetting the counters here lets a preview followed by a print start again at the
            // first channel on page 1.
            currentRow = 0;
            newPage = true;
            pageNumber = 1;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Print error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }


    private void Print_Page(object sender, PrintPageEventArgs e)
    {
        // The running y position for this page starts at the top margin; the title and footer lie
        // outside the margin box and take no space from it.
        Rectangle recTitleHeader = new Rectangle();
        int top = 0, runningLeft = 0;
        top = e.MarginBounds.Top;
        try
        {
            // The column layout and page count are computed once per job, on the first page, and
            // they need e.MarginBounds.
            if (pageNumber == 1)
                pageInsertInfo(e);

            while (currentRow < SensorData.Model.ChannelCount())
            {
                recTitleHeader = e.MarginBounds;
                // A row of 38 units that would reach the bottom margin ends the page. The footer
                // is drawn, the page is flagged for headers, and the method returns without
                // advancing currentRow, so the same row opens the next page.
                if (top + 38 >= recTitleHeader.Height + (int)e.MarginBounds.Top)
                {
                    drawFooter(e);
                    newPage = true;
                    pageNumber++;
                    e.HasMorePages = true;
                    return;
                }

                if (newPage)
                {
                    // A fresh page restarts at the top margin; the title is drawn above the
                    // margin, so it does not move top.
                    top = (int)e.MarginBounds.Top;
                    printHeader(e);
                    if (pageNumber == 1)
                    {
                        // The option lines appear only on page one, and printConfigInfo advances
                        // top past them through the ref parameter.
                        printConfigInfo(ref top, e);
                    }

                    printColumnHeaders(top, e);
                    // Skips the 48-unit column-header band drawn just above.
                    top = top + 48;
                    newPage = false;
                }

                // runningLeft is a column index, not a pixel offset; each enabled column printer
                // draws at that index and increments it.
                runningLeft = 0;

                // This call order must match the order in generateHeader, since each printer takes
                // its position and width from the next index.
                printRowNumber(ref runningLeft, top, e);
                printRxFrequencyColumn(ref runningLeft, top, e);
                printTxFrequencyColumn(ref runningLeft, top, e);
                printRxToneColumn(ref runningLeft, top, e);
                printTxToneColumn(ref runningLeft, top, e);
                printTxPowerColumn(ref runningLeft, top, e);
                printBandwidthColumn(ref runningLeft, top, e);
                printScanColumn(ref runningLeft, top, e);
                printPttIdColumn(ref runningLeft, top, e);
                printTalkaroundColumn(ref runningLeft, top, e);

                // Each channel row is 38 units tall, the same step pageInsertInfo uses when
                // counting pages.
                top = top + 38;
                currentRow++;
            }

            // Reached when all channels are drawn; with zero channels the loop never runs, so the
            // only page shows just the footer.
            drawFooter(e);
            e.HasMorePages = false;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Print error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Fills the caller's rectangle in place; the cell border and background are drawn with it.
    /// </summary>
    private void setColumns(ref Rectangle recTitle1, int left, int top, int wdth1, int hght1)
    {
        recTitle1.X = left;
        recTitle1.Y = top;
        recTitle1.Width = wdth1;
        recTitle1.Height = hght1;
    }

    private void setStringFormat(ref RectangleF textRectangle, string title, Font font, int left, int top, int width, int height, PrintPageEventArgs e)
    {
        SizeF rowStringSize;
        // The measurement wraps at the cell width, so the text height can exceed one line for long
        // labels.
        rowStringSize = e.Graphics.MeasureString(title, font, width);
        float rowLeft = left;
        float rowTop = top;
        // Centers the measured text horizontally. For example, a 117-wide cell with 77-wide text
        // moves it right by (117 - 77) / 2 = 20.
        if (rowStringSize.Width < width)
        {
            rowLeft = rowLeft + ((width - rowStringSize.Width) / 2);
        }

        // Centers the text vertically the same way: a 38-high cell with 18-high text moves it down
        // by 10. Text taller than the cell stays at the cell's top.
        if (rowStringSize.Height < height)
        {
            rowTop = rowTop + ((height - rowStringSize.Height) / 2);
        }

        textRectangle.X = rowLeft;

        textRectangle.Y = rowTop;
        textRectangle.Width = rowStringSize.Width;
        textRectangle.Height = rowStringSize.Height;

    }

    private void pageInsertInfo(PrintPageEventArgs e)
    {
        Rectangle recPageTitleRect = new Rectangle();
        recPageTitleRect = e.MarginBounds;

        int left = recPageTitleRect.Left;
        recPageTitleRect = e.MarginBounds;
        // The first column is 48 wide and the rest share the remaining width equally, using
        // integer division. For example, a 984-wide margin box with 9 headers gives (984 - 48) / 8
        // = 117. Math.Max prevents division by zero when only the row-number column exists.
        int columnWidth = (((recPageTitleRect.Width) - 48) / Math.Max(1, header.Count - 1));


        // Lefts accumulate from the left margin, so each column starts where the previous one
        // ends.
        for (int x = 0; x < header.Count; x++)
        {
            arrColumnLeft.Add(left);

            if (x == 0)
            {
                arrColumnWidths.Add(48);
                left += 48;
            }
            else
            {
                arrColumnWidths.Add(columnWidth);
                left += columnWidth;
            }
        }

        int i = 0;

        int top;
        recPageTitleRect = e.MarginBounds;
        top = (int)recPageTitleRect.Top;
        // The page count is found by replaying Print_Page's vertical steps without drawing, so
        // both must keep the same sizes and break rules.
        totalPages = 1;
        while (i < SensorData.Model.ChannelCount())
        {
            // The first channel also accounts for the page-one option lines, 38 each, with the
            // same bottom-margin test used when they are drawn.
            if (i == 0)
            {
                if (SensorData.Model.GetOptionsLayout().HasSquelch())
                {
                    if (top + 38 >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        totalPages++;
                        recPageTitleRect = e.MarginBounds;
                        top = recPageTitleRect.Top;
                    }
                    else
                    {
                        top = top + 38;
                    }
                }
                if (SensorData.Model.GetOptionsLayout().HasVox())
                {
                    if (top + 38 >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        totalPages++;
                        recPageTitleRect = e.MarginBounds;
                        top = recPageTitleRect.Top;
                    }
                    else
                    {
                        top = top + 38;
                    }
                }
                if (SensorData.Model.GetOptionsLayout().HasBatterySave())
                {
                    if (top + 38 >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        totalPages++;
                        recPageTitleRect = e.MarginBounds;
                        top = recPageTitleRect.Top;
                    }
                    else
                    {
                        top = top + 38;
                    }
                }
                if (SensorData.Model.GetOptionsLayout().HasTimeOutSteps())
                {
                    if (top + 38 >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        totalPages++;
                        recPageTitleRect = e.MarginBounds;
                        top = recPageTitleRect.Top;
                    }
                    else
                    {
                        top = top + 38;
                    }
                }
                // 86 is the 48-unit column header plus the first 38-unit row. If they do not fit,
                // both are counted at the top of a new page.
                if (top + 48 + 38 >= e.MarginBounds.Height + e.MarginBounds.Top)
                {
                    totalPages++;
                    recPageTitleRect = e.MarginBounds;
                    top = recPageTitleRect.Top + 86;
                }
                else
                {
                    top = top + 86;
                }
                i++;
            }
            else
            {
                // A row landing exactly at the top margin means a new page, which first needs the
                // 48-unit column header.
                if (top == (int)e.MarginBounds.Top)
                    top = top + 48;
                // On overflow, i is not incremented, so the same row is retried on the new page,
                // just as Print_Page does with currentRow.
                if (top + 38 >= e.MarginBounds.Height + e.MarginBounds.Top)
                {
                    totalPages++;
                    top = (int)e.MarginBounds.Top;
                }
                else
                {
                    top = top + 38;
                    i++;
                }
            }
        } // End of while loop.


    }

    private void printHeader(PrintPageEventArgs e)
    {
        Rectangle recPageTitleRect = new Rectangle();
        SizeF titleStringSize;
        recPageTitleRect = e.MarginBounds;
        // The title is measured within a third of the margin width, centered horizontally, and
        // drawn just above the top margin so its bottom touches the margin.
        titleStringSize = e.Graphics.MeasureString(printLot, headerFont, recPageTitleRect.Width / 3);
        e.Graphics.DrawString(printLot, headerFont, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - titleStringSize.Width) / 2, e.MarginBounds.Top - titleStringSize.Height);
        // The date uses the local clock in month/day/year order and is right-aligned in the same
        // band as the title.
        string dateString = DateTime.Now.ToString("MM/dd/yyyy");
        titleStringSize = e.Graphics.MeasureString(dateString, headerFont, e.MarginBounds.Width / 3);
        e.Graphics.DrawString(dateString, headerFont, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - titleStringSize.Width), e.MarginBounds.Top - titleStringSize.Height);
    }

    private void drawFooter(PrintPageEventArgs e)
    {
        Rectangle recPageTitleRect = new Rectangle();
        SizeF titleStringSize;
        // For example, "2 of 5" is centered on the bottom margin line, below the area the rows
        // use.
        string footer1 = pageNumber.ToString() + " of " + totalPages;
        recPageTitleRect = e.MarginBounds;
        titleStringSize = e.Graphics.MeasureString(footer1, headerFont, recPageTitleRect.Width / 3);


        e.Graphics.DrawString(footer1, headerFont, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - titleStringSize.Width) / 2, e.MarginBounds.Top + e.MarginBounds.Height);

        // A second footer string is right-aligned on the same line as the page number.
        footer1 = SlotMap.Slots[9][5];
        titleStringSize = e.Graphics.MeasureString(footer1, headerFont, e.MarginBounds.Width / 3);
        e.Graphics.DrawString(footer1, headerFont, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - titleStringSize.Width), e.MarginBounds.Top + e.MarginBounds.Height);
    }

    /// <summary>
    /// Draws one left-aligned line per option the model supports, each a label followed by its
    /// value, 38 units apart, and passes the new top back through the ref parameter.
    /// </summary>
    private void printConfigInfo(ref int top, PrintPageEventArgs e)
    {
        string str;

        if (SensorData.Model.GetOptionsLayout().HasSquelch())
        {
            str = SlotMap.Slots[4][1] + SensorData.Squelch.ToString();

            e.Graphics.DrawString(str, headerFont, Brushes.Black, e.MarginBounds.Left, top);

            top = top + 38;
        }
        if (SensorData.Model.GetOptionsLayout().HasVox())
        {
            str = SlotMap.Slots[4][2] + SensorData.Vox.ToString();
            e.Graphics.DrawString(str, headerFont, Brushes.Black, e.MarginBounds.Left, top);

            top = top + 38;
        }
        if (SensorData.Model.GetOptionsLayout().HasBatterySave())
        {
            str = SlotMap.Slots[4][3];
            // Only the values 0, 1 and 2 get a text suffix; any other value leaves just the label.
            if (SensorData.GetBatterySave() == 0)
                str = str + SlotMap.Slots[4][8];
            else if (SensorData.GetBatterySave() == 1)
                str = str + SlotMap.Slots[4][9];
            else if (SensorData.GetBatterySave() == 2)
                str = str + SlotMap.Slots[4][10];
            e.Graphics.DrawString(str, headerFont, Brushes.Black, e.MarginBounds.Left, top);
            top = top + 38;
        }
        if (SensorData.Model.GetOptionsLayout().HasTimeOutSteps())
        {
            str = SlotMap.Slots[4][4] + SensorData.TimeOut.ToString();
            e.Graphics.DrawString(str, headerFont, Brushes.Black, e.MarginBounds.Left, top);
            top = top + 38;
        }
    }

    private void printColumnHeaders(int top, PrintPageEventArgs e)
    {
        // Each header cell is 48 high with a light gray fill and a black border; x pairs each
        // label with its precomputed left and width.
        Rectangle titleCell = new Rectangle();
        RectangleF cellText = new RectangleF();
        int x = 0;
        foreach (string col in header)
        {
            setColumns(ref titleCell, (int)arrColumnLeft[x], top, (int)arrColumnWidths[x], 48);
            setStringFormat(ref cellText, col, headerFont, (int)arrColumnLeft[x], top, (int)arrColumnWidths[x], 48, e);

            e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);
            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            e.Graphics.DrawString(col, headerFont, new SolidBrush(Color.Black), cellText, strFormat);
            x++;
        }
    }

    private void printRowNumber(ref int column, int top, PrintPageEventArgs e)
    {
        // The number is one-based: currentRow 0 prints as "1". It is drawn for every channel, even
        // empty ones.
        string title1 = (currentRow + 1).ToString();

        Rectangle titleCell = new Rectangle();
        RectangleF cellText = new RectangleF();

        setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
        setStringFormat(ref cellText, title1, headerFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);

        e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);
        e.Graphics.DrawString(title1, headerFont, new SolidBrush(Color.Black), cellText, strFormat);
        e.Graphics.DrawRectangle(Pens.Black, titleCell);

        column++;
    }

    private void printRxFrequencyColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Model.GetChannelLayout().HasRxFrequency())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            string title1;
            RectangleF cellText = new RectangleF();

            // A channel whose first frequency is not positive shows a blank cell here, while the
            // other columns gray out their cells for it.
            if (SensorData.Frequencies[0, currentRow] > 0)
            {
                // The value is printed with five decimals; for example, 146.52 prints as
                // "146.52000".
                title1 = SensorData.Frequencies[0, currentRow].ToString("0.00000");
            }
            else
                title1 = string.Empty;

            setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
            e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;

        }
    }

    private void printTxFrequencyColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Model.GetChannelLayout().HasTxFrequency())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            // The cell is grayed out for a channel with no first frequency; with a first frequency
            // but no second one, the cell is left blank.
            if (SensorData.Frequencies[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();

                if (SensorData.Frequencies[1, currentRow] > 0)
                    title1 = SensorData.Frequencies[1, currentRow].ToString("0.00000");

                else
                    title1 = string.Empty;

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printRxToneColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Model.GetChannelLayout().HasRxTone())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            // The tone text is drawn as stored, without any formatting.
            if (SensorData.Frequencies[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();
                title1 = SensorData.Tones[0, currentRow];

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printTxToneColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Model.GetChannelLayout().HasTxTone())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            // This column needs both frequencies positive, so a channel that has only the first
            // frequency gets a gray cell here.
            if (SensorData.Frequencies[0, currentRow] > 0 && SensorData.Frequencies[1, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();
                title1 = SensorData.Tones[1, currentRow];

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printTxPowerColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Model.GetChannelLayout().HasTxPower())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Frequencies[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();

                // The values 0 and 1 map to label text; any other value is printed as a number.
                if (SensorData.TxPowers[currentRow] == 0)
                    title1 = SlotMap.Slots[3][20];
                else if (SensorData.TxPowers[currentRow] == 1)
                    title1 = SlotMap.Slots[3][19];
                else
                    title1 = SensorData.TxPowers[currentRow].ToString();

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printBandwidthColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Model.GetChannelLayout().HasBandwidth())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Frequencies[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();
                // The values 0 and 1 map to label text; other values fall back to their numeric
                // form.
                if (SensorData.Bandwidths[currentRow] == 0)
                {
                    title1 = SlotMap.Slots[3][22];
                }
                else if (SensorData.Bandwidths[currentRow] == 1)
                    title1 = SlotMap.Slots[3][23];
                else
                    title1 = SensorData.Bandwidths[currentRow].ToString();

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printScanColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Model.GetChannelLayout().HasScan())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Frequencies[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();
                // The values 0 and 1 map to label text; any other value is printed as a number.
                if (SensorData.Scans[currentRow] == 0)
                {
                    title1 = SlotMap.Slots[3][27];
                }
                else if (SensorData.Scans[currentRow] == 1)
                    title1 = SlotMap.Slots[3][28];
                else
                    title1 = SensorData.Scans[currentRow].ToString();

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printPttIdColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Model.GetChannelLayout().HasPttId())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Frequencies[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();
                // The values 0 and 1 map to label text; other values are shown as numbers.
                if (SensorData.PttIds[currentRow] == 0)
                {
                    title1 = SlotMap.Slots[3][20];
                }
                else if (SensorData.PttIds[currentRow] == 1)
                    title1 = SlotMap.Slots[3][19];
                else
                    title1 = SensorData.PttIds[currentRow].ToString();

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printTalkaroundColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Model.GetChannelLayout().HasTalkaround())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Frequencies[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();

                // Three values (0, 1 and 2) have label text here; any other value is printed as a
                // number.
                if (SensorData.Talkarounds[currentRow] == 0)
                    title1 = SlotMap.Slots[3][21];
                else if (SensorData.Talkarounds[currentRow] == 1)
                    title1 = SlotMap.Slots[3][29];
                else if (SensorData.Talkarounds[currentRow] == 2)
                    title1 = SlotMap.Slots[3][30];
                else
                    title1 = SensorData.Talkarounds[currentRow].ToString();

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            // The border is drawn last so that it stays visible over the gray fill of an empty
            // channel.
            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }
}
