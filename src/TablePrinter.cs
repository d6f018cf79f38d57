using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

internal sealed class TablePrinter
{
    private readonly Font headerFont = new Font("Arial Black", 12, FontStyle.Bold),
      rowFont = new Font("Arial Black", 9, FontStyle.Regular);
    private StringFormat strFormat;
    private int currentRow;
    private bool newPage;
    private int pageNumber;
    private int totalPages;
    private string printLot = string.Empty;
    private PrintDocument pd_ = new PrintDocument();
    private ArrayList arrColumnLeft = new ArrayList();
    private ArrayList arrColumnWidths = new ArrayList();
    private List<String> header = new List<String>();
    public TablePrinter()
    {
        printLot = SensorData.Layout.GetLotName() + "(" + SensorData.Session.GetTestNumber() + ")";
        generateHeader();
        pd_.BeginPrint += new PrintEventHandler(Begin_Print);
        pd_.PrintPage += new PrintPageEventHandler(Print_Page);
    }

    private void generateHeader()
    {
        header.Clear();
        header.Add(SlotMap.Slots[2][1]);
        if (SensorData.Layout.GetColumnSettings().RT())
            header.Add(SlotMap.Slots[2][2]);
        if (SensorData.Layout.GetColumnSettings().GP())
            header.Add(SlotMap.Slots[2][3]);
        if (SensorData.Layout.GetColumnSettings().FT())
            header.Add(SlotMap.Slots[2][4]);
        if (SensorData.Layout.GetColumnSettings().FA())
            header.Add(SlotMap.Slots[2][5]);
        if (SensorData.Layout.GetColumnSettings().FDroP())
            header.Add(SlotMap.Slots[2][6]);
        if (SensorData.Layout.GetColumnSettings().Weight())
            header.Add(SlotMap.Slots[2][8]);
        if (SensorData.Layout.GetColumnSettings().TabThk())
            header.Add(SlotMap.Slots[2][16]);
        if (SensorData.Layout.GetColumnSettings().WithdrawForce())
            header.Add(SlotMap.Slots[2][9]);
        if (SensorData.Layout.GetColumnSettings().SnapToBreak())
            header.Add(SlotMap.Slots[2][7]);
    }

    public void ShowPreview()
    {
        PrintPreviewDialog pd = new PrintPreviewDialog();
        pd.Document = pd_;
        pd.ShowDialog();
    }

    public void PrintReport()
    {
        try
        {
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
            pd_.DefaultPageSettings.Landscape = true;

            pd_.DefaultPageSettings.Margins.Top = 58;
            pd_.DefaultPageSettings.Margins.Left = 58;
            pd_.DefaultPageSettings.Margins.Right = 58;
            pd_.DefaultPageSettings.Margins.Bottom = 58;
            strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Trimming = StringTrimming.EllipsisCharacter;

            arrColumnLeft.Clear();
            arrColumnWidths.Clear();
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
        Rectangle recTitleHeader = new Rectangle();
        int top = 0, runningLeft = 0;
        top = e.MarginBounds.Top;
        try
        {
            if (pageNumber == 1)
                pageInsertInfo(e);

            while (currentRow < SensorData.Layout.GetRowCount())
            {
                recTitleHeader = e.MarginBounds;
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
                    top = (int)e.MarginBounds.Top;
                    printHeader(e);
                    if (pageNumber == 1)
                    {
                        printConfigInfo(ref top, e);
                    }

                    printColumnHeaders(top, e);
                    top = top + 48;
                    newPage = false;
                }

                runningLeft = 0;

                printRowNumber(ref runningLeft, top, e);
                printGradeColumn(ref runningLeft, top, e);
                printRoundColumn(ref runningLeft, top, e);
                printMaxColumn(ref runningLeft, top, e);
                printMinColumn(ref runningLeft, top, e);
                printFDropColumn(ref runningLeft, top, e);
                printWeightColumn(ref runningLeft, top, e);
                printThicknessColumn(ref runningLeft, top, e);
                printWithdrawForceColumn(ref runningLeft, top, e);
                printSnapToBreakColumn(ref runningLeft, top, e);

                top = top + 38;
                currentRow++;
            }

            drawFooter(e);
            e.HasMorePages = false;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Print error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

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
        rowStringSize = e.Graphics.MeasureString(title, font, width);
        float rowLeft = left;
        float rowTop = top;
        if (rowStringSize.Width < width)
        {
            rowLeft = rowLeft + ((width - rowStringSize.Width) / 2);
        }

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
        int columnWidth = (((recPageTitleRect.Width) - 48) / (header.Count - 1));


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
        totalPages = 1;
        while (i < SensorData.Layout.GetRowCount())
        {
            if (i == 0)
            {
                if (SensorData.Layout.GetHeaderSettings().GP())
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
                if (SensorData.Layout.GetHeaderSettings().RT())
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
                if (SensorData.Layout.GetHeaderSettings().FA())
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
                if (SensorData.Layout.GetHeaderSettings().FT())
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
                if (top == (int)e.MarginBounds.Top)
                    top = top + 48;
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
        titleStringSize = e.Graphics.MeasureString(printLot, headerFont, recPageTitleRect.Width / 3);
        e.Graphics.DrawString(printLot, headerFont, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - titleStringSize.Width) / 2, e.MarginBounds.Top - titleStringSize.Height);
        string dateString = DateTime.Now.ToString("MM/dd/yyyy");
        titleStringSize = e.Graphics.MeasureString(dateString, headerFont, e.MarginBounds.Width / 3);
        e.Graphics.DrawString(dateString, headerFont, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - titleStringSize.Width), e.MarginBounds.Top - titleStringSize.Height);
    }

    private void drawFooter(PrintPageEventArgs e)
    {
        Rectangle recPageTitleRect = new Rectangle();
        SizeF titleStringSize;
        string footer1 = pageNumber.ToString() + " of " + totalPages;
        recPageTitleRect = e.MarginBounds;
        titleStringSize = e.Graphics.MeasureString(footer1, headerFont, recPageTitleRect.Width / 3);


        e.Graphics.DrawString(footer1, headerFont, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - titleStringSize.Width) / 2, e.MarginBounds.Top + e.MarginBounds.Height);

        footer1 = SlotMap.Slots[9][5];
        titleStringSize = e.Graphics.MeasureString(footer1, headerFont, e.MarginBounds.Width / 3);
        e.Graphics.DrawString(footer1, headerFont, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - titleStringSize.Width), e.MarginBounds.Top + e.MarginBounds.Height);
    }

    private void printConfigInfo(ref int top, PrintPageEventArgs e)
    {
        string str;

        if (SensorData.Layout.GetHeaderSettings().GP())
        {
            str = SlotMap.Slots[4][1] + SensorData.Status.ToString();

            e.Graphics.DrawString(str, headerFont, Brushes.Black, e.MarginBounds.Left, top);

            top = top + 38;
        }
        if (SensorData.Layout.GetHeaderSettings().RT())
        {
            str = SlotMap.Slots[4][2] + SensorData.Mode.ToString();
            e.Graphics.DrawString(str, headerFont, Brushes.Black, e.MarginBounds.Left, top);

            top = top + 38;
        }
        if (SensorData.Layout.GetHeaderSettings().FA())
        {
            str = SlotMap.Slots[4][3];
            if (SensorData.GetLevel() == 0)
                str = str + SlotMap.Slots[4][8];
            else if (SensorData.GetLevel() == 1)
                str = str + SlotMap.Slots[4][9];
            else if (SensorData.GetLevel() == 2)
                str = str + SlotMap.Slots[4][10];
            e.Graphics.DrawString(str, headerFont, Brushes.Black, e.MarginBounds.Left, top);
            top = top + 38;
        }
        if (SensorData.Layout.GetHeaderSettings().FT())
        {
            str = SlotMap.Slots[4][4] + SensorData.Temperature.ToString();
            e.Graphics.DrawString(str, headerFont, Brushes.Black, e.MarginBounds.Left, top);
            top = top + 38;
        }
    }

    private void printColumnHeaders(int top, PrintPageEventArgs e)
    {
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
        string title1 = (currentRow + 1).ToString("0.0");

        Rectangle titleCell = new Rectangle();
        RectangleF cellText = new RectangleF();

        setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
        setStringFormat(ref cellText, title1, headerFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);

        e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);
        e.Graphics.DrawString(title1, headerFont, new SolidBrush(Color.Black), cellText, strFormat);
        e.Graphics.DrawRectangle(Pens.Black, titleCell);

        column++;
    }

    private void printGradeColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Layout.GetColumnSettings().RT())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            string title1;
            RectangleF cellText = new RectangleF();

            if (SensorData.Readings[0, currentRow] > 0)
            {
                title1 = SensorData.Readings[0, currentRow].ToString("0.0");
            }
            else
                title1 = string.Empty;

            setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
            e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;

        }
    }

    private void printRoundColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Layout.GetColumnSettings().GP())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Readings[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();

                if (SensorData.Readings[1, currentRow] > 0)
                    title1 = SensorData.Readings[1, currentRow].ToString("0.0");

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

    private void printMaxColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Layout.GetColumnSettings().FT())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Readings[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();
                title1 = SensorData.Labels[0, currentRow];

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printMinColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Layout.GetColumnSettings().FA())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Readings[0, currentRow] > 0 && SensorData.Readings[1, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();
                title1 = SensorData.Labels[1, currentRow];

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printFDropColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Layout.GetColumnSettings().FDroP())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Readings[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();

                if (SensorData.Alarms[currentRow] == 0)
                    title1 = SlotMap.Slots[3][20];
                else if (SensorData.Alarms[currentRow] == 1)
                    title1 = SlotMap.Slots[3][19];
                else
                    title1 = SensorData.Alarms[currentRow].ToString();

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printWeightColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Layout.GetColumnSettings().Weight())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Readings[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();
                if (SensorData.Warnings[currentRow] == 0)
                {
                    title1 = SlotMap.Slots[3][22];
                }
                else if (SensorData.Warnings[currentRow] == 1)
                    title1 = SlotMap.Slots[3][23];
                else
                    title1 = SensorData.Warnings[currentRow].ToString();

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printThicknessColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Layout.GetColumnSettings().TabThk())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Readings[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();
                if (SensorData.Faults[currentRow] == 0)
                {
                    title1 = SlotMap.Slots[3][27];
                }
                else if (SensorData.Faults[currentRow] == 1)
                    title1 = SlotMap.Slots[3][28];
                else
                    title1 = SensorData.Faults[currentRow].ToString();

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printWithdrawForceColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Layout.GetColumnSettings().WithdrawForce())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Readings[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();
                if (SensorData.Errors[currentRow] == 0)
                {
                    title1 = SlotMap.Slots[3][20];
                }
                else if (SensorData.Errors[currentRow] == 1)
                    title1 = SlotMap.Slots[3][19];
                else
                    title1 = SensorData.Errors[currentRow].ToString();

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }

    private void printSnapToBreakColumn(ref int column, int top, PrintPageEventArgs e)
    {
        if (SensorData.Layout.GetColumnSettings().SnapToBreak())
        {
            Rectangle titleCell = new Rectangle();
            setColumns(ref titleCell, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38);
            if (SensorData.Readings[0, currentRow] > 0)
            {
                string title1;
                RectangleF cellText = new RectangleF();

                if (SensorData.Codes[currentRow] == 0)
                    title1 = SlotMap.Slots[3][21];
                else if (SensorData.Codes[currentRow] == 1)
                    title1 = SlotMap.Slots[3][29];
                else if (SensorData.Codes[currentRow] == 2)
                    title1 = SlotMap.Slots[3][30];
                else
                    title1 = SensorData.Codes[currentRow].ToString();

                setStringFormat(ref cellText, title1, rowFont, (int)arrColumnLeft[column], top, (int)arrColumnWidths[column], 38, e);
                e.Graphics.DrawString(title1, rowFont, new SolidBrush(Color.Black), cellText, strFormat);
            }
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), titleCell);

            e.Graphics.DrawRectangle(Pens.Black, titleCell);
            column++;
        }
    }
}
