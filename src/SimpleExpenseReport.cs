namespace LightSwitchApplication
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Microsoft.LightSwitch;
    using Microsoft.LightSwitch.Framework.Client;
    using Microsoft.LightSwitch.Details.Framework.Client;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
    public sealed class SimpleExpenseReport : Microsoft.LightSwitch.Framework.Client.ScreenObject<SimpleExpenseReport, SimpleExpenseReport.DetailsClass>
    {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        private SimpleExpenseReport()
            : base("LightSwitchApplication:SimpleExpenseReport")
        {
            Microsoft.LightSwitch.Details.Framework.Client.ScreenDetails<SimpleExpenseReport, SimpleExpenseReport.DetailsClass>.Initialize(this);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        public static SimpleExpenseReport CreateInstance()
        {
            return new SimpleExpenseReport();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        private LightSwitchApplication.Application Application
        {
            get
            {
                return LightSwitchApplication.Application.Current;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        private LightSwitchApplication.DataWorkspace DataWorkspace
        {
            get
            {
                return ((LightSwitchApplication.DataWorkspace)(base.Details.DataWorkspace));
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        public Microsoft.LightSwitch.Framework.Client.VisualCollection<LightSwitchApplication.ExpenseReport> ExpenseReports
        {
            get
            {
                return Microsoft.LightSwitch.Details.Framework.Client.ScreenDetails<SimpleExpenseReport, SimpleExpenseReport.DetailsClass>.GetValue<LightSwitchApplication.ExpenseReport>(this, SimpleExpenseReport.DetailsClass.PropertySetProperties.ExpenseReports);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        public Microsoft.LightSwitch.Framework.Client.VisualCollection<LightSwitchApplication.ReportDetail> ReportDetails
        {
            get
            {
                return Microsoft.LightSwitch.Details.Framework.Client.ScreenDetails<SimpleExpenseReport, SimpleExpenseReport.DetailsClass>.GetValue<LightSwitchApplication.ReportDetail>(this, SimpleExpenseReport.DetailsClass.PropertySetProperties.ReportDetails);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        public void NewReport()
        {
            ((Microsoft.LightSwitch.Details.Framework.Base.MethodInvocation<LightSwitchApplication.SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>)(this.Details.Methods.NewReport.CreateInvocation(new object[0]))).Execute();
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        public sealed class DetailsClass : Microsoft.LightSwitch.Details.Framework.Client.ScreenDetails<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.SimpleExpenseReport.DetailsClass.PropertySet, LightSwitchApplication.SimpleExpenseReport.DetailsClass.CommandSet, LightSwitchApplication.SimpleExpenseReport.DetailsClass.MethodSet>
        {

            // Entry
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Microsoft.LightSwitch.Details.Framework.Client.ScreenDetails<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Entry __SimpleExpenseReportEntry;

            // Property data
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ExpenseReport>.Data _ExpenseReports;

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ReportDetail>.Data _ReportDetails;

            // Command data
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.LightSwitch.Details.Framework.Client.ScreenCommand<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Data _NewReportCommand;

            // Method data
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.LightSwitch.Details.Framework.Client.ScreenMethod<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Data _NewReportMethod;


            static DetailsClass()
            {
                __SimpleExpenseReportEntry = new Microsoft.LightSwitch.Details.Framework.Client.ScreenDetails<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Entry(__SimpleExpenseReport_InvokeInitializeDataWorkspace, __SimpleExpenseReport_InvokeSavingEvent, __SimpleExpenseReport_InvokeSavedEvent, __SimpleExpenseReport_InvokeClosingEvent, __SimpleExpenseReport_InvokeCreated, __SimpleExpenseReport_InvokeActivated, __SimpleExpenseReport_InvokeSaveErrorEvent);

                // Property initialization
                LightSwitchApplication.SimpleExpenseReport.DetailsClass.PropertySetProperties.ExpenseReports.GetType();
                
                // Command initialization
                LightSwitchApplication.SimpleExpenseReport.DetailsClass.CommandSetProperties.NewReport.GetType();
                
                // Method initialization
                LightSwitchApplication.SimpleExpenseReport.DetailsClass.MethodSetProperties.NewReport.GetType();
            }

            #region Entry Methods

            private static void __SimpleExpenseReport_InvokeInitializeDataWorkspace(SimpleExpenseReport s, List<IDataService> saveChangesTo)
            {
            }

            private static bool __SimpleExpenseReport_InvokeSavingEvent(SimpleExpenseReport s)
            {
                bool cancel = false;
                return cancel;
            }

            private static void __SimpleExpenseReport_InvokeSavedEvent(SimpleExpenseReport s)
            {
            }

            private static bool __SimpleExpenseReport_InvokeClosingEvent(SimpleExpenseReport s)
            {
                bool cancel = false;
                return cancel;
            }

            private static void __SimpleExpenseReport_InvokeCreated(SimpleExpenseReport s)
            {
            }

            private static void __SimpleExpenseReport_InvokeActivated(SimpleExpenseReport s)
            {
            }

            private static bool __SimpleExpenseReport_InvokeSaveErrorEvent(SimpleExpenseReport s, Exception ex)
            {
                bool handled = false;
                return handled;
            }

            #endregion

            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCode()]
            public new LightSwitchApplication.SimpleExpenseReport.DetailsClass.PropertySet Properties
            {
                get
                {
                    return base.Properties;
                }
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCode()]
            public new LightSwitchApplication.SimpleExpenseReport.DetailsClass.CommandSet Commands
            {
                get
                {
                    return base.Commands;
                }
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCode()]
            public new LightSwitchApplication.SimpleExpenseReport.DetailsClass.MethodSet Methods
            {
                get
                {
                    return base.Methods;
                }
            }

            private IDataServiceQueryable ExpenseReportsQuery()
            {
                return this.Screen.DataWorkspace.ApplicationData.ExpenseReports;
            }

            private IDataServiceQueryable ReportDetailsQuery()
            {
                if ((this.Screen.ExpenseReports.SelectedItem == null))
                {
                    return null;
                }
                IDataServiceQueryable<ReportDetail> ReportDetailsComposition = ((IDataServiceQueryable<ReportDetail>)(((Microsoft.LightSwitch.Details.ILoadableProperty)(this.Screen.ExpenseReports.SelectedItem.Details.Properties.ReportDetails)).Loader));

                if ((ReportDetailsComposition == null))
                {
                    return null;
                }
                return ReportDetailsComposition;
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCode()]
            public sealed new class PropertySet : Microsoft.LightSwitch.Details.Framework.Client.ScreenPropertySet<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>
            {
                public Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ExpenseReport> ExpenseReports
                {
                    get
                    {
                        return ((Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ExpenseReport>)(GetItem(SimpleExpenseReport.DetailsClass.PropertySetProperties.ExpenseReports)));
                    }
                }

                public Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ReportDetail> ReportDetails
                {
                    get
                    {
                        return ((Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ReportDetail>)(GetItem(SimpleExpenseReport.DetailsClass.PropertySetProperties.ReportDetails)));
                    }
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            public sealed new class CommandSet : Microsoft.LightSwitch.Details.Framework.Client.ScreenCommandSet<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>
            {

                public Microsoft.LightSwitch.Details.Framework.Client.ScreenCommand<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass> NewReport
                {
                    get
                    {
                        return ((Microsoft.LightSwitch.Details.Framework.Client.ScreenCommand<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>)(GetItem(SimpleExpenseReport.DetailsClass.CommandSetProperties.NewReport)));
                    }
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCode()]
            public sealed new class MethodSet : Microsoft.LightSwitch.Details.Framework.Client.ScreenMethodSet<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>
            {
                public Microsoft.LightSwitch.Details.Framework.Client.ScreenMethod<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass> NewReport
                {
                    get
                    {
                        return ((Microsoft.LightSwitch.Details.Framework.Client.ScreenMethod<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>)(GetItem(SimpleExpenseReport.DetailsClass.MethodSetProperties.NewReport)));
                    }
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            internal sealed class PropertySetProperties
            {

                // Stubs
                private static void _ExpenseReports_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<SimpleExpenseReport.DetailsClass, Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ExpenseReport>.Data> c, SimpleExpenseReport.DetailsClass d, object sf)
                {
                    c.Invoke(d, ref d._ExpenseReports, sf);
                }

                private static void _ExpenseReports_Validate(SimpleExpenseReport s, Microsoft.LightSwitch.Framework.Client.ScreenValidationResultsBuilder r)
                {
                }
                private static IDataServiceQueryable _ExpenseReports_CreateQuery(LightSwitchApplication.SimpleExpenseReport.DetailsClass d, object[] args)
                {
                    return d.ExpenseReportsQuery();
                }

                private static void _ExpenseReports_SelectionChanged(SimpleExpenseReport s)
                {
                }
                private static void _ExpenseReports_OnCollectionChanged(SimpleExpenseReport s, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                }
                private static void _ExpenseReports_OnLoaded(SimpleExpenseReport s, bool succeeded)
                {
                }

                // Stubs
                private static void _ReportDetails_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<SimpleExpenseReport.DetailsClass, Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ReportDetail>.Data> c, SimpleExpenseReport.DetailsClass d, object sf)
                {
                    c.Invoke(d, ref d._ReportDetails, sf);
                }

                private static void _ReportDetails_Validate(SimpleExpenseReport s, Microsoft.LightSwitch.Framework.Client.ScreenValidationResultsBuilder r)
                {
                }
                private static IDataServiceQueryable _ReportDetails_CreateQuery(LightSwitchApplication.SimpleExpenseReport.DetailsClass d, object[] args)
                {
                    return d.ReportDetailsQuery();
                }

                private static void _ReportDetails_SelectionChanged(SimpleExpenseReport s)
                {
                }
                private static void _ReportDetails_OnCollectionChanged(SimpleExpenseReport s, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                }
                private static void _ReportDetails_OnLoaded(SimpleExpenseReport s, bool succeeded)
                {
                }

                [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code")]
                [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode", Justification="Generated code")]
                public static readonly Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ExpenseReport>.Entry ExpenseReports = new Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ExpenseReport>.Entry(
                            "ExpenseReports",
                            new Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<SimpleExpenseReport.DetailsClass, Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ExpenseReport>.Data>(_ExpenseReports_Stub),
                            _ExpenseReports_Validate,
                            _ExpenseReports_CreateQuery,
                            _ExpenseReports_SelectionChanged,
                            _ExpenseReports_OnCollectionChanged,
                            _ExpenseReports_OnLoaded);

                [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code")]
                [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode", Justification="Generated code")]
                public static readonly Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ReportDetail>.Entry ReportDetails = new Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ReportDetail>.Entry(
                            "ReportDetails",
                            new Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<SimpleExpenseReport.DetailsClass, Microsoft.LightSwitch.Details.Framework.Client.ScreenCollectionProperty<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass, LightSwitchApplication.ReportDetail>.Data>(_ReportDetails_Stub),
                            _ReportDetails_Validate,
                            _ReportDetails_CreateQuery,
                            _ReportDetails_SelectionChanged,
                            _ReportDetails_OnCollectionChanged,
                            _ReportDetails_OnLoaded);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            internal sealed class CommandSetProperties
            {

                // Stubs
                private static void _NewReport_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<SimpleExpenseReport.DetailsClass, Microsoft.LightSwitch.Details.Framework.Client.ScreenCommand<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Data> c, SimpleExpenseReport.DetailsClass d, object sf)
                {
                    c.Invoke(d, ref d._NewReportCommand, sf);
                }

                private static IExecutable _NewReport_CreateExecutableObject(LightSwitchApplication.SimpleExpenseReport.DetailsClass d)
                {
                    return d.Methods.NewReport.CreateInvocation(new object[] {
                                });
                }

                [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code")]
                [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode", Justification="Generated code")]
                public static readonly Microsoft.LightSwitch.Details.Framework.Client.ScreenCommand<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Entry NewReport = new Microsoft.LightSwitch.Details.Framework.Client.ScreenCommand<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Entry(
                            "NewReport",
                            new Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<SimpleExpenseReport.DetailsClass, Microsoft.LightSwitch.Details.Framework.Client.ScreenCommand<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Data>(_NewReport_Stub),
                            _NewReport_CreateExecutableObject);
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            internal sealed class MethodSetProperties
            {

                // Stubs
                private static void _NewReport_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<SimpleExpenseReport.DetailsClass, Microsoft.LightSwitch.Details.Framework.Client.ScreenMethod<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Data> c, SimpleExpenseReport.DetailsClass d, object sf)
                {
                    c.Invoke(d, ref d._NewReportMethod, sf);
                }

                private static Exception _NewReport_CanInvoke(SimpleExpenseReport.DetailsClass d, ReadOnlyCollection<object> args, Exception ex)
                {
                    return true? null: ex;
                }
                private static void _NewReport_InvokeMethod(SimpleExpenseReport.DetailsClass d, ReadOnlyCollection<object> args)
                {
                    d.Screen.Application.ShowExpenseReportDetail(-1);
                }

                [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code")]
                [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode", Justification="Generated code")]
                public static readonly Microsoft.LightSwitch.Details.Framework.Client.ScreenMethod<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Entry NewReport = new Microsoft.LightSwitch.Details.Framework.Client.ScreenMethod<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Entry(
                            "NewReport",
                            new Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<SimpleExpenseReport.DetailsClass, Microsoft.LightSwitch.Details.Framework.Client.ScreenMethod<SimpleExpenseReport, LightSwitchApplication.SimpleExpenseReport.DetailsClass>.Data>(_NewReport_Stub),
                            _NewReport_CanInvoke,
                            _NewReport_InvokeMethod);
            }
        }
    }
}
