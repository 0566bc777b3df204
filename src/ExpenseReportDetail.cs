/*
 * Runs the detail screen for one expense report: it loads the report by id or starts a new one
 * when the id is -1, and keeps the screen's display name in step with the report after loads,
 * changes and saves. When the hosted Silverlight control appears, it finds the C1FlexGrid inside
 * and sets how Tab moves. The delete commands ask OK/Cancel, then delete and save at once.
 * Deleting the whole report also refreshes an open dashboard's list and closes this screen.
 */
namespace LightSwitchApplication
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Framework.Client;
    using Microsoft.LightSwitch.Presentation;
    using Microsoft.LightSwitch.Presentation.Extensions;
    
    public partial class ExpenseReportDetail
    {
        #region Private Fields
        /// <summary>
        /// Kept in a field so the ControlAvailable handler can unhook itself from the same proxy.
        /// </summary>
        private IContentItemProxy c1FlexGridProxy = null;
        private C1.Silverlight.FlexGrid.C1FlexGrid c1FG = null;
        #endregion

        partial void ExpenseReportDetail_InitializeDataWorkspace(System.Collections.Generic.List<Microsoft.LightSwitch.IDataService> saveChangesTo)
        {
            // An id of -1 marks a new report. Any other id is looked up and can yield null when no
            // report matches.
            if (this.ExpenseReportId == -1)
            {
                this.ExpenseReport = new ExpenseReport();
            }
            else
            {
                this.ExpenseReport = this.DataWorkspace.ApplicationData.ExpenseReports_SingleOrDefault(this.ExpenseReportId);
                SetDisplayNameFromEntity(ExpenseReport);
            }
        }

        partial void ExpenseReport_Changed()
        {
            // Set display name on screen from the report
            SetDisplayNameFromEntity(ExpenseReport);
        }       
        
        partial void ExpenseReportDetail_Saved()
        {
            // Set display name on screen from the report
            SetDisplayNameFromEntity(ExpenseReport);
        }

        partial void ExpenseReportDetail_Created()
        {
            // Any exception from finding the control or hooking the handler is swallowed, so the
            // screen still opens without the grid setup.
            try
            {
                c1FlexGridProxy = this.FindControl("SilverlightControl");
                c1FlexGridProxy.ControlAvailable += new EventHandler<ControlAvailableEventArgs>(c1FlexGridProxy_ControlAvailable);                
            }
            catch
            { }
        }

        void c1FlexGridProxy_ControlAvailable(object sender, ControlAvailableEventArgs e)
        {
            // Unhooking first makes the grid setup run only once for this screen.
            c1FlexGridProxy.ControlAvailable -= new EventHandler<ControlAvailableEventArgs>(c1FlexGridProxy_ControlAvailable);

            var uc = e.Control as System.Windows.Controls.UserControl;
            c1FG = uc.FindName("c1FlexGrid1") as C1.Silverlight.FlexGrid.C1FlexGrid;
            c1FG.KeyActionTab = C1.Silverlight.FlexGrid.KeyAction.MoveAcross;
           
        }

        partial void DeleteDetail_Execute()
        {
            if (ReportDetails.SelectedItem != null)
            {
                var result = this.ShowMessageBox("Are you Sure?", "Delete Record", MessageBoxOption.OkCancel);

                if (result == MessageBoxResult.OK)
                {
                    ReportDetails.SelectedItem.Delete();
                    // The deletion is saved straight away rather than waiting for the screen's own
                    // Save, and Refresh then reloads the list.
                    this.DataWorkspace.ApplicationData.SaveChanges();
                    ReportDetails.Refresh();
                }
            }
        }

        partial void DeleteReport_Execute()
        {
            if (ExpenseReport != null)
            {
                var result = this.ShowMessageBox("Are you Sure?", "Delete Record", MessageBoxOption.OkCancel);

                if (result == MessageBoxResult.OK)
                {
                    ExpenseReport.Delete();
                    this.DataWorkspace.ApplicationData.SaveChanges();

                    // Refresh data on the dashboard
                    var searchScreen = this.Application.ActiveScreens.Where(a => a.Screen is ExpenseReportDashboard).FirstOrDefault();
                    if (searchScreen != null)
                        searchScreen.Screen.Details.Dispatcher.BeginInvoke(() => ((ExpenseReportDashboard)searchScreen.Screen).ExpenseReports.Refresh());

                    // False closes without prompting to save, since the deletion is already saved.
                    this.Close(false);
                }
            }
        }

        partial void NewDetail_Execute()
        {
            ExpenseReport.ReportDetails.AddNew();
        }

        partial void ExportToExcel_Execute()
        {
            // Saving first means the export works from stored data for this report's id.
            Save();
            this.Application.ShowExcel(ExpenseReport.Id);
        }
    }
}
