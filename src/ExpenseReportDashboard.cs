/*
 * Dashboard screen that lists every expense report. It takes no arguments, and the static
 * ExpenseReportsEntry binds its ExpenseReports collection to the ExpenseReports set of the
 * screen's own data workspace.
 */
namespace LightSwitchApplication
{
    using Microsoft.LightSwitch.Details.Framework.Client;
    using Microsoft.LightSwitch.Framework.Client;

    public sealed class ExpenseReportDashboard : ScreenObject<ExpenseReportDashboard, ExpenseReportDashboard.DetailsClass>
    {
        private ExpenseReportDashboard()
            : base("LightSwitchApplication:ExpenseReportDashboard")
        {
            ScreenDetails<ExpenseReportDashboard, DetailsClass>.Initialize(this);
        }

        public static ExpenseReportDashboard CreateInstance()
        {
            return new ExpenseReportDashboard();
        }

        private DataWorkspace DataWorkspace
        {
            get { return (DataWorkspace)base.Details.DataWorkspace; }
        }

        public VisualCollection<ExpenseReport> ExpenseReports
        {
            get { return ScreenDetails<ExpenseReportDashboard, DetailsClass>.GetValue(this, DetailsClass.ExpenseReportsEntry); }
        }

        public sealed class DetailsClass : ScreenDetails<ExpenseReportDashboard, DetailsClass>
        {
            private ScreenCollectionProperty<ExpenseReportDashboard, DetailsClass, ExpenseReport>.Data _ExpenseReports;

            /// <summary>
            /// Unlike the detail screens, the source is the whole set of the workspace rather than
            /// one report's lines, so it does not depend on a report being set first.
            /// </summary>
            internal static readonly ScreenCollectionProperty<ExpenseReportDashboard, DetailsClass, ExpenseReport>.Entry ExpenseReportsEntry = new ScreenCollectionProperty<ExpenseReportDashboard, DetailsClass, ExpenseReport>.Entry(
                "ExpenseReports", (c, d, sf) => c(d, ref d._ExpenseReports, sf), null, (d, args) => d.Screen.DataWorkspace.ApplicationData.ExpenseReports, null, null, null);
        }
    }
}
