namespace DigiPrint3.EopDbWs
{
    using System.Data;

    /// <summary>
    /// Client proxy of the EOP database web service. The service address is the setting
    /// DigiPrint3_EopDbWs_SqlAccess in DigiPrint3.exe.config.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Web.Services.WebServiceBinding(Name = "SqlAccessSoap", Namespace = "http://tempuri.org/")]
    public partial class SqlAccess : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public SqlAccess()
        {
            this.Url = System.Configuration.ConfigurationManager.OpenExeConfiguration(typeof(SqlAccess).Assembly.Location)
                .AppSettings.Settings["DigiPrint3_EopDbWs_SqlAccess"].Value;
        }

        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/GetTableName", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTableName(string sTableKey)
        {
            object[] results = this.Invoke("GetTableName", new object[] { sTableKey });
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/GetTableColumnSchema", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataTable GetTableColumnSchema(string sTableKey)
        {
            object[] results = this.Invoke("GetTableColumnSchema", new object[] { sTableKey });
            return ((DataTable)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/GetDataTableByKey", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataTable GetDataTableByKey(string sTableKey, string sCondition, out string sMessage)
        {
            object[] results = this.Invoke("GetDataTableByKey", new object[] { sTableKey, sCondition });
            sMessage = ((string)(results[1]));
            return ((DataTable)(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public partial class DLookupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DLookupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public partial class GetDataTableByKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetDataTableByKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataTable Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public partial class GetDataTableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetDataTableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataTable Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public partial class GetDataTableCompressCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetDataTableCompressCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public partial class GetRecordImageUrlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetRecordImageUrlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public partial class GetRecordKeyValuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetRecordKeyValuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public partial class GetTableColumnSchemaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetTableColumnSchemaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataTable Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((DataTable)(this.results[0])); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public partial class GetTableNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetTableNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public partial class RunSQLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal RunSQLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public partial class TestDbCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal TestDbCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); }
        }
    }
}
