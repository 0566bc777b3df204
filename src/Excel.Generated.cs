/*
 * Screen class for the Excel screen. It takes an optional report Id, holds the report being worked
 * on, shows that report's detail lines, and offers the NewReport and Import commands. The
 * constructor registers the "SilverlightControl" content item with a factory that makes an
 * ExcelControl, stores the Id, then initializes the screen details. The static DetailsClass
 * entries tie the ReportDetails collection to the current ExpenseReport's loader, and tie the
 * workspace and Created hooks to the partial methods.
 */
namespace LightSwitchApplication
{
    using System.Collections.Generic;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Details.Framework.Client;
    using Microsoft.LightSwitch.Framework.Client;

    public sealed partial class Excel : ScreenObject<Excel, Excel.DetailsClass>
    {
        private Excel(System.Nullable<int> ExpenseReportID)
            : base("LightSwitchApplication:Excel", ("SilverlightControl", () => new ExcelControl()))
        {
            // The Id is assigned before Initialize, so anything Initialize triggers already sees
            // it.
            this.ExpenseReportID = ExpenseReportID;
            ScreenDetails<Excel, DetailsClass>.Initialize(this);
        }

        public static Excel CreateInstance(System.Nullable<int> ExpenseReportID)
        {
            return new Excel(ExpenseReportID);
        }

        private LightSwitchApplication.Application Application
        {
            get { return LightSwitchApplication.Application.Current; }
        }

        private DataWorkspace DataWorkspace
        {
            get { return (DataWorkspace)base.Details.DataWorkspace; }
        }

        /// <summary>
        /// Only the constructor sets the Id. ExpenseReport below is a plain settable property with
        /// no change hook, unlike the one on ExpenseReportDetail.
        /// </summary>
        public System.Nullable<int> ExpenseReportID { get; private set; }

        public ExpenseReport ExpenseReport { get; set; }

        public VisualCollection<ReportDetail> ReportDetails
        {
            get { return ScreenDetails<Excel, DetailsClass>.GetValue(this, DetailsClass.ReportDetailsEntry); }
        }

        public void NewReport()
        {
            Invoke(NewReport_Execute);
        }

        public void Import()
        {
            Invoke(Import_Execute);
        }

        partial void Excel_InitializeDataWorkspace(List<IDataService> saveChangesTo);

        partial void Excel_Created();

        partial void NewReport_Execute();

        partial void Import_Execute();

        public sealed class DetailsClass : ScreenDetails<Excel, DetailsClass>
        {
            private static readonly ScreenDetails<Excel, DetailsClass>.Entry __ExcelEntry;

            private ScreenCollectionProperty<Excel, DetailsClass, ReportDetail>.Data _ReportDetails;

            /// <summary>
            /// The loader lambda uses ?. on ExpenseReport, so while no report is set the
            /// collection's source is null rather than an exception.
            /// </summary>
            internal static readonly ScreenCollectionProperty<Excel, DetailsClass, ReportDetail>.Entry ReportDetailsEntry = new ScreenCollectionProperty<Excel, DetailsClass, ReportDetail>.Entry(
                "ReportDetails", (c, d, sf) => c(d, ref d._ReportDetails, sf), null, (d, args) => d.Screen.ExpenseReport?.Details.Properties.ReportDetails.Loader, null, null, null);

            static DetailsClass()
            {
                // Only the workspace-initialization and Created slots get hooks here; the other
                // slots are passed null.
                __ExcelEntry = new ScreenDetails<Excel, DetailsClass>.Entry((s, saveChangesTo) => s.Excel_InitializeDataWorkspace(saveChangesTo), null, null, null, s => s.Excel_Created(), null, null);
            }
        }
    }
}
