namespace LightSwitchApplication
{
    using System.Windows.Controls;
    using C1.Silverlight.FlexGrid;
    using C1.Silverlight.FlexGridBook;

    // The custom control of the Excel screen's "SilverlightControl" content item.
    public class ExcelControl : UserControl
    {
        public ExcelControl()
        {
            Content = new C1FlexGridBook { Name = "_flex" };
        }
    }

    // The custom control of the ExpenseReportDetail screen's "SilverlightControl" content item.
    public class ExpenseReportDetailControl : UserControl
    {
        public ExpenseReportDetailControl()
        {
            Content = new C1FlexGrid { Name = "c1FlexGrid1" };
        }
    }
}
