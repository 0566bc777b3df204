/*
 * Lets the user build, fill and import an expense report through a spreadsheet grid on a screen.
 * When the screen opens with a report ID, the report is loaded, and once the hosted grid control
 * becomes available the report is written into a workbook and shown in the grid. The NewReport
 * command shows a blank template instead. Both layouts put the report name in row 0, the date in
 * row 1, headers in row 3, expense rows from row 4 in columns 1 to 3, and then a row whose column
 * 2 reads "Total". Import reads that same layout back from the grid, reuses or creates the
 * matching report, replaces its details and saves.
 */
namespace LightSwitchApplication
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Framework.Client;
    using Microsoft.LightSwitch.Presentation;
    using Microsoft.LightSwitch.Presentation.Extensions;
    using Microsoft.LightSwitch.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using C1.Silverlight.Excel;
    using C1.Silverlight.FlexGrid;
    using C1.Silverlight.FlexGridBook;


    public partial class Excel
    {
        /// <summary>
        /// With an ID passed in, this loads that report, refreshes the ReportDetails collection
        /// that LoadExpenseReport later walks, and names the screen after the report. Without an
        /// ID, ExpenseReport stays unset.
        /// </summary>
        partial void Excel_InitializeDataWorkspace(List<IDataService> saveChangesTo)
        {
            if (this.ExpenseReportID.HasValue)
            {
                this.ExpenseReport = this.DataWorkspace.ApplicationData.ExpenseReports_SingleOrDefault(this.ExpenseReportID);
                this.ReportDetails.Refresh();
                SetDisplayNameFromEntity(this.ExpenseReport);
            }
        }

        #region File Import

        /// <summary>
        /// Spreadsheet grid inside the hosted control. It is null until
        /// c1FlexGridProxy_ControlAvailable finds it by name, and the commands read it after that.
        /// </summary>
        C1FlexGridBook _flex;

        /// <summary>
        /// The grid can only be looked up once the custom control exists, so this subscribes to the
        /// proxy's control-available event.
        /// </summary>
        partial void Excel_Created()
        {
            c1FlexGridProxy = this.FindControl("SilverlightControl");
            c1FlexGridProxy.ControlAvailable += new EventHandler<ControlAvailableEventArgs>(c1FlexGridProxy_ControlAvailable);
        }

        /// <summary>
        /// Kept in a field so the handler can unsubscribe itself from the same proxy.
        /// </summary>
        private IContentItemProxy c1FlexGridProxy = null;

        /// <summary>
        /// Finds the element named "_flex" in the loaded user control, then unsubscribes so the
        /// lookup and the initial export run once. Without a report ID, the grid is left as the
        /// control created it.
        /// </summary>
        void c1FlexGridProxy_ControlAvailable(object sender, ControlAvailableEventArgs e)
        {
            UserControl uc = e.Control as UserControl;
            _flex = uc.FindName("_flex") as C1FlexGridBook;
            c1FlexGridProxy.ControlAvailable -= new EventHandler<ControlAvailableEventArgs>(c1FlexGridProxy_ControlAvailable);
            if (ExpenseReportID != null)
            {
                LoadExpenseReport();
            }
        }

        /// <summary>
        /// Builds a template workbook in memory with the placeholder name "My Report" and today's
        /// date, then loads it into the grid. Nothing is written to the data workspace; the user
        /// fills the grid and then runs Import.
        /// </summary>
        partial void NewReport_Execute()
        {
            C1XLBook book = new C1XLBook();
            XLSheet sheet = book.Sheets[0];

            sheet.Columns[0].Width = 3000;
            sheet.Columns[1].Width = 1000;
            sheet.Columns[2].Width = 2000;
            sheet.Columns[3].Width = 1000;

            sheet[0, 0].Value = string.Format("Report Name: {0}", "My Report");
            sheet[1, 0].Value = string.Format("Report Date: {0}", DateTime.Now.ToShortDateString());

            sheet[3, 1].Value = "Date";
            sheet[3, 2].Value = "Description";
            sheet[3, 3].Value = "Amount";

            // Row 12 holds the "Total" label that Import searches for, so rows 4 to 11 are the
            // template's expense rows.
            sheet[12, 2].Value = "Total";
            sheet[12, 3].Formula = "=SUM(D3:D12)";

            XLStyle formatStyle = new XLStyle(book);
            formatStyle.Format = "$ .00";

            // Rows 4 to 12 of the Amount column get the currency format, including the total cell.
            for (int r = 4; r < 13; r++)
            {
                XLCell cell = sheet[r, 3];
                cell.Style = formatStyle;
            }

            XLStyle headerStyle = new XLStyle(book);
            headerStyle.AlignHorz = XLAlignHorzEnum.Center;
            headerStyle.BackColor = Colors.LightGray;

            sheet[3, 1].Style = headerStyle;
            sheet[3, 2].Style = headerStyle;
            sheet[3, 3].Style = headerStyle;

            XLStyle sumstyle = new XLStyle(book);
            sumstyle.AlignHorz = XLAlignHorzEnum.Right;
            sumstyle.BackColor = Colors.LightGray;
            sumstyle.Font = new XLFont("Arial", 12, true, false);
            sheet[12, 2].Style = sumstyle;

            // Loading the grid is queued on the main dispatcher. The workbook reaches the grid by
            // being saved to a memory stream and loaded from it.
            Dispatchers.Main.BeginInvoke(() =>
            {
                using (var stream = new System.IO.MemoryStream())
                {
                    book.Save(stream);
                    _flex.Load(stream);
                }
            });

        }

        partial void Import_Execute()
        {
            int totalRow = 0;
            string rptname = "";
            DateTime rptDate = new DateTime();
            // Header cells are read as text, and the prefixes written by the export are stripped.
            // If the date text doesn't parse, rptDate stays at DateTime.MinValue, which the check
            // below rejects.
            string headerName = Convert.ToString(_flex[0, 0]);
            rptname = headerName.Replace("Report Name: ", "");

            string headerDate = Convert.ToString(_flex[1, 0]);
            headerDate = headerDate.Replace("Report Date: ", "");

            DateTime.TryParse(headerDate, out rptDate);

            // Finds the first row from row 4 whose column 2 reads exactly "Total". Rows from there
            // on are not imported.
            for (int i = 4; i < _flex.Rows.Count; i++)
            {
                if (Convert.ToString(_flex[i, 2]) == "Total")
                {
                    totalRow = i;
                    break;
                }
            }
            // A totalRow of 0 means no "Total" row was found. A name or date that fails to parse also
            // ends the import before anything is changed or saved.
            if (rptname == "" || rptDate < new DateTime(1900, 1, 1) || totalRow == 0)
            {
                Dispatchers.Main.BeginInvoke(() =>
                {
                MessageBox.Show("Cannot Import");
                });
                return;
            }

            // Matches an existing report by the current user's name, the report name and the date.
            // Execute runs the query first, so the three filters are applied in memory to the
            // returned reports.
            this.ExpenseReport = this.DataWorkspace.ApplicationData.ExpenseReports.GetQuery().Execute().Where(ExpenseReport => ExpenseReport.UserName == this.Application.User.Name)
                .Where(ExpenseReport => ExpenseReport.ReportName == rptname)
                .Where(ExpenseReport => ExpenseReport.ReportDate == rptDate).FirstOrDefault();

            // With no match, a new report is created. A match has all its details deleted, so
            // importing the same sheet again replaces the details instead of appending. ToList
            // snapshots the details so that deleting doesn't alter the sequence being enumerated.
            if (ExpenseReport == null)
            {
                this.ExpenseReport = new ExpenseReport();
                ExpenseReport.ReportDate = rptDate;
                ExpenseReport.ReportName = rptname;
            }
            else
            {
                var query = from ReportDetails
                                in ExpenseReport.ReportDetails
                            select ReportDetails;

                foreach (ReportDetail data in query.ToList())
                {
                    data.Delete();
                }
            }

            // A row becomes a detail only if it has a description, a date after 1 Jan 1900 and a
            // positive amount. Failed parses leave MinValue and 0, so a row with date text "abc"
            // and amount 25 is skipped.
            for (int i = 4; i < totalRow; i++)
            {
                DateTime expensedate = new DateTime();
                decimal expenseamount = 0.00M;
                string strExpDate = Convert.ToString(_flex[i, 1]);
                string strAmount = Convert.ToString(_flex[i, 3]);
                DateTime.TryParse(strExpDate, out expensedate);
                decimal.TryParse(strAmount, out expenseamount);

                string strdesc = Convert.ToString(_flex[i, 2]);
                if (strdesc != "" && expensedate > new DateTime(1900, 1, 1) && expenseamount > 0)
                {
                    var newdetail = ExpenseReport.ReportDetails.AddNew();
                    newdetail.ExpenseDate = expensedate;
                    newdetail.ExpenseDescription = strdesc;
                    newdetail.ExpenseRequestedAmount = expenseamount;
                }
            }

            // After saving, the report opens in the detail screen. If such a screen is active, it
            // is refreshed on its own dispatcher so it shows the saved details.
            this.Save();
            this.Application.ShowExpenseReportDetail(ExpenseReport.Id);
            var ExpenseReportDetailScreen = this.Application.ActiveScreens.Where(a => a.Screen is ExpenseReportDetail).FirstOrDefault();
            if (ExpenseReportDetailScreen != null)
            {
                ExpenseReportDetailScreen.Screen.Details.Dispatcher.BeginInvoke(() =>
                {
                    ((ExpenseReportDetail)ExpenseReportDetailScreen.Screen).Refresh();
                });
            }
        }
        #endregion File Import

        #region File Export

        /// <summary>
        /// Writes the loaded report and its details into a new workbook in the layout Import
        /// expects, then loads it into the grid.
        /// </summary>
        private void LoadExpenseReport()
        {
            C1XLBook book = new C1XLBook();
            XLSheet sheet = book.Sheets[0];

            sheet.Columns[0].Width = 3000;
            sheet.Columns[1].Width = 1000;
            sheet.Columns[2].Width = 2000;
            sheet.Columns[3].Width = 1000;

            sheet[0, 0].Value = string.Format("Report Name: {0}", this.ExpenseReport.ReportName);
            sheet[1, 0].Value = string.Format("Report Date: {0}", this.ExpenseReport.ReportDate.ToShortDateString());

            sheet[3, 1].Value = "Date";
            sheet[3, 2].Value = "Description";
            sheet[3, 3].Value = "Amount";
            // r is the next free row; each detail takes one row, starting at row 4.
            int r = 4;
            foreach (ReportDetail data in this.ReportDetails)
            {
                string strExpenseDate = data.ExpenseDate.ToShortDateString();
                string strExpenseDescription = data.ExpenseDescription;
                decimal dExpenseAmount = data.ExpenseRequestedAmount;
                sheet[r, 1].Value = strExpenseDate;
                sheet[r, 2].Value = strExpenseDescription;
                sheet[r, 3].Value = dExpenseAmount;
                r = r + 1;
            }
            // Leaves four blank rows for new entries and places the Total row after them. For
            // example, with two details r is 6 after the loop and 10 here. That leaves rows 6 to 9
            // blank and puts Total in row 10.
            r = r + 4;

            XLStyle formatStyle = new XLStyle(book);
            formatStyle.Format = "$ .00";

            // Currency format covers the detail rows and the blank rows, but not the total cell.
            for (int r1 = 4; r1 < r; r1++)
            {
                XLCell cell = sheet[r1, 3];
                cell.Style = formatStyle;
            }

            XLStyle headerStyle = new XLStyle(book);
            headerStyle.AlignHorz = XLAlignHorzEnum.Center;
            headerStyle.BackColor = Colors.LightGray;

            sheet[3, 1].Style = headerStyle;
            sheet[3, 2].Style = headerStyle;
            sheet[3, 3].Style = headerStyle;

            XLStyle sumstyle = new XLStyle(book);
            sumstyle.AlignHorz = XLAlignHorzEnum.Right;
            sumstyle.BackColor = Colors.LightGray;
            sumstyle.Font = new XLFont("Arial", 12, true, false);
            sheet[r, 2].Value = "Total";
            sheet[r, 2].Style = sumstyle;
            // A1 row numbers are one higher than the zero-based indexes. With r = 10 the formula
            // is =SUM(D5:D10), which spans zero-based rows 4 to 9: every detail row and the blank
            // rows.
            sheet[r, 3].Formula = String.Format("=SUM(D5:D{0})", r);

            // Same memory-stream hand-off to the grid on the main dispatcher as in NewReport.
            Dispatchers.Main.BeginInvoke(() =>
            {
                using (var stream = new System.IO.MemoryStream())
                {
                    book.Save(stream);
                    _flex.Load(stream);
                }
            });
        }

        #endregion
    }
}
