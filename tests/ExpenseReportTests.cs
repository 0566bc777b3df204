/*
 * Xunit tests drive the expense report application through its screens and navigation commands,
 * then check what the screens show and what a later load finds saved. The constructor builds a new
 * Application and starts it on SimpleExpenseReport. It fixes the culture to en-US so dates read as
 * month/day/year, captures console output and gives empty input. Helpers save reports through
 * ExpenseReportDetail, read saved amounts back and fill the Excel screen's grid from row 4 down. A
 * prompt gets its answer from the line that Answer puts on Console.In.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using C1.Silverlight.FlexGrid;
using LightSwitchApplication;
using Microsoft.LightSwitch.Framework.Client;
using Xunit;

// The tests share Application.Current and the console, so they run one at a time, in one class.
public class ExpenseReportTests
{
    /// <summary>
    /// Collects everything written to the console, such as prompt text, for assertions like the one
    /// on "Cannot Import".
    /// </summary>
    private readonly StringWriter console = new StringWriter();
    private readonly Application application;

    public ExpenseReportTests()
    {
        // Fixed so that the dates the sheet writes and parses, such as 12/1/2026, read the same on
        // any machine.
        CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
        Console.SetOut(console);
        // Empty input by default; a test that expects a prompt calls Answer first.
        Console.SetIn(new StringReader(""));
        application = new Application(null);
        application.Details.Start("SimpleExpenseReport");
    }

    private T Active<T>()
    {
        // Showing a screen moves it to the front of the active screens (see J1), so this is the
        // most recently shown screen of type T; First throws if there is none.
        return application.ActiveScreens.Select(a => a.Screen).OfType<T>().First();
    }

    private static C1FlexGrid Sheet(Excel excel)
    {
        // The grid named _flex inside the user control that the host made for the content item
        // SilverlightControl.
        return (C1FlexGrid)((UserControl)excel.FindControl("SilverlightControl").Control).FindName("_flex");
    }

    private static void Answer(string line)
    {
        // Replaces Console.In with one line, so the next prompt reads that answer.
        Console.SetIn(new StringReader(line + Environment.NewLine));
    }

    // Saves a report made on ExpenseReportDetail, one line an amount, and closes the screen.
    private int SaveReport(string name, params decimal[] amounts)
    {
        // -1 opens the detail screen on a new, unsaved report (see J3).
        application.ShowExpenseReportDetail(-1);
        ExpenseReportDetail detail = Active<ExpenseReportDetail>();
        detail.ExpenseReport.ReportName = name;
        detail.ExpenseReport.ReportDate = new DateTime(2026, 12, 1);
        foreach (decimal amount in amounts)
        {
            // NewDetail appends the line, so Last is the one just added.
            detail.NewDetail();
            ReportDetail line = detail.ReportDetails.Last();
            line.ExpenseDate = new DateTime(2026, 11, 30);
            line.ExpenseDescription = name + " " + amount;
            line.ExpenseRequestedAmount = amount;
        }
        detail.Save();
        // The Id read after Close is the one Save gave; the first report saved in a test gets 1
        // (see J4).
        detail.Close(false);
        return detail.ExpenseReport.Id;
    }

    private decimal[] SavedAmounts(int id)
    {
        application.ShowExpenseReportDetail(id);
        ExpenseReportDetail detail = Active<ExpenseReportDetail>();
        // Refresh reloads from the saved data, so the amounts are what Save stored, not edits left
        // on a screen that was already open.
        detail.Refresh();
        return detail.ReportDetails.Select(line => line.ExpenseRequestedAmount).ToArray();
    }

    // The Excel screen from the navigation, with the template and the rows typed in.
    private Excel TypedSheet(params object[][] rows)
    {
        application.Details.Commands.ShowExcel.Execute();
        Excel excel = Active<Excel>();
        // NewReport writes the template: name and date in column 0, headings in row 3 and the
        // Total row at row 12 (see J10).
        excel.NewReport();
        for (int r = 0; r < rows.Length; r++)
        {
            for (int c = 0; c < 3; c++)
            {
                // Data rows start at row 4, under the headings, and columns 1 to 3 hold date,
                // description and amount.
                Sheet(excel)[4 + r, 1 + c] = rows[r][c];
            }
        }
        return excel;
    }

    private static object[] Row(string date, string description, object amount)
    {
        return new object[] { date, description, amount };
    }

    [Fact]
    public void J1_StartShowsTheStartScreenAndNavigationOpensEachScreenOnce()
    {
        Assert.Same(application, Application.Current);
        Assert.IsType<SimpleExpenseReport>(application.ActiveScreens.Single().Screen);
        // Showing a screen puts it first, and showing an open one only moves it, so the order is
        // the reverse of the showings, with no duplicates.
        application.Details.Commands.ShowExpenseReportDashboard.Execute();
        application.Details.Commands.ShowExcel.Execute();
        application.Details.Commands.ShowSimpleExpenseReport.Execute();
        Assert.Equal(new[] { "SimpleExpenseReport", "Excel", "ExpenseReportDashboard" }, application.ActiveScreens.Select(a => a.Screen.GetType().Name));
    }

    [Fact]
    public void J2_ReportDetailsFollowTheSelectedReport()
    {
        SaveReport("Rome", 1, 2);
        SaveReport("Oslo", 3, 4);
        SimpleExpenseReport screen = Active<SimpleExpenseReport>();
        screen.Refresh();
        // Only reports are listed here, Rome first, and after loading the first report is
        // selected, so the lines shown are Rome's 1 and 2.
        Assert.Equal(new[] { "Rome", "Oslo" }, screen.ExpenseReports.Select(r => r.ReportName));
        Assert.Equal(new[] { 1m, 2m }, screen.ReportDetails.Select(d => d.ExpenseRequestedAmount));
        // Selecting Oslo changes the query behind ReportDetails, which then loads again on the
        // next read and gives 3 and 4.
        screen.ExpenseReports.SelectedItem = screen.ExpenseReports.Last();
        Assert.Equal(new[] { 3m, 4m }, screen.ReportDetails.Select(d => d.ExpenseRequestedAmount));
    }

    [Fact]
    public void J3_NewReportOpensDetailOnAnUnsavedReport()
    {
        Active<SimpleExpenseReport>().NewReport();
        ExpenseReportDetail detail = Active<ExpenseReportDetail>();
        // -1 is the screen's parameter for a new report, while the report itself has Id 0 until it
        // is saved.
        Assert.Equal(-1, detail.ExpenseReportId);
        Assert.Equal(0, detail.ExpenseReport.Id);
        Assert.Empty(detail.ReportDetails);
    }

    [Fact]
    public void J4_DashboardListsSavedReportsAsOfItsLastLoad()
    {
        SaveReport("Rome", 1);
        application.ShowExpenseReportDashboard();
        ExpenseReportDashboard dashboard = Active<ExpenseReportDashboard>();
        Assert.Equal(new[] { "Rome" }, dashboard.ExpenseReports.Select(r => r.ReportName));
        SaveReport("Oslo", 2);
        // Oslo is saved through another screen, so the dashboard still holds only Rome until its
        // collection is refreshed.
        Assert.Single(dashboard.ExpenseReports);
        dashboard.ExpenseReports.Refresh();
        // Ids count up from 1 in the order of saving.
        Assert.Equal(new[] { 1, 2 }, dashboard.ExpenseReports.Select(r => r.Id));
    }

    [Fact]
    public void J5_OpenEditAndSaveAReport()
    {
        int id = SaveReport("Rome", 5, 6);
        application.ShowExpenseReportDetail(id);
        ExpenseReportDetail detail = Active<ExpenseReportDetail>();
        Assert.Equal("Rome", detail.DisplayName);
        Assert.Equal(new[] { 5m, 6m }, detail.ReportDetails.Select(d => d.ExpenseRequestedAmount));
        detail.ExpenseReport.ReportName = "Rome trip";
        detail.Save();
        // DisplayName follows the report's name after Save.
        Assert.Equal("Rome trip", detail.DisplayName);
        detail.Close(false);
        application.ShowExpenseReportDetail(id);
        Assert.Equal("Rome trip", Active<ExpenseReportDetail>().ExpenseReport.ReportName);
    }

    [Fact]
    public void J6_NewDetailAddsALineThatSaveStores()
    {
        int id = SaveReport("Rome", 5);
        application.ShowExpenseReportDetail(id);
        ExpenseReportDetail detail = Active<ExpenseReportDetail>();
        detail.NewDetail();
        // The new line shows at once, before any save.
        Assert.Equal(2, detail.ReportDetails.Count());
        detail.ReportDetails.Last().ExpenseRequestedAmount = 7;
        detail.Save();
        detail.Close(false);
        Assert.Equal(new[] { 5m, 7m }, SavedAmounts(id));
    }

    [Fact]
    public void J7_DeleteDetailAsksThenDeletesTheSelectedLineAndSaves()
    {
        int id = SaveReport("Rome", 5, 6);
        application.ShowExpenseReportDetail(id);
        ExpenseReportDetail detail = Active<ExpenseReportDetail>();
        // The prompt is answered OK, and the first line, selected when the collection loaded, is
        // the one deleted.
        Answer("OK");
        detail.DeleteDetail();
        Assert.Contains("Delete Record: Are you Sure?", console.ToString());
        Assert.Equal(new[] { 6m }, detail.ReportDetails.Select(d => d.ExpenseRequestedAmount));
        detail.Close(false);
        // The fresh load shows only 6, so the deletion was also saved.
        Assert.Equal(new[] { 6m }, SavedAmounts(id));
    }

    [Fact]
    public void J8_DeleteReportDeletesItRefreshesTheDashboardAndCloses()
    {
        int id = SaveReport("Rome", 5);
        SaveReport("Oslo", 6);
        application.ShowExpenseReportDashboard();
        ExpenseReportDashboard dashboard = Active<ExpenseReportDashboard>();
        Assert.Equal(2, dashboard.ExpenseReports.Count());
        application.ShowExpenseReportDetail(id);
        ExpenseReportDetail detail = Active<ExpenseReportDetail>();
        Answer("OK");
        detail.DeleteReport();
        // The open dashboard drops Rome without a manual refresh, and the detail screen has
        // closed.
        Assert.Equal(new[] { "Oslo" }, dashboard.ExpenseReports.Select(r => r.ReportName));
        Assert.DoesNotContain(detail, application.ActiveScreens.Select(a => a.Screen));
    }

    [Fact]
    public void J9_ExportToExcelShowsTheReportWithItsTotalFourRowsBelow()
    {
        int id = SaveReport("Rome", 5.5m, 6);
        application.ShowExpenseReportDetail(id);
        Active<ExpenseReportDetail>().ExportToExcel();
        C1FlexGrid sheet = Sheet(Active<Excel>());
        // The report name and date head the sheet in column 0, with the date in the en-US short
        // form set in the constructor.
        Assert.Equal("Report Name: Rome", sheet[0, 0]);
        Assert.Equal("Report Date: 12/1/2026", sheet[1, 0]);
        Assert.Equal(new object[] { "Date", "Description", "Amount" }, new[] { sheet[3, 1], sheet[3, 2], sheet[3, 3] });
        // Dates come out as text and amounts as doubles, so 5.5m reads back as 5.5.
        Assert.Equal(new object[] { "11/30/2026", "Rome 5.5", 5.5 }, new[] { sheet[4, 1], sheet[4, 2], sheet[4, 3] });
        Assert.Equal(6.0, sheet[5, 3]);
        // With lines at rows 4 and 5, four empty rows (6 to 9) follow and Total sits at row 10,
        // the last of 11 rows.
        Assert.Equal("Total", sheet[10, 2]);
        Assert.Equal(11.5, sheet[10, 3]);
        Assert.Equal(11, sheet.Rows.Count);
    }

    [Fact]
    public void J10_NewReportMakesTheTemplate()
    {
        C1FlexGrid sheet = Sheet(TypedSheet());
        Assert.Equal("Report Name: My Report", sheet[0, 0]);
        Assert.Equal("Report Date: " + DateTime.Now.ToShortDateString(), sheet[1, 0]);
        Assert.Equal(new object[] { "Date", "Description", "Amount" }, new[] { sheet[3, 1], sheet[3, 2], sheet[3, 3] });
        // With no lines, the template's Total sits at row 12 and sums to 0.
        Assert.Equal("Total", sheet[12, 2]);
        Assert.Equal(0.0, sheet[12, 3]);
    }

    [Fact]
    public void J11_ImportSavesTheSheetAsAReportOfTheUserAndOpensIt()
    {
        Excel excel = TypedSheet(Row("12/2/2026", "Taxi", 42.5), Row("12/3/2026", "Hotel", 120));
        excel.Import();
        ExpenseReport report = Active<ExpenseReportDetail>().ExpenseReport;
        // The sheet's template name and today's date are saved, with the current environment's
        // user name; the first report gets Id 1.
        Assert.Equal(new object[] { 1, "My Report", DateTime.Today, Environment.UserName }, new object[] { report.Id, report.ReportName, report.ReportDate, report.UserName });
        Assert.Equal(new[] { 42.5m, 120m }, SavedAmounts(report.Id));
    }

    [Fact]
    public void J12_TabMovesAcrossTheLineGrid()
    {
        application.ShowExpenseReportDetail(-1);
        UserControl control = (UserControl)Active<ExpenseReportDetail>().FindControl("SilverlightControl").Control;
        // Tab moves across the cells of the line grid c1FlexGrid1.
        Assert.Equal(KeyAction.MoveAcross, ((C1FlexGrid)control.FindName("c1FlexGrid1")).KeyActionTab);
    }

    [Fact]
    public void ImportKeepsOnlyRowsWithADescriptionADateAfter1900AndAnAmount()
    {
        // Rejected in turn are an empty description, the date 1/1/1900, a zero amount and a date
        // that doesn't parse; the amount given as the text 4.25 still counts.
        TypedSheet(Row("12/2/2026", "", 1), Row("1/1/1900", "Old", 2), Row("12/2/2026", "Free", 0), Row("nonsense", "Bad", 3), Row("12/2/2026", "Taxi", "4.25")).Import();
        Assert.Equal(new[] { "Taxi" }, Active<ExpenseReportDetail>().ReportDetails.Select(d => d.ExpenseDescription));
    }

    [Fact]
    public void ImportOfTheSameNameAndDateReplacesTheLinesAndAnotherNameMakesANewReport()
    {
        // Both sheets keep the template's name and date, so the second import updates report 1 and
        // its lines become just Hotel.
        TypedSheet(Row("12/2/2026", "Taxi", 1), Row("12/2/2026", "Bus", 2)).Import();
        Excel again = TypedSheet(Row("12/2/2026", "Hotel", 3));
        again.Import();
        Assert.Equal(1, Active<ExpenseReportDetail>().ExpenseReport.Id);
        Assert.Equal(new[] { 3m }, SavedAmounts(1));
        // Renaming the sheet to Oslo makes report 2 and leaves report 1's lines unchanged.
        Sheet(again)[0, 0] = "Report Name: Oslo";
        again.Import();
        Assert.Equal(2, Active<ExpenseReportDetail>().ExpenseReport.Id);
        Assert.Equal(new[] { 3m }, SavedAmounts(1));
    }

    /// <summary>
    /// Each case breaks one required cell: an empty name after the label, a date that doesn't
    /// parse, or a label other than Total in the total cell at row 12, column 2.
    /// </summary>
    [Theory]
    [InlineData(0, 0, "Report Name: ")]
    [InlineData(1, 0, "Report Date: someday")]
    [InlineData(12, 2, "Sum")]
    public void ImportOfASheetWithoutNameDateOrTotalSavesNothing(int row, int col, string text)
    {
        Excel excel = TypedSheet(Row("12/2/2026", "Taxi", 1));
        Sheet(excel)[row, col] = text;
        excel.Import();
        Assert.Contains("Cannot Import", console.ToString());
        // No detail screen opens, and even after a reload no report exists.
        Assert.DoesNotContain(application.ActiveScreens, a => a.Screen is ExpenseReportDetail);
        Active<SimpleExpenseReport>().Refresh();
        Assert.Empty(Active<SimpleExpenseReport>().ExpenseReports);
    }

    [Fact]
    public void ImportShowsTheImportedLinesOnTheOpenDetailScreen()
    {
        TypedSheet(Row("12/2/2026", "Taxi", 1)).Import();
        ExpenseReportDetail detail = Active<ExpenseReportDetail>();
        Assert.Single(detail.ReportDetails);
        TypedSheet(Row("12/2/2026", "Hotel", 3), Row("12/2/2026", "Bus", 2)).Import();
        // A second import of the same name and date reuses the open detail screen, and its lines
        // show the new import without a refresh.
        Assert.Same(detail, Active<ExpenseReportDetail>());
        Assert.Equal(new[] { "Hotel", "Bus" }, detail.ReportDetails.Select(d => d.ExpenseDescription));
    }

    [Fact]
    public void CancelOrNoSelectedLineChangesNothing()
    {
        int id = SaveReport("Rome", 5);
        application.ShowExpenseReportDashboard();
        application.ShowExpenseReportDetail(id);
        ExpenseReportDetail detail = Active<ExpenseReportDetail>();
        // Cancel stops the line deletion and an empty answer stops the report deletion, so the
        // screen stays open, the dashboard keeps the report and the saved lines are unchanged.
        Answer("Cancel");
        detail.DeleteDetail();
        Answer("");
        detail.DeleteReport();
        Assert.Same(detail, Active<ExpenseReportDetail>());
        Assert.Single(Active<ExpenseReportDashboard>().ExpenseReports);
        Assert.Equal(new[] { 5m }, SavedAmounts(id));
        // With no selected line, DeleteDetail asks nothing, so the cleared console stays empty.
        detail.ReportDetails.SelectedItem = null;
        console.GetStringBuilder().Clear();
        detail.DeleteDetail();
        Assert.Equal("", console.ToString());
    }
}
