/*
 * Screen class for one expense report, opened with that report's Id. It holds the report, shows
 * its detail lines in an ExpenseReportDetailControl, and offers commands to add or delete a line,
 * delete the report and export it to Excel. Setting ExpenseReport calls the ExpenseReport_Changed
 * hook, and the ReportDetails collection follows whichever report is set through that report's
 * loader. The static DetailsClass entry wires the workspace, Saved and Created hooks to their
 * partial methods.
 */
namespace LightSwitchApplication
{
    using System.Collections.Generic;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Details.Framework.Client;
    using Microsoft.LightSwitch.Framework.Client;

    public sealed partial class ExpenseReportDetail : ScreenObject<ExpenseReportDetail, ExpenseReportDetail.DetailsClass>
    {
        /// <summary>
        /// Backing field, so that the ExpenseReport setter can call the change hook after storing
        /// the value.
        /// </summary>
        private ExpenseReport _ExpenseReport;

        /// <summary>
        /// The Id is a plain int, not nullable as on the Excel screen, so this screen is always
        /// opened with a report Id.
        /// </summary>
        private ExpenseReportDetail(int ExpenseReportId)
            : base("LightSwitchApplication:ExpenseReportDetail", ("SilverlightControl", () => new ExpenseReportDetailControl()))
        {
            this.ExpenseReportId = ExpenseReportId;
            ScreenDetails<ExpenseReportDetail, DetailsClass>.Initialize(this);
        }

        public static ExpenseReportDetail CreateInstance(int ExpenseReportId)
        {
            return new ExpenseReportDetail(ExpenseReportId);
        }

        private LightSwitchApplication.Application Application
        {
            get { return LightSwitchApplication.Application.Current; }
        }

        private DataWorkspace DataWorkspace
        {
            get { return (DataWorkspace)base.Details.DataWorkspace; }
        }

        public int ExpenseReportId { get; private set; }

        public ExpenseReport ExpenseReport
        {
            get
            {
                return _ExpenseReport;
            }
            set
            {
                // The field is written before ExpenseReport_Changed runs, so the hook reads the
                // new report. Nothing compares old and new values, so setting the same report
                // again calls the hook again.
                _ExpenseReport = value;
                ExpenseReport_Changed();
            }
        }

        public VisualCollection<ReportDetail> ReportDetails
        {
            get { return ScreenDetails<ExpenseReportDetail, DetailsClass>.GetValue(this, DetailsClass.ReportDetailsEntry); }
        }

        public void DeleteDetail()
        {
            Invoke(DeleteDetail_Execute);
        }

        public void DeleteReport()
        {
            Invoke(DeleteReport_Execute);
        }

        public void NewDetail()
        {
            Invoke(NewDetail_Execute);
        }

        public void ExportToExcel()
        {
            Invoke(ExportToExcel_Execute);
        }

        partial void ExpenseReportDetail_InitializeDataWorkspace(List<IDataService> saveChangesTo);

        partial void ExpenseReportDetail_Created();

        partial void ExpenseReportDetail_Saved();

        partial void ExpenseReport_Changed();

        partial void DeleteDetail_Execute();

        partial void DeleteReport_Execute();

        partial void NewDetail_Execute();

        partial void ExportToExcel_Execute();

        public sealed class DetailsClass : ScreenDetails<ExpenseReportDetail, DetailsClass>
        {
            private static readonly ScreenDetails<ExpenseReportDetail, DetailsClass>.Entry __ExpenseReportDetailEntry;

            private ScreenCollectionProperty<ExpenseReportDetail, DetailsClass, ReportDetail>.Data _ReportDetails;

            internal static readonly ScreenCollectionProperty<ExpenseReportDetail, DetailsClass, ReportDetail>.Entry ReportDetailsEntry = new ScreenCollectionProperty<ExpenseReportDetail, DetailsClass, ReportDetail>.Entry(
                "ReportDetails", (c, d, sf) => c(d, ref d._ReportDetails, sf), null, (d, args) => d.Screen.ExpenseReport?.Details.Properties.ReportDetails.Loader, null, null, null);

            static DetailsClass()
            {
                // Unlike the Excel screen's entry, the third slot carries the Saved hook, so
                // ExpenseReportDetail_Saved is wired in besides the workspace and Created hooks.
                __ExpenseReportDetailEntry = new ScreenDetails<ExpenseReportDetail, DetailsClass>.Entry((s, saveChangesTo) => s.ExpenseReportDetail_InitializeDataWorkspace(saveChangesTo), null, s => s.ExpenseReportDetail_Saved(), null, s => s.ExpenseReportDetail_Created(), null, null);
            }
        }
    }
}
