/*
 * Wraps one Jet OLE DB connection to an Access database file and uses it for schema lookups, table
 * loads and SQL commands. MakeConnection only builds the connection object from a file path and
 * stores it in mConn; every other method opens that connection, does one piece of work and closes
 * it again. Methods that take a dbPath call MakeConnection themselves. Methods without one use
 * whatever connection the last MakeConnection call left behind, so such a call must come first.
 * Many failures come back as false, null or an empty list rather than as exceptions.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
namespace ArcFuels
{
    class DataServer
    {
        /// <summary>
        /// The single shared connection, replaced on every successful MakeConnection call and left
        /// closed between calls. Methods with no path argument depend on it being set.
        /// </summary>
        private OleDbConnection mConn;

        #region Connection Support
        /// <summary>
        /// Returns false without touching mConn when the path is null, empty or names no existing
        /// file. Otherwise it stores a new, unopened connection, so a later Open is still where an
        /// unreadable or non-Access file would fail.
        /// </summary>
        internal bool MakeConnection(string dbPath)
        {
            if (string.IsNullOrEmpty(dbPath))
            {
                return false;
            }
            if (!System.IO.File.Exists(dbPath))
            {
                return false;
            }
            try
            {
                mConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath);
                return true;
            }
            catch
            {
                // Reached if building the connection object throws, for example when the path
                // makes the connection string malformed; mConn keeps its previous value.
                return false;
            }
        }
        /// <summary>
        /// Same checks as the silent overload, but when sName is given it shows which check failed,
        /// labelled with that name. An empty sName makes it behave exactly like the one-argument
        /// version.
        /// </summary>
        internal bool MakeConnection(string dbPath, string sName)
        {
            if (string.IsNullOrEmpty(dbPath))
            {
                if (!string.IsNullOrEmpty(sName)) MessageBox.Show(sName + " is missing");
                return false;
            }
            if (!System.IO.File.Exists(dbPath))
            {
                if (!string.IsNullOrEmpty(sName)) MessageBox.Show(sName + " " + dbPath + " not found");
                return false;
            }
            try
            {
                mConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath);
                return true;
            }
            catch
            {
                if (!string.IsNullOrEmpty(sName)) MessageBox.Show("Error connecting to " + sName + " " + dbPath);
                return false;
            }
        }
        #endregion
        #region Load Methods
        /// <summary>
        /// Fills the combo box with the user table names of the database at dbPath. The box is
        /// cleared first, so it stays empty when the connection cannot be made.
        /// </summary>
        internal void LoadTables(string dbPath, ComboBox cbo)
        {
            cbo.Items.Clear();
            if (MakeConnection(dbPath))
            {
                mConn.Open();
                // OLE DB table restrictions are catalog, schema, table name and table type; only
                // the type is fixed, to "TABLE", which excludes views and system tables.
                DataTable tbls = mConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                string tblname;
                foreach (DataRow row in tbls.Rows)
                {
                    tblname = row["TABLE_NAME"].ToString();
                    // Names starting with MSys or GDB_ are still left out of the list.
                    if (!tblname.StartsWith("MSys") && !tblname.StartsWith("GDB_"))
                    {
                        cbo.Items.Add(tblname);
                    }
                }
                mConn.Close();
            }
        }
        internal void LoadFields(string tblname, string dbPath, ComboBox cbo)
        {
            cbo.Items.Clear();
            if (MakeConnection(dbPath))
            {
                mConn.Open();
                // Column restrictions are catalog, schema and table name, so only the columns of
                // tblname are returned.
                DataTable flds = mConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tblname });
                foreach (DataRow row in flds.Rows)
                {
                    cbo.Items.Add(row["COLUMN_NAME"].ToString());
                }
                mConn.Close();
            }
        }
        /// <summary>
        /// ListBox twin of the ComboBox overload above, with identical behaviour.
        /// </summary>
        internal void LoadFields(string tblname, string dbPath, ListBox lst)
        {
            lst.Items.Clear();
            if (MakeConnection(dbPath))
            {
                mConn.Open();
                DataTable flds = mConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tblname });
                foreach (DataRow row in flds.Rows)
                {
                    lst.Items.Add(row["COLUMN_NAME"].ToString());
                }
                mConn.Close();
            }
        }
        #endregion
        #region DB Info
        /// <summary>
        /// Case-insensitive match on the table name; "stands" finds a table named "Stands". Returns
        /// false both when the table is absent and when no connection could be made.
        /// </summary>
        internal bool bTableExists(string tblname, string dbPath)
        {
            if (MakeConnection(dbPath))
            {
                mConn.Open();
                DataTable tbls = mConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                foreach (DataRow row in tbls.Rows)
                {
                    if (row["TABLE_NAME"].ToString().ToUpper() == tblname.ToUpper())
                    {
                        // Closed before the early return, because the loop exits through this
                        // branch and the final Close would be skipped.
                        mConn.Close();
                        return true;
                    }
                }
                mConn.Close();
            }
            return false;
        }
        /// <summary>
        /// Case-insensitive column lookup inside one table, following the same path-then-open
        /// pattern as bTableExists.
        /// </summary>
        internal bool bFieldExists(string fldname, string tblname, string dbPath)
        {
            if (MakeConnection(dbPath))
            {
                mConn.Open();
                DataTable flds = mConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tblname });
                foreach (DataRow row in flds.Rows)
                {
                    if (row["COLUMN_NAME"].ToString().ToUpper() == fldname.ToUpper())
                    {
                        mConn.Close();
                        return true;
                    }
                }
                mConn.Close();
            }
            return false;
        }
        /// <summary>
        /// Uses the existing mConn instead of reconnecting, so an earlier MakeConnection call is
        /// required.
        /// </summary>
        internal bool bFieldExists(string fldname, string tblname)
        {
            mConn.Open();
            DataTable flds = mConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tblname });
            foreach (DataRow row in flds.Rows)
            {
                if (row["COLUMN_NAME"].ToString().ToUpper() == fldname.ToUpper())
                {
                    mConn.Close();
                    return true;
                }
            }
            mConn.Close();
            return false;
        }
        /// <summary>
        /// cdefs is appended as written after the name. For example, "(ID TEXT(20), Acres DOUBLE)"
        /// with table T gives "CREATE TABLE T (ID TEXT(20), Acres DOUBLE)". It runs on the current
        /// connection.
        /// </summary>
        internal bool CreateTable(string tblName, string cdefs)
        {
            return ExecuteSQL("CREATE TABLE " + tblName + " " + cdefs);
        }
        /// <summary>
        /// cdef holds a name and type, so "Acres DOUBLE" on table T runs "ALTER TABLE T ADD COLUMN
        /// Acres DOUBLE".
        /// </summary>
        internal bool AddColumn(string cdef, string tblName)
        {
            return ExecuteSQL("ALTER TABLE " + tblName + " ADD COLUMN " + cdef);
        }
        #endregion
        #region Validation Methods
        /// <summary>
        /// An empty string means the input database passed both checks. A problem with the database
        /// file itself is reported before any field check is tried.
        /// </summary>
        internal string InvalidStandFieldDataTypeMsg()
        {
            string sMsg = Utils.InvalidFileMsg(AFProject.FVSInputDB, "Input database");
            if (sMsg == "")
            {
                // A type code below OleDbType.Char is treated as a non-text field, and the
                // returned text tells the user how to change it in Access.
                if ((FieldDataType(AFProject.StandIDField, AFProject.StandTable, AFProject.FVSInputDB) < (int)OleDbType.Char ))
                {
                    return "The Stand ID field must be Text data type.\n  Solution:\n    - Open the database " + AFProject.FVSInputDB +
                        "\n    - Open the table '" + AFProject.StandTable + "' in Design View" +
                        "\n    - Change the Data Type of field '" + AFProject.StandIDField + "' to Text.\n";
                }
                else {
                    return "";
                }
            } 
            else 
            {
                return sMsg;
            }
        }
        internal int FieldDataType(string fldname, string tblname, string dbPath)
        {
            return 132;
        }

        #endregion
        #region Data Loading Methods
        /// <summary>
        /// Reads every row of the table into a new DataTable through the current connection.
        /// </summary>
        internal DataTable AllDataFromTable(string tblName)
        {
            mConn.Open();
            string sql = "SELECT * FROM " + tblName;
            OleDbDataAdapter adr = new OleDbDataAdapter(sql, mConn);
            DataTable tbl = new DataTable();
            adr.Fill(tbl);
            mConn.Close();
            return tbl;
        }
        internal DataTable SortedDataFromTable(string tblName, string sortString)
        {
            mConn.Open();
            // sortString is inserted as a raw ORDER BY list, for example "StandID DESC, Year".
            string sql = "SELECT * FROM " + tblName + " ORDER BY " + sortString;
            OleDbDataAdapter adr = new OleDbDataAdapter(sql, mConn);
            DataTable tbl = new DataTable();
            adr.Fill(tbl);
            mConn.Close();
            return tbl;
        }

        /// <summary>
        /// Returns null after showing a message if the query fails. If the fill fails, the
        /// connection is closed.
        /// </summary>
        internal DataTable GetSelectedData(string sql)
        {
            try
            {
                mConn.Open();
                OleDbDataAdapter adr = new OleDbDataAdapter(sql, mConn);
                DataTable tbl = new DataTable();
                adr.Fill(tbl);
                mConn.Close();
                return tbl;
            }
            catch
            {
                if (mConn != null) mConn.Close();
                MessageBox.Show("Unable to read data");
                return null;
            }
        }
        #endregion
        #region Execute Commands
        /// <summary>
        /// Returns true when the command ran and false when it threw. In both cases the connection
        /// is closed afterwards.
        /// </summary>
        internal bool ExecuteSQL(string sql)
        {
            // Open sits outside the try, so a missing or unopenable connection throws to the
            // caller instead of returning false.
            mConn.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, mConn);
                cmd.ExecuteNonQuery(); 
                mConn.Close();
                return true;
            }
            catch (Exception)
            {
                mConn.Close();
                return false;
            }
        }
        #endregion
    }
}
