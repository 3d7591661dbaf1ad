// Plain stand-in for ADOX.CatalogClass, the COM catalog that creates Access database files.
// There is no COM and no Jet/ACE engine here: Create only makes the empty file named by the
// connection string's Data Source, and ActiveConnection is that connection string. The OLE DB
// connection the program opens next still fails here with the provider's own message.
using System;
using System.Data.Common;
using System.IO;

namespace ADOX
{
    public class CatalogClass
    {
        public object ActiveConnection { get; private set; }

        public object Create(string ConnectString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConnectString;
            object dataSource;
            if (!builder.TryGetValue("Data Source", out dataSource) || string.IsNullOrEmpty(Convert.ToString(dataSource)))
            {
                throw new ArgumentException("The connection string names no Data Source.");
            }

            string path = Convert.ToString(dataSource);
            if (File.Exists(path))
            {
                throw new IOException("Database already exists.");
            }

            File.WriteAllBytes(path, new byte[0]);
            ActiveConnection = ConnectString;
            return ActiveConnection;
        }
    }
}
