namespace DigiPrint3.EopDbWs
{
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void DLookupCompletedEventHandler(object sender, DLookupCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetDataTableByKeyCompletedEventHandler(object sender, GetDataTableByKeyCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetDataTableCompletedEventHandler(object sender, GetDataTableCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetDataTableCompressCompletedEventHandler(object sender, GetDataTableCompressCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetRecordImageUrlCompletedEventHandler(object sender, GetRecordImageUrlCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetRecordKeyValuesCompletedEventHandler(object sender, GetRecordKeyValuesCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetTableColumnSchemaCompletedEventHandler(object sender, GetTableColumnSchemaCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetTableNameCompletedEventHandler(object sender, GetTableNameCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void RemoveRecordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void RunSQLCompletedEventHandler(object sender, RunSQLCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void TestDbCompletedEventHandler(object sender, TestDbCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void UploadBinaryFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    public delegate void UploadImageFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
