#pragma warning disable 1591

namespace WellaRia.ImportExportWizard
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("TableMapping", Namespace="", IsNullable=false)]
    public partial class TableMapping {
        
        private TableMappingTableInformation tableInformationField;
        
        private TableMappingConnectionInfo sourceConnectionStringInfoField;
        
        private TableMappingConnectionInfo destinationConnectionStringInfoField;
        
        private TableMappingDestination destinationField;
        
        /// <remarks/>
        public TableMappingTableInformation TableInformation {
            get {
                return this.tableInformationField;
            }
            set {
                this.tableInformationField = value;
            }
        }
        
        /// <remarks/>
        public TableMappingConnectionInfo SourceConnectionStringInfo {
            get {
                return this.sourceConnectionStringInfoField;
            }
            set {
                this.sourceConnectionStringInfoField = value;
            }
        }
        
        /// <remarks/>
        public TableMappingConnectionInfo DestinationConnectionStringInfo {
            get {
                return this.destinationConnectionStringInfoField;
            }
            set {
                this.destinationConnectionStringInfoField = value;
            }
        }
        
        /// <remarks/>
        public TableMappingDestination Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class TableMappingTableInformation {
        
        private System.Xml.XmlElement idField;
        
        private System.Xml.XmlElement iD1Field;
        
        /// <remarks/>
        public System.Xml.XmlElement ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public System.Xml.XmlElement ID1 {
            get {
                return this.iD1Field;
            }
            set {
                this.iD1Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class TableMappingConnectionInfo {
        
        private string connectionStringField;
        
        private string databaseField;
        
        private string dataSourceField;
        
        private string serverVersionField;
        
        private uint dataSourceTypeField;
        
        private string directoryLocationField;
        
        private uint excelVersionField;
        
        private string filePathField;
        
        private uint fileTypeField;
        
        private bool isCustomConnectionStringField;
        
        private bool isDsnEnabledField;
        
        private bool isFirstRowColumnNameField;
        
        private bool isNewFileField;
        
        private string providerNameField;
        
        private uint rowSeparatorField;
        
        private uint rowsToSkipField;
        
        private uint columnSeparatorField;
        
        /// <remarks/>
        public string ConnectionString {
            get {
                return this.connectionStringField;
            }
            set {
                this.connectionStringField = value;
            }
        }
        
        /// <remarks/>
        public string Database {
            get {
                return this.databaseField;
            }
            set {
                this.databaseField = value;
            }
        }
        
        /// <remarks/>
        public string DataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
            }
        }
        
        /// <remarks/>
        public string ServerVersion {
            get {
                return this.serverVersionField;
            }
            set {
                this.serverVersionField = value;
            }
        }
        
        /// <remarks/>
        public uint DataSourceType {
            get {
                return this.dataSourceTypeField;
            }
            set {
                this.dataSourceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string DirectoryLocation {
            get {
                return this.directoryLocationField;
            }
            set {
                this.directoryLocationField = value;
            }
        }
        
        /// <remarks/>
        public uint ExcelVersion {
            get {
                return this.excelVersionField;
            }
            set {
                this.excelVersionField = value;
            }
        }
        
        /// <remarks/>
        public string FilePath {
            get {
                return this.filePathField;
            }
            set {
                this.filePathField = value;
            }
        }
        
        /// <remarks/>
        public uint FileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool IsCustomConnectionString {
            get {
                return this.isCustomConnectionStringField;
            }
            set {
                this.isCustomConnectionStringField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDsnEnabled {
            get {
                return this.isDsnEnabledField;
            }
            set {
                this.isDsnEnabledField = value;
            }
        }
        
        /// <remarks/>
        public bool IsFirstRowColumnName {
            get {
                return this.isFirstRowColumnNameField;
            }
            set {
                this.isFirstRowColumnNameField = value;
            }
        }
        
        /// <remarks/>
        public bool IsNewFile {
            get {
                return this.isNewFileField;
            }
            set {
                this.isNewFileField = value;
            }
        }
        
        /// <remarks/>
        public string ProviderName {
            get {
                return this.providerNameField;
            }
            set {
                this.providerNameField = value;
            }
        }
        
        /// <remarks/>
        public uint RowSeparator {
            get {
                return this.rowSeparatorField;
            }
            set {
                this.rowSeparatorField = value;
            }
        }
        
        /// <remarks/>
        public uint RowsToSkip {
            get {
                return this.rowsToSkipField;
            }
            set {
                this.rowsToSkipField = value;
            }
        }
        
        /// <remarks/>
        public uint ColumnSeparator {
            get {
                return this.columnSeparatorField;
            }
            set {
                this.columnSeparatorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class TableMappingDestination {
        
        private TableMappingDestinationDestinationTableName[] destinationTableNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DestinationTableName")]
        public TableMappingDestinationDestinationTableName[] DestinationTableName {
            get {
                return this.destinationTableNameField;
            }
            set {
                this.destinationTableNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class TableMappingDestinationDestinationTableName {
        
        private TableMappingDestinationDestinationTableNameColumnInfo columnInfoField;
        
        private string xmlnsField;
        
        /// <remarks/>
        public TableMappingDestinationDestinationTableNameColumnInfo ColumnInfo {
            get {
                return this.columnInfoField;
            }
            set {
                this.columnInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string xmlns {
            get {
                return this.xmlnsField;
            }
            set {
                this.xmlnsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class TableMappingDestinationDestinationTableNameColumnInfo {
        
        private TableMappingDestinationDestinationTableNameColumnInfoColumn columnField;
        
        /// <remarks/>
        public TableMappingDestinationDestinationTableNameColumnInfoColumn Column {
            get {
                return this.columnField;
            }
            set {
                this.columnField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class TableMappingDestinationDestinationTableNameColumnInfoColumn {
        
        private string columnNameField;
        
        private string datatypeField;
        
        private uint lengthField;
        
        private bool allowDBNullField;
        
        private byte numericPrecisionField;
        
        private byte numericScaleField;
        
        private bool isIdentityField;
        
        private bool isPrimaryKeyField;
        
        private bool isUniqueKeyField;
        
        /// <remarks/>
        public string ColumnName {
            get {
                return this.columnNameField;
            }
            set {
                this.columnNameField = value;
            }
        }
        
        /// <remarks/>
        public string Datatype {
            get {
                return this.datatypeField;
            }
            set {
                this.datatypeField = value;
            }
        }
        
        /// <remarks/>
        public uint Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowDBNull {
            get {
                return this.allowDBNullField;
            }
            set {
                this.allowDBNullField = value;
            }
        }
        
        /// <remarks/>
        public byte NumericPrecision {
            get {
                return this.numericPrecisionField;
            }
            set {
                this.numericPrecisionField = value;
            }
        }
        
        /// <remarks/>
        public byte NumericScale {
            get {
                return this.numericScaleField;
            }
            set {
                this.numericScaleField = value;
            }
        }
        
        /// <remarks/>
        public bool IsIdentity {
            get {
                return this.isIdentityField;
            }
            set {
                this.isIdentityField = value;
            }
        }
        
        /// <remarks/>
        public bool IsPrimaryKey {
            get {
                return this.isPrimaryKeyField;
            }
            set {
                this.isPrimaryKeyField = value;
            }
        }
        
        /// <remarks/>
        public bool IsUniqueKey {
            get {
                return this.isUniqueKeyField;
            }
            set {
                this.isUniqueKeyField = value;
            }
        }
    }
}

#pragma warning restore 1591
