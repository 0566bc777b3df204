/*
 * Defines the data model: a workspace with one data service whose ExpenseReports set holds
 * reports, and each report has ReportDetail lines that point back to it through their
 * ExpenseReport property. Screens find a report by Id through ExpenseReports_SingleOrDefault. They
 * read a report's lines through the loader exposed as Details.Properties.ReportDetails.
 */
namespace LightSwitchApplication
{
    using System;
    using System.Linq;
    using Microsoft.LightSwitch.Details;
    using Microsoft.LightSwitch.Framework;

    public sealed class DataWorkspace
    {
        public ApplicationData ApplicationData { get; } = new ApplicationData();
    }

    public sealed class ApplicationData : DataService
    {
        public ApplicationData()
        {
            ExpenseReports = new EntitySet<ExpenseReport>(this);
        }

        public EntitySet<ExpenseReport> ExpenseReports { get; }

        /// <summary>
        /// Runs the query over every report and keeps the one whose Id equals the argument. A null
        /// Id matches none and gives null, and two matches would make SingleOrDefault throw.
        /// </summary>
        public ExpenseReport ExpenseReports_SingleOrDefault(int? Id)
        {
            return ExpenseReports.GetQuery().Execute().SingleOrDefault(e => e.Id == Id);
        }
    }

    public sealed class ExpenseReport : EntityObject
    {
        public ExpenseReport()
        {
            // A new report belongs to the current user.
            UserName = Application.Current.User.Name;
            ReportDetails = new EntityCollection<ReportDetail>(this);
            // One collection serves both as the ReportDetails property and as the loadable
            // property whose Loader the screens' ReportDetails entries read.
            Details = new DetailsClass { Properties = new PropertySet { ReportDetails = ReportDetails } };
        }

        public string ReportName { get; set; }

        public DateTime ReportDate { get; set; }

        public string UserName { get; set; }

        public EntityCollection<ReportDetail> ReportDetails { get; }

        public DetailsClass Details { get; }

        // The report's summary.
        public override string ToString()
        {
            return ReportName;
        }

        public sealed class DetailsClass
        {
            public PropertySet Properties { get; internal set; }
        }

        public sealed class PropertySet
        {
            public ILoadableProperty ReportDetails { get; internal set; }
        }
    }

    public sealed class ReportDetail : EntityObject
    {
        public DateTime ExpenseDate { get; set; }

        public string ExpenseDescription { get; set; }

        public decimal ExpenseRequestedAmount { get; set; }

        public ExpenseReport ExpenseReport { get; set; }
    }
}
