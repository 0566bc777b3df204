// The host's part: starts the application on its start screen, then goes through what a person does, printing what
// each screen shows. With a path to an .xlsx, that workbook is loaded into the Excel screen's grid as it is.
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using C1.Silverlight.FlexGrid;
using C1.Silverlight.FlexGridBook;
using LightSwitchApplication;

Application application = new Application(null);
// The start screen is opened by name, so the next line can find it among the open screens with
// Active.
application.Details.Start("SimpleExpenseReport");
// Active is called twice here, and each call searches the open screens again.
Console.WriteLine("Started on {0}: {1} reports.", Active<SimpleExpenseReport>().DisplayName, Active<SimpleExpenseReport>().ExpenseReports.Count());

application.Details.Commands.ShowExcel.Execute();
Excel excel = Active<Excel>();
// The grid is reached through the "SilverlightControl" content item. Its control must be a
// UserControl holding a grid book named "_flex", as ExcelControl builds it, or a cast fails.
C1FlexGridBook sheet = (C1FlexGridBook)((UserControl)excel.FindControl("SilverlightControl").Control).FindName("_flex");
if (args.Length > 0)
{
    using (FileStream file = File.OpenRead(args[0]))
    {
        // On this path NewReport is not run: the file's first sheet replaces the grid's contents
        // and is imported in whatever layout it has.
        sheet.Load(file);
    }
}
else
{
    excel.NewReport();
    // Grid indexes are zero-based, so rows 4 and 5 get a short-date text, a description and an
    // amount in columns 1 to 3. The amounts are a double, 42.5, and an int, 120.
    sheet[4, 1] = DateTime.Today.AddDays(-2).ToShortDateString();
    sheet[4, 2] = "Taxi to the airport";
    sheet[4, 3] = 42.5;
    sheet[5, 1] = DateTime.Today.AddDays(-1).ToShortDateString();
    sheet[5, 2] = "Hotel";
    sheet[5, 3] = 120;
}
PrintSheet("Excel sheet to import", excel);
excel.Import();

// Active throws here unless an ExpenseReportDetail screen is open after the import.
ExpenseReportDetail detail = Active<ExpenseReportDetail>();
PrintReport(detail);
detail.NewDetail();
// The line to fill is taken as the last of ReportDetails, so this relies on NewDetail adding its
// line at the end.
ReportDetail line = detail.ReportDetails.Last();
line.ExpenseDate = DateTime.Today;
line.ExpenseDescription = "Dinner";
line.ExpenseRequestedAmount = 30.25m;
detail.Save();
PrintReport(detail);

detail.ExportToExcel();
// Active returns the first Excel screen in ActiveScreens, which lists the open screens with the
// one shown last first.
PrintSheet("Excel sheet of the report", Active<Excel>());

application.Details.Commands.ShowExpenseReportDashboard.Execute();
ExpenseReportDashboard dashboard = Active<ExpenseReportDashboard>();
Console.WriteLine("Dashboard: {0}", string.Join(", ", dashboard.ExpenseReports.Select(r => r.Id + " " + r.ReportName)));

detail.DeleteReport();
// The same dashboard object is printed again after the delete, so the two lines show its
// collection before and after.
Console.WriteLine("Dashboard: {0}", string.Join(", ", dashboard.ExpenseReports.Select(r => r.Id + " " + r.ReportName)));
// Lists the screens still open, by class name.
Console.WriteLine("Open screens: {0}", string.Join(", ", application.ActiveScreens.Select(a => a.Screen.GetType().Name)));

// Gives the first open screen of type T in ActiveScreens order; with none, First throws
// InvalidOperationException.
T Active<T>()
{
    return application.ActiveScreens.Select(a => a.Screen).OfType<T>().First();
}

void PrintSheet(string title, Excel screen)
{
    // Reaches the grid by the same path as the sheet above, but typed as the C1FlexGrid base
    // class.
    C1FlexGrid grid = (C1FlexGrid)((UserControl)screen.FindControl("SilverlightControl").Control).FindName("_flex");
    Console.WriteLine("== {0}: {1}", screen.DisplayName, title);
    for (int r = 0; r < grid.Rows.Count; r++)
    {
        // Prints Rows.Count rows but only columns 0 to 3. An empty cell reads as null, which
        // Convert.ToString turns into an empty string.
        Console.WriteLine(string.Join(" | ", Enumerable.Range(0, 4).Select(c => Convert.ToString(grid[r, c]))));
    }
}

void PrintReport(ExpenseReportDetail screen)
{
    // Prints a header with the report's date, user and Id, then one line per detail. If
    // ExpenseReport is null this throws NullReferenceException.
    Console.WriteLine("== {0} ({1}, {2}, report {3})", screen.DisplayName, screen.ExpenseReport.ReportDate.ToShortDateString(), screen.ExpenseReport.UserName, screen.ExpenseReport.Id);
    foreach (ReportDetail detailLine in screen.ReportDetails)
    {
        Console.WriteLine("{0} | {1} | {2}", detailLine.ExpenseDate.ToShortDateString(), detailLine.ExpenseDescription, detailLine.ExpenseRequestedAmount);
    }
}
