using System;
using System.Data.OleDb;
using System.IO;

namespace HeatExchange.Tests
{
    // Each test gets the program's database made anew from the shipped script, as MyUtils.DbConnection.
    public abstract class FreshDatabase
    {
        protected FreshDatabase()
        {
            string dir = Path.Combine(Path.GetTempPath(), "he-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "HeatTransferProperties.sql"),
                Path.Combine(dir, "HeatTransferProperties.sql"));
            MyUtils.DbConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dir + "\\HeatTransferProperties.mdb;");
        }
    }
}
