namespace LightSwitchApplication {
    
    /// <summary>
    /// Represents the LightSwitch client application and its screen navigation methods.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
    public sealed class Application : Microsoft.LightSwitch.Framework.Client.ClientApplication<Application, Application.DetailsClass, DataWorkspace> {
        
        /// <summary>
        /// Initializes a new instance of the Application class.
        /// </summary>
        /// <param name="applicationDefinition">Metadata about the application.</param>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Application(Microsoft.LightSwitch.Model.IApplicationDefinition applicationDefinition) : 
                base(applicationDefinition) {
            Microsoft.LightSwitch.Details.Framework.Base.ApplicationDetails<Application, DetailsClass>.Initialize(this);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static new Application Current {
            get {
                return ((Application)(Microsoft.LightSwitch.Framework.Client.ClientApplication<Application, LightSwitchApplication.Application.DetailsClass>.Current));
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void ShowSimpleExpenseReport() {
            this.Details.InvokeMethod(this.Details.Methods.ShowSimpleExpenseReport);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void ShowExpenseReportDashboard() {
            this.Details.InvokeMethod(this.Details.Methods.ShowExpenseReportDashboard);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void ShowExpenseReportDetail(int ExpenseReportId) {
            this.Details.InvokeMethod(this.Details.Methods.ShowExpenseReportDetail, ExpenseReportId);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void ShowExcel(System.Nullable<int> ExpenseReportID) {
            this.Details.InvokeMethod(this.Details.Methods.ShowExcel, ExpenseReportID);
        }
        
        /// <summary>
        /// Details for the application root: its commands, methods and screen creation.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public sealed class DetailsClass : Microsoft.LightSwitch.Details.Framework.Client.ClientApplicationDetails<Application, DetailsClass, DetailsClass.PropertySet, DetailsClass.CommandSet, DetailsClass.MethodSet> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static readonly Microsoft.LightSwitch.Details.Framework.Base.ApplicationDetails<Application, DetailsClass>.Entry __ApplicationEntry;
            
            private Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Data _ShowSimpleExpenseReportMethod;
            
            private Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Data _ShowExpenseReportDashboardMethod;
            
            private Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Data _ShowExpenseReportDetailMethod;
            
            private Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Data _ShowExcelMethod;
            
            private Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Data _ShowSimpleExpenseReportCommand;
            
            private Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Data _ShowExpenseReportDashboardCommand;
            
            private Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Data _ShowExcelCommand;
            
            static DetailsClass() {
                __ApplicationEntry = new Microsoft.LightSwitch.Details.Framework.Client.ClientApplicationDetails<Application, DetailsClass>.Entry(__Application_Initialized, __Application_LoggedIn);
                Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Entry tmp0 = DetailsClass.CommandSetProperties.ShowSimpleExpenseReport;
                Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Entry tmp1 = DetailsClass.MethodSetProperties.ShowSimpleExpenseReport;
            }
            
            private static void __Application_Initialized(Application a) {
            }

            private static void __Application_LoggedIn(Application a) {
            }
            
            public DetailsClass() {
            }
            
            public new PropertySet Properties {
                get {
                    return base.Properties;
                }
            }

            public new CommandSet Commands {
                get {
                    return base.Commands;
                }
            }
            
            public new MethodSet Methods {
                get {
                    return base.Methods;
                }
            }

            protected override Microsoft.LightSwitch.Client.IScreenObject CreateScreen(string screenName, params object[] args) {
                switch (screenName) {
                    case "SimpleExpenseReport":
                        return LightSwitchApplication.SimpleExpenseReport.CreateInstance();
                    case "ExpenseReportDashboard":
                        return LightSwitchApplication.ExpenseReportDashboard.CreateInstance();
                    case "ExpenseReportDetail":
                        return LightSwitchApplication.ExpenseReportDetail.CreateInstance(((int)(args[0])));
                    case "Excel":
                        return LightSwitchApplication.Excel.CreateInstance(((System.Nullable<int>)(args[0])));
                }
                return base.CreateScreen(screenName, args);
            }
            
            /// <summary>A type provided to support binding against property-related descriptors. This type is hidden from editor and should not be used explicitly.</summary>
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public sealed class PropertySet : Microsoft.LightSwitch.Details.Framework.Client.ClientApplicationPropertySet<Application, DetailsClass> {
                
                /// <summary>
                /// Initializes a new instance the DetailsClass.PropertySet type.
                /// </summary>
                public PropertySet() {
                }
            }
            
            /// <summary>A type provided to support binding against command-related descriptors. This type is hidden from editor and should not be used explicitly.</summary>
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public sealed class CommandSet : Microsoft.LightSwitch.Details.Framework.Client.ClientApplicationCommandSet<Application, DetailsClass> {
                
                /// <summary>Gets the ShowSimpleExpenseReport command.</summary>
                public Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass> ShowSimpleExpenseReport {
                    get {
                        return ((Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>)(this.GetItem(DetailsClass.CommandSetProperties.ShowSimpleExpenseReport)));
                    }
                }
                
                /// <summary>Gets the ShowExpenseReportDashboard command.</summary>
                public Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass> ShowExpenseReportDashboard {
                    get {
                        return ((Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>)(this.GetItem(DetailsClass.CommandSetProperties.ShowExpenseReportDashboard)));
                    }
                }
                
                /// <summary>Gets the ShowExcel command.</summary>
                public Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass> ShowExcel {
                    get {
                        return ((Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>)(this.GetItem(DetailsClass.CommandSetProperties.ShowExcel)));
                    }
                }
                
                /// <summary>
                /// Initializes a new instance the DetailsClass.CommandSet type.
                /// </summary>
                public CommandSet() {
                }
            }
            
            /// <summary>A type provided to support binding against method-related descriptors. This type is hidden from editor and should not be used explicitly.</summary>
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public sealed class MethodSet : Microsoft.LightSwitch.Details.Framework.Client.ClientApplicationMethodSet<Application, DetailsClass> {
                
                /// <summary>Gets the ShowSimpleExpenseReport method.</summary>
                public Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass> ShowSimpleExpenseReport {
                    get {
                        return ((Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>)(this.GetItem(DetailsClass.MethodSetProperties.ShowSimpleExpenseReport)));
                    }
                }
                
                /// <summary>Gets the ShowExpenseReportDashboard method.</summary>
                public Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass> ShowExpenseReportDashboard {
                    get {
                        return ((Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>)(this.GetItem(DetailsClass.MethodSetProperties.ShowExpenseReportDashboard)));
                    }
                }
                
                /// <summary>Gets the ShowExpenseReportDetail method.</summary>
                public Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass> ShowExpenseReportDetail {
                    get {
                        return ((Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>)(this.GetItem(DetailsClass.MethodSetProperties.ShowExpenseReportDetail)));
                    }
                }
                
                /// <summary>Gets the ShowExcel method.</summary>
                public Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass> ShowExcel {
                    get {
                        return ((Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>)(this.GetItem(DetailsClass.MethodSetProperties.ShowExcel)));
                    }
                }
                
                /// <summary>
                /// Initializes a new instance the DetailsClass.MethodSet type.
                /// </summary>
                public MethodSet() {
                }
            }
            
            /// <summary>Defines static properties for descriptors in the DetailsClass.PropertySet type.</summary>
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            internal sealed class PropertySetProperties {
            }
            
            /// <summary>Defines static properties for descriptors in the DetailsClass.CommandSet type.</summary>
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            internal sealed class CommandSetProperties {
                
                private static void _ShowSimpleExpenseReport_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Data> c, DetailsClass d, object sf) {
                    c(d, ref d._ShowSimpleExpenseReportCommand, sf);
                }
                
                private static Microsoft.LightSwitch.IExecutable _ShowSimpleExpenseReport_CreateExecutableObject(DetailsClass d) {
                    return d.Methods.ShowSimpleExpenseReport.CreateInvocation();
                }

                private static void _ShowExpenseReportDashboard_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Data> c, DetailsClass d, object sf) {
                    c(d, ref d._ShowExpenseReportDashboardCommand, sf);
                }
                
                private static Microsoft.LightSwitch.IExecutable _ShowExpenseReportDashboard_CreateExecutableObject(DetailsClass d) {
                    return d.Methods.ShowExpenseReportDashboard.CreateInvocation();
                }

                private static void _ShowExcel_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Data> c, DetailsClass d, object sf) {
                    c(d, ref d._ShowExcelCommand, sf);
                }
                
                private static Microsoft.LightSwitch.IExecutable _ShowExcel_CreateExecutableObject(DetailsClass d) {
                    return d.Methods.ShowExcel.CreateInvocation(new object[] { null });
                }

                public static readonly Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Entry ShowSimpleExpenseReport = new Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Entry("ShowSimpleExpenseReport", _ShowSimpleExpenseReport_Stub, _ShowSimpleExpenseReport_CreateExecutableObject);
    
                public static readonly Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Entry ShowExpenseReportDashboard = new Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Entry("ShowExpenseReportDashboard", _ShowExpenseReportDashboard_Stub, _ShowExpenseReportDashboard_CreateExecutableObject);
    
                public static readonly Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Entry ShowExcel = new Microsoft.LightSwitch.Details.Framework.Base.ApplicationCommand<Application, DetailsClass>.Entry("ShowExcel", _ShowExcel_Stub, _ShowExcel_CreateExecutableObject);
            }
            
            /// <summary>Defines static properties for descriptors in the DetailsClass.MethodSet type.</summary>
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "10.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            internal sealed class MethodSetProperties {
                
                private static void _ShowSimpleExpenseReport_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Data> c, DetailsClass d, object sf) {
                    c(d, ref d._ShowSimpleExpenseReportMethod, sf);
                }
                
                private static System.Exception _ShowSimpleExpenseReport_CanInvoke(DetailsClass d, System.Collections.ObjectModel.ReadOnlyCollection<object> args, System.Exception ex) {
                    return (true ? null : ex);
                }
                
                private static void _ShowSimpleExpenseReport_InvokeMethod(DetailsClass d, System.Collections.ObjectModel.ReadOnlyCollection<object> args) {
                    if (((System.Func<bool>)(() => true))()) {
                        d.ShowScreen("LightSwitchApplication:SimpleExpenseReport", () => LightSwitchApplication.SimpleExpenseReport.CreateInstance(), args);
                    }
                }
                
                private static void _ShowExpenseReportDashboard_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Data> c, DetailsClass d, object sf) {
                    c(d, ref d._ShowExpenseReportDashboardMethod, sf);
                }
                
                private static System.Exception _ShowExpenseReportDashboard_CanInvoke(DetailsClass d, System.Collections.ObjectModel.ReadOnlyCollection<object> args, System.Exception ex) {
                    return (true ? null : ex);
                }
                
                private static void _ShowExpenseReportDashboard_InvokeMethod(DetailsClass d, System.Collections.ObjectModel.ReadOnlyCollection<object> args) {
                    if (((System.Func<bool>)(() => true))()) {
                        d.ShowScreen("LightSwitchApplication:ExpenseReportDashboard", () => LightSwitchApplication.ExpenseReportDashboard.CreateInstance(), args);
                    }
                }
                
                private static void _ShowExpenseReportDetail_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Data> c, DetailsClass d, object sf) {
                    c(d, ref d._ShowExpenseReportDetailMethod, sf);
                }
                
                private static System.Exception _ShowExpenseReportDetail_CanInvoke(DetailsClass d, System.Collections.ObjectModel.ReadOnlyCollection<object> args, System.Exception ex) {
                    return (true ? null : ex);
                }
                
                private static void _ShowExpenseReportDetail_InvokeMethod(DetailsClass d, System.Collections.ObjectModel.ReadOnlyCollection<object> args) {
                    if (((System.Func<bool>)(() => true))()) {
                        d.ShowScreen("LightSwitchApplication:ExpenseReportDetail", () => LightSwitchApplication.ExpenseReportDetail.CreateInstance(((int)(args[0]))), args);
                    }
                }
                
                private static void _ShowExcel_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Data> c, DetailsClass d, object sf) {
                    c(d, ref d._ShowExcelMethod, sf);
                }
                
                private static System.Exception _ShowExcel_CanInvoke(DetailsClass d, System.Collections.ObjectModel.ReadOnlyCollection<object> args, System.Exception ex) {
                    return (true ? null : ex);
                }
                
                private static void _ShowExcel_InvokeMethod(DetailsClass d, System.Collections.ObjectModel.ReadOnlyCollection<object> args) {
                    if (((System.Func<bool>)(() => true))()) {
                        d.ShowScreen("LightSwitchApplication:Excel", () => LightSwitchApplication.Excel.CreateInstance(((System.Nullable<int>)(args[0]))), args);
                    }
                }

                public static readonly Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Entry ShowSimpleExpenseReport = new Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Entry("ShowSimpleExpenseReport", _ShowSimpleExpenseReport_Stub, _ShowSimpleExpenseReport_CanInvoke, _ShowSimpleExpenseReport_InvokeMethod);
    
                public static readonly Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Entry ShowExpenseReportDashboard = new Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Entry("ShowExpenseReportDashboard", _ShowExpenseReportDashboard_Stub, _ShowExpenseReportDashboard_CanInvoke, _ShowExpenseReportDashboard_InvokeMethod);
    
                public static readonly Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Entry ShowExpenseReportDetail = new Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Entry("ShowExpenseReportDetail", _ShowExpenseReportDetail_Stub, _ShowExpenseReportDetail_CanInvoke, _ShowExpenseReportDetail_InvokeMethod);
    
                public static readonly Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Entry ShowExcel = new Microsoft.LightSwitch.Details.Framework.ApplicationMethod<Application, DetailsClass>.Entry("ShowExcel", _ShowExcel_Stub, _ShowExcel_CanInvoke, _ShowExcel_InvokeMethod);
            }
        }
    }
}
