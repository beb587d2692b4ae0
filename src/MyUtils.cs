using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text;

/// <summary>
/// Класс различных вспомогательных статических методов
/// </summary>
public class MyUtils
{
    /// <summary>
    /// Shared by both lookups; it must be assigned before either is called, and a connection that
    /// was already open is left open.
    /// </summary>
    public static OleDbConnection DbConnection;

    /// <summary>
    /// Проверка значения double d на NaN или на 0.0
    /// </summary>
    /// <param name="d">Любое значение типа double</param>
    /// <returns>d is NaN или d = 0.0 true, иначе false</returns>
    public static bool IsNaNOrZero(double d)
    {
        // Returns true for NaN and for both positive and negative zero, since -0.0 == 0.0.
        bool res = false;
        // Infinities and tiny non-zero values count as not zero.
        if (Double.IsNaN(d) || d == 0.0)
        {
            // Sets the result to true for NaN or zero.
            res = true;
        }
        // Returns the flag.
        return res;
    }

    /// <summary>
    /// Извлечь имя вещества из базы данных по substance id
    /// </summary>
    /// <param name="SubstanceID">ID вещества</param>
    /// <returns>Имя вещества</returns>
    public static string GetSubstanceNameByID(int SubstanceID)
    {
        // извлечь из базы данных имя вещества
        StringBuilder sb = new StringBuilder();
        // The id is bound as a parameter, not concatenated into the SQL.
        sb.Append("SELECT SUBSTANCES.SUBSTANCE_ID, SUBSTANCES.SUBSTANCE_NAME ");
        // OLE DB binds ? placeholders by position; the parameter name is only a label.
        sb.Append("FROM SUBSTANCES WHERE (((SUBSTANCES.SUBSTANCE_ID)=?)) ");
        // The sort only affects which row's name wins, since the loop keeps the last row read.
        sb.Append("ORDER BY SUBSTANCES.SUBSTANCE_NAME;");

        // The command is not disposed.
        OleDbCommand cmd = new OleDbCommand(sb.ToString(), DbConnection);
        // The int id is bound as an unsigned 64-bit value, so a negative id cannot be represented.
        cmd.Parameters.Add("SUBSTANCE_ID", OleDbType.UnsignedBigInt);
        // Binds the requested id to the placeholder.
        cmd.Parameters["SUBSTANCE_ID"].Value = SubstanceID;
        // Declared outside so it can be closed after reading.
        OleDbDataReader dr = null;
        // "-" is returned when no row matches.
        string SubstanceName = "-";

        // The connection is opened only if it was closed, and closed afterwards only then, leaving
        // the caller's open connection as it was.
        bool wasClosed = (DbConnection.State == System.Data.ConnectionState.Closed);
        // Opens the connection when it was closed.
        if (wasClosed)
            DbConnection.Open();
        // The closes are in finally, so an exception here or while reading still closes the
        // reader and a just-opened connection.
        try
        {
            dr = cmd.ExecuteReader();
            // With duplicate ids the last row read wins.
            while (dr.Read())
            {
                // A DBNull name converts to an empty string.
                SubstanceName = Convert.ToString(dr["SUBSTANCE_NAME"]);
            }
        }
        finally
        {
            // Closes the reader before the connection.
            if (dr != null)
                dr.Close();
            // Closes only a connection this method opened.
            if (wasClosed)
                DbConnection.Close();
        }
        // Returns the found name or "-".
        return SubstanceName;
    }

    /// <summary>
    /// Извлечь размерность из базы данных по unit id
    /// </summary>
    /// <param name="UnitID">ID размерности</param>
    /// <returns>Название размерности</returns>
    public static string GetUnitNameByID(int UnitID)
    {
        // извлечь из базы данных название размерности
        StringBuilder sb = new StringBuilder();
        // Same pattern as the substance lookup, without ORDER BY.
        sb.Append("SELECT UNITS.UNIT_ID, UNITS.UNIT_NAME ");
        // Reads the unit table.
        sb.Append("FROM UNITS ");
        // The id is bound positionally.
        sb.Append("WHERE (UNITS.UNIT_ID=?);");
        // The command is not disposed.
        OleDbCommand cmd = new OleDbCommand(sb.ToString(), DbConnection);
        // Same unsigned 64-bit binding as the substance lookup.
        cmd.Parameters.Add("UNIT_ID", OleDbType.UnsignedBigInt);
        // Binds the requested id.
        cmd.Parameters["UNIT_ID"].Value = UnitID;
        // Declared outside so it can be closed after reading.
        OleDbDataReader dr = null;
        // "-" is returned when no row matches.
        string unitname = "-";

        // Opens only a closed connection and restores that state afterwards.
        bool wasClosed = (DbConnection.State == System.Data.ConnectionState.Closed);
        // Opens the connection when it was closed.
        if (wasClosed)
            DbConnection.Open();
        // On an exception the finally still closes the reader and any just-opened connection.
        try
        {
            dr = cmd.ExecuteReader();
            // With duplicate ids the last row read wins.
            while (dr.Read())
            {
                // A DBNull name converts to an empty string.
                unitname = Convert.ToString(dr["UNIT_NAME"]);
            }
        }
        finally
        {
            // Closes the reader before the connection.
            if (dr != null)
                dr.Close();
            // Closes only a connection this method opened.
            if (wasClosed)
                DbConnection.Close();
        }
        // Returns the found name or "-".
        return unitname;
    }

}
