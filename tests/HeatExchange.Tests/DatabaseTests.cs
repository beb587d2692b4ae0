/*
 * Tests that run against the database set up through FreshDatabase and the shared
 * MyUtils.DbConnection. They cover reading curves into Characteristic, a substance name lookup, an
 * insert-then-edit round trip through the adapter and command builder with an identity key,
 * translation of Jet's `!` and `&`, and natural cubic and linear spline values.
 */
extern alias SystemData;

using System;
using System.Data.OleDb;
using System.IO;
using SystemData::System.Data;
using Xunit;

namespace HeatExchange.Tests
{
    public class DatabaseTests : FreshDatabase
    {
        private readonly OleDbConnection con;

        public DatabaseTests()
        {
            con = MyUtils.DbConnection;
        }

        [Fact]
        public void WaterDensityAndBoilingTemperatureComeFromTheScript()
        {
            Characteristic ro = new Characteristic(CharacteristicsCode.T, CharacteristicsCode.ro);
            ro.ReadDataSeriesFromDB(con, 1);
            Characteristic ts = new Characteristic(CharacteristicsCode.P, CharacteristicsCode.T);
            ts.ReadDataSeriesFromDB(con, 1);

            Assert.InRange(ro.InterpValue(50.0), 986.0, 990.0);
            Assert.InRange(ts.InterpValue(0.1), 99.0, 100.5);
            // Reading both curves must leave the shared connection closed. JetDialectIsTranslated
            // calls Open on it itself.
            Assert.Equal(ConnectionState.Closed, con.State);
        }

        [Fact]
        public void SubstanceEightIsAir()
        {
            Assert.Equal("Воздух", MyUtils.GetSubstanceNameByID(8));
        }

        // Set up as SubstancesPropertiesForm sets up its adapters.
        [Fact]
        public void AddedRowGetsItsKeyThroughIdentityAndIsEditedAfterwards()
        {
            DataSet ds = new DataSet();
            OleDbDataAdapter da = new OleDbDataAdapter();
            // `0=1` matches no row, so Fill only creates the table's columns; with no values,
            // their types come from the reader's field types.
            da.SelectCommand = new OleDbCommand("SELECT * FROM SUBSTANCES WHERE 0=1;", con);
            da.Fill(ds, "SUBSTANCES");
            OleDbCommandBuilder builder = new OleDbCommandBuilder(da);
            da.InsertCommand = builder.GetInsertCommand();
            da.UpdateCommand = builder.GetUpdateCommand();
            da.RowUpdated += (s, e) =>
            {
                if (e.StatementType == StatementType.Insert)
                {
                    // Update keeps the connection open while RowUpdated runs, so @@IDENTITY is
                    // read on the same connection as the insert. Without the key, the row's
                    // original SUBSTANCE_ID would stay null, the later UPDATE's `[SUBSTANCE_ID] IS
                    // ?` would match nothing, and Update would throw DBConcurrencyException.
                    e.Row["SUBSTANCE_ID"] = (int)new OleDbCommand("SELECT @@IDENTITY", con).ExecuteScalar();
                    e.Status = UpdateStatus.SkipCurrentRow;
                }
            };
            DataTable table = ds.Tables["SUBSTANCES"];
            DataRow row = table.NewRow();
            row["SUBSTANCE_NAME"] = "Масло";
            row["SUBSTANCE_TYPE_ID"] = 1;
            row["DONT_SHOW"] = false;
            table.Rows.Add(row);

            da.Update(table);
            // SkipCurrentRow keeps Update from accepting the row, so it is still Added. Without
            // this call, the next Update would run the insert again instead of the update.
            table.AcceptChanges();
            row["SUBSTANCE_NAME"] = "Масло МС-20";
            da.Update(ds, "SUBSTANCES");

            Assert.Equal("Масло МС-20", MyUtils.GetSubstanceNameByID((int)row["SUBSTANCE_ID"]));
        }

        // `!` reads as `.`, `&` joins text with NULL as empty, and a literal keeps its `&` and `!`.
        [Fact]
        public void JetDialectIsTranslated()
        {
            OleDbCommand cmd = new OleDbCommand(
                "SELECT [SUBSTANCES]![SUBSTANCE_NAME] & ' & ' & NULL & '!' FROM SUBSTANCES WHERE SUBSTANCE_ID=?", con);
            cmd.Parameters.Add("SUBSTANCE_ID", OleDbType.UnsignedInt);
            cmd.Parameters["SUBSTANCE_ID"].Value = 8;
            con.Open();
            object name = cmd.ExecuteScalar();
            con.Close();

            // The name 'Воздух' & ' & ' & NULL (as empty) & '!' gives 'Воздух & !'.
            Assert.Equal("Воздух & !", name);
        }

        [Fact]
        public void NaturalCubicAndLinearSplinesInterpolate()
        {
            DataSeries ds = new DataSeries();
            ds.AllocateArrays(4);
            for (int i = 0; i < 4; i++)
                ds.SetData(i, i, i % 2);

            // Points 0, 1, 0, 1 with zero end curvature: second derivatives -4 and 4 inside.
            ds.BuildSplineTable(true);
            // On the interval from 1 to 2 the cubic is 1 - t/3 - 2t² + 4t³/3, so t = 0.25 gives 1
            // - 0.0833 - 0.125 + 0.0208 = 0.8125.
            Assert.Equal(0.8125, ds.InterpFunction(1.25), 12);
            ds.BuildSplineTable(false);
            // The linear piece on that interval is 1 - t, which gives 0.75 at t = 0.25.
            Assert.Equal(0.75, ds.InterpFunction(1.25), 12);
        }
    }
}
