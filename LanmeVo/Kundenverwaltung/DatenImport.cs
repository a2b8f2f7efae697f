/*
 * Lets the user pick measurement series from a source SQLite database and copy them, with their
 * customers, into a target database. On load it rewrites the source Kunden table to a fixed
 * layout, then lists each series that has a customer in a grid whose first column is a check box,
 * with start and stop times read from the series' own data table. On accept it attaches the source
 * to the target; for each checked row it reuses a matching target customer or copies the source
 * one, then copies the series table and its Messungen entry and points that entry at the target
 * customer. DBQuelle, DBZiel and resMan must be set before these run, and the connection, command,
 * adapter and reader fields are shared by both steps, the accept step replacing the connection
 * with one to the target.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Resources;

using Kundenverwaltung;

namespace Kundenverwaltung
{
    public partial class DatenImport : Form
    {	
	/// <summary>
	/// Supplies the text of the overwrite question shown when a series table already exists in the
	/// target.
	/// </summary>
	public ResourceManager resMan;
        /// <summary>
        /// Path of the database the series come from; loading reads and rewrites it, and accepting
        /// attaches it as DBImport.
        /// </summary>
        public string DBQuelle;
        /// <summary>
        /// Path of the database that receives the checked series.
        /// </summary>
        public string DBZiel;

        /// <summary>
        /// Load and the accept handler each open their own connection here and close it at their
        /// end.
        /// </summary>
        SQLiteConnection sql_connection;
        SQLiteCommand sql_command;
        SQLiteDataAdapter sql_adapter;
        SQLiteDataReader sql_reader;

	/// <summary>
	/// Grid source with ten string columns, filled row by row from Temp_DT_1; the select-all box
	/// checks its row count.
	/// </summary>
	DataTable Temp_DT;
	/// <summary>
	/// Raw result of the series and customer join, used only while Temp_DT is filled.
	/// </summary>
	DataTable Temp_DT_1;

        public DatenImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Quotes a table name for SQL by doubling inner double quotes and wrapping the result,
        /// e.g. a"b becomes "a""b"; series names are built into statements this way since table
        /// names cannot be parameters.
        /// </summary>
        private static string Bezeichner(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private void DatenImport_Load(object sender, EventArgs e)//Programm wird geladen
        {
            // Opens the source database; its Kunden table is rewritten to the layout below before
            // anything is listed.
            sql_connection = new SQLiteConnection("data source=" + DBQuelle);
            sql_command = sql_connection.CreateCommand();

            sql_connection.Open();
            SQLiteTransaction Transaktion = sql_connection.BeginTransaction();

            try
            {
                // The rows are read into memory first because the table is dropped and recreated
                // below, in one transaction, so a failure leaves the old table as it was.
                sql_command.CommandText = "SELECT *  FROM Kunden";
                sql_adapter = new SQLiteDataAdapter(sql_command.CommandText, sql_connection);
                DataTable DT = new DataTable();
                sql_adapter.Fill(DT);

                sql_command.CommandText = "DROP TABLE Kunden";
                sql_command.ExecuteNonQuery();

                //Tabelle Kunden
                sql_command.CommandText = "CREATE TABLE IF NOT EXISTS Kunden (" +
                                          "KundenID INTEGER PRIMARY KEY, " +
                                          "KundenNummer VARCHAR NOT NULL, " +
                                          "KundenName VARCHAR NOT NULL, " +
                                          "KundenVorname VARCHAR NOT NULL, " +
                                          "KundenAdresse VARCHAR NOT NULL, " +
                                          "KundenPLZ VARCHAR NOT NULL, " +
                                          "KundenOrt VARCHAR NOT NULL, " +
                                          "KundenLand VARCHAR NOT NULL, " + 
                                          "KundenTel VARCHAR NOT NULL, " +
                                          "KundenFax VARCHAR NOT NULL, " +
                                          "KundenEmail VARCHAR NOT NULL, " +
                                          "KundenWebsite VARCHAR NOT NULL, " +
                                          "Messung VARCHAR NOT NULL)";
                sql_command.ExecuteNonQuery();

                // Each row is written back with its own KundenID, so IDs referenced by Messungen
                // keep matching.
                foreach (DataRow row in DT.Rows)
                {
                    // Values are matched by position: row[0] goes to @p1 and row[i] to @p(i+1), so
                    // the source table's columns must follow this list's order; e.g. a 13-column
                    // row sends row[12] to @p13 for Messung.
                    sql_command.CommandText = "INSERT INTO Kunden (KundenID, KundenNummer, KundenName, KundenVorname, KundenAdresse, KundenPLZ, KundenOrt, KundenLand, KundenTel, KundenFax, KundenEmail, KundenWebsite, Messung) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)";
                    sql_command.Parameters.Clear();

                    // @p1 is typed Int32 to carry the key; every other parameter is a string.
                    SQLiteParameter para = sql_command.CreateParameter();
                    para.ParameterName = "@p1";
                    para.Direction = ParameterDirection.Input;
                    para.DbType = DbType.Int32;
                    sql_command.Parameters.Add(para);

                    // Adds one string parameter per column of the row, named from @p2 upward.
                    for(int i = 0; i < row.ItemArray.Length; i++)
                    {
                        para = sql_command.CreateParameter();
                        para.ParameterName = "@p" + (i + 2);
                        para.Direction = ParameterDirection.Input;
                        para.DbType = DbType.String;
                        sql_command.Parameters.Add(para);
                    }

                    sql_command.Parameters["@p1"].Value = row[0];

                    for(int i = 1; i < row.ItemArray.Length; i++)
                    {
                        // ToString turns a database NULL into an empty string, which the NOT NULL
                        // columns accept.
                        sql_command.Parameters["@p" + (i + 1)].Value = row[i].ToString();
                    }
                    sql_command.ExecuteNonQuery();
                }
                Transaktion.Commit();
            }
            catch (Exception ex)
            {
                Transaktion.Rollback();
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

	    // Inner join: a series whose KundenID has no customer in Kunden is not listed. Datei is
	    // the series' TableID, which the code below also uses as the name of its data table.
	    sql_command.CommandText = "SELECT Messungen.TableID AS Datei, Messungen.SerNum AS Sernum, Messungen.Lograte AS Lograte, Messungen.Messpunkte AS Messpunkte, Messungen.Bemerkung AS Bemerkung, K1.KundenName AS Kundenname, K1.KundenVorname AS Kundenvorname, K1.KundenNummer AS Kundennummer, K1.KundenAdresse, K1.KundenPLZ, K1.KundenOrt FROM Messungen INNER JOIN Kunden K1 ON K1.KundenID = Messungen.KundenID";
	    sql_adapter = new SQLiteDataAdapter(sql_command.CommandText, sql_connection);

	    Temp_DT = new DataTable();
	    Temp_DT_1 = new DataTable();
	    // After a failure in the layout step, shown above, loading still reaches this query.
	    sql_adapter.Fill(Temp_DT_1);
	    
	    // The order of these columns fixes the grid indices used below, each one higher because
	    // the designer's check box column stays at index 0.
	    Temp_DT.Columns.Add("Datei", typeof(string));
	    Temp_DT.Columns.Add("Seriennummer", typeof(string));
	    Temp_DT.Columns.Add("Startzeit", typeof(string));
	    Temp_DT.Columns.Add("Stoppzeit", typeof(string));
	    Temp_DT.Columns.Add("Lograte", typeof(string));
	    Temp_DT.Columns.Add("Messpunkte", typeof(string));
	    Temp_DT.Columns.Add("Bemerkung", typeof(string));
	    Temp_DT.Columns.Add("Nummer", typeof(string));
	    Temp_DT.Columns.Add("Name", typeof(string));
	    Temp_DT.Columns.Add("Vorname", typeof(string));
	    
	    int X = 0;
	    foreach (DataRow row in Temp_DT_1.Rows)
	    {
		// Rows.Add fills only Datei and Seriennummer; the rest are set through X, which equals the
		// index of the row just added since one row is added per pass.
		Temp_DT.Rows.Add(row["Datei"].ToString(), row["SerNum"].ToString());
		Temp_DT.Rows[X]["Lograte"] = row["Lograte"].ToString();
		Temp_DT.Rows[X]["Messpunkte"] = row["Messpunkte"].ToString();			
		Temp_DT.Rows[X]["Bemerkung"] = row["Bemerkung"].ToString();
		Temp_DT.Rows[X]["Nummer"] = row["Kundennummer"].ToString();
		Temp_DT.Rows[X]["Name"] = row["Kundenname"].ToString();
		Temp_DT.Rows[X]["Vorname"] = row["Kundenvorname"].ToString();

		// Start and stop are the smallest and largest Zeit values of the series table; an empty
		// table yields NULL, which Convert.ToString turns into an empty string.
		sql_command.CommandText = "SELECT MIN(Zeit) FROM " + Bezeichner(row["Datei"].ToString());
		Temp_DT.Rows[X]["Startzeit"] = Convert.ToString(sql_command.ExecuteScalar());
		sql_command.CommandText = "SELECT MAX(Zeit) FROM " + Bezeichner(row["Datei"].ToString());
		Temp_DT.Rows[X]["Stoppzeit"] = Convert.ToString(sql_command.ExecuteScalar());

		X++;
	    }
	    
	    // Binding appends the ten data columns after Column1, so index 0 is the check box and 1 to
	    // 10 are Datei to Vorname.
	    dataGridView1.DataSource = Temp_DT;
	    dataGridView1.Columns[0].HeaderText = " ";
	    dataGridView1.Columns[1].HeaderText = "Datei";
	    dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
	    dataGridView1.Columns[2].HeaderText = "Seriennummer";
	    dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
	    dataGridView1.Columns[3].HeaderText = "Startzeit";
	    dataGridView1.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
	    dataGridView1.Columns[4].HeaderText = "Stoppzeit";
	    dataGridView1.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
	    dataGridView1.Columns[5].HeaderText = "Lograte [s]";
	    dataGridView1.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
	    dataGridView1.Columns[6].HeaderText = "Messpunkte";
	    dataGridView1.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
	    dataGridView1.Columns[7].HeaderText = "Bemerkung";
	    dataGridView1.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
	    dataGridView1.Columns[8].HeaderText = "Nummer";
	    dataGridView1.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
	    dataGridView1.Columns[9].HeaderText = "Name";
	    dataGridView1.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
	    dataGridView1.Columns[10].HeaderText = "Vorname";
	    dataGridView1.Columns[10].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

	    // The accept handler opens its own connection, to the target.
	    sql_connection.Close();
	}

        private void button_Übernahme_Click(object sender, EventArgs e)
        {
            try
            {
		// Per checked row, the number of target customers equal to that row's source customer.
		int AnzahlGleiche = 0;
                
		// From here the shared connection and command point at the target database.
		sql_connection = new SQLiteConnection("data source=" + DBZiel);
		sql_command = sql_connection.CreateCommand();
		sql_connection.Open();
		
		// Attaching exposes the source tables under the DBImport prefix on the same connection, so
		// single statements can copy from one file into the other.
		sql_command.CommandText = "ATTACH DATABASE @DBQuelle AS DBImport";
		sql_command.Parameters.AddWithValue("@DBQuelle", DBQuelle);
		sql_command.ExecuteNonQuery();
		
		foreach (DataGridViewRow row in dataGridView1.Rows)
		{
		    // A check box cell never touched holds null, which Convert.ToBoolean reads as false.
		    bool markiert = Convert.ToBoolean(row.Cells[0].Value);
		    if(markiert == true)
	   	    {
			// Clearing also drops @DBQuelle; @TableID, the row's Datei, then serves every
			// statement of this pass.
			sql_command.Parameters.Clear();
			sql_command.Parameters.AddWithValue("@TableID", row.Cells[1].Value.ToString());

			sql_command.CommandText = "SELECT COUNT(KundenID) FROM Kunden";
			
			// ZielKundenID starts as the next free ID: 1 for an empty table, otherwise MAX+1, e.g. IDs 1, 2,
			// 7 give 8.
			int AnzahlKunden = Convert.ToInt32(sql_command.ExecuteScalar());
			int ZielKundenID = 1;

			if(AnzahlKunden > 0)
			{
		            sql_command.CommandText = "SELECT MAX(KundenID) FROM Kunden";
			    ZielKundenID = Convert.ToInt32(sql_command.ExecuteScalar()) + 1;		            
			}
		        
			sql_command.CommandText = "SELECT KundenID FROM DBImport.Messungen WHERE TableID=@TableID";
			// The source customer of this series, used to pick the row to copy.
			int QuellKundenID = Convert.ToInt32(sql_command.ExecuteScalar()); 

			// Compares ten fields of each target customer with those of the series' source
			// customer; KundenLand and Messung are not compared. A NULL on either side makes its =
			// test NULL, so such a customer never counts as equal.
			sql_command.CommandText = "SELECT COUNT(*) FROM Kunden WHERE KundenNummer = (SELECT IK.KundenNummer FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenName = (SELECT IK.KundenName FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenVorname = (SELECT IK.KundenVorname FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenAdresse = (SELECT IK.KundenAdresse FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenPLZ = (SELECT IK.KundenPLZ FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenOrt = (SELECT IK.KundenOrt FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenTel = (SELECT IK.KundenTel FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenFax = (SELECT IK.KundenFax FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenEmail = (SELECT IK.KundenEmail FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenWebsite = (SELECT IK.KundenWebsite FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID)";

			AnzahlGleiche = Convert.ToInt32(sql_command.ExecuteScalar());
			if(AnzahlGleiche == 0)
			{
			    // KundenID is left out so the target assigns a new key, which last_insert_rowid
			    // then reads.
			    sql_command.CommandText = "INSERT INTO Kunden (KundenNummer, KundenName, KundenVorname, KundenAdresse, KundenPLZ, KundenOrt, KundenLand, KundenTel, KundenFax, KundenEmail, KundenWebsite, Messung) SELECT KundenNummer, KundenName, KundenVorname, KundenAdresse, KundenPLZ, KundenOrt, KundenLand, KundenTel, KundenFax, KundenEmail, KundenWebsite, Messung FROM DBImport.Kunden WHERE KundenID='"+ QuellKundenID + "'";
			    sql_command.ExecuteNonQuery();

			    // ZielKundenID takes the ID just assigned to the copied customer.
			    sql_command.CommandText = "SELECT last_insert_rowid() AS KundenID";
			}
			else
			{
			    // With a match, ZielKundenID becomes that customer's ID. If several match, the last row read
			    // wins.
			    sql_command.CommandText = "SELECT KundenID FROM Kunden WHERE KundenNummer = (SELECT IK.KundenNummer FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenName = (SELECT IK.KundenName FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenVorname = (SELECT IK.KundenVorname FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenAdresse = (SELECT IK.KundenAdresse FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenPLZ = (SELECT IK.KundenPLZ FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenOrt = (SELECT IK.KundenOrt FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenTel = (SELECT IK.KundenTel FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenFax = (SELECT IK.KundenFax FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenEmail = (SELECT IK.KundenEmail FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID) AND KundenWebsite = (SELECT IK.KundenWebsite FROM DBImport.Kunden IK INNER JOIN DBImport.Messungen IM ON IK.KundenID = IM.KundenID WHERE TableID=@TableID)";
			    
			}
			    // Runs whichever of the two queries the branch above chose.
			    sql_reader = sql_command.ExecuteReader();
			    while (sql_reader.Read())
			    {
				ZielKundenID = sql_reader.GetInt32(sql_reader.GetOrdinal("KundenID"));
			    }
			    sql_reader.Close();
			    
			    // A failure inside this block undoes the series' statements in it and is shown,
			    // and the loop goes on with the next row.
			    SQLiteTransaction Transaktion = sql_connection.BeginTransaction();
			    // The customer copy above ran before this transaction began, so a rollback here
			    // leaves that customer in the target.
			    try
			    {
			    List<string> listTableNames = new List<string>();

			    // Unqualified sqlite_master is that of the main, target database, so only the
			    // target's tables are listed.
			    sql_command.CommandText = "SELECT * FROM sqlite_master WHERE type='table'";
			    sql_reader = sql_command.ExecuteReader();
			    while (sql_reader.Read())
			    {
				listTableNames.Add(sql_reader.GetString(sql_reader.GetOrdinal("name")));
			    }
			    sql_reader.Close();
			    

			    bool vorArchivdatum = false;
			    // vorArchivdatum becomes true when the target already has a table named like this
			    // series.
			    foreach (string data in listTableNames)
			    {
				if (data == row.Cells[1].Value.ToString())
			 	vorArchivdatum = true;			
			    }
						    
			    if (vorArchivdatum == true)
			    {
				// Answering No skips this series; the transaction, with nothing in it, is still
				// committed.
				if(MessageBox.Show(row.Cells[1].Value.ToString() + " " + resMan.GetString("String_Code_Datenimport_Overwrite"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
				    // The existing table is replaced rather than merged, so its rows are gone.
				    sql_command.CommandText = "DROP TABLE IF EXISTS " + Bezeichner(row.Cells[1].Value.ToString());
				    sql_command.ExecuteNonQuery();
				    
				    // The layout follows the name's prefix: LOG220 gets TL, RH and TLext, KM410
				    // gets CO2, TL, RH and CO, any other name CO2, TL and RH, each after Zeit.
				    if(row.Cells[1].Value.ToString().StartsWith("LOG220"))
				    	sql_command.CommandText = "CREATE TABLE IF NOT EXISTS " + Bezeichner(row.Cells[1].Value.ToString()) + " (Zeit varchar(20), TL double, RH double, TLext double)";
				    else
				    {
					if(row.Cells[1].Value.ToString().StartsWith("KM410"))
				   	sql_command.CommandText = "CREATE TABLE IF NOT EXISTS " + Bezeichner(row.Cells[1].Value.ToString()) + " (Zeit varchar(20), CO2 double, TL double, RH double, CO double)";
					else	
				   	sql_command.CommandText = "CREATE TABLE IF NOT EXISTS " + Bezeichner(row.Cells[1].Value.ToString()) + " (Zeit varchar(20), CO2 double, TL double, RH double)";
				    }

				    sql_command.ExecuteNonQuery();
				    // SELECT * copies by column position, so the source table needs the same
				    // number and order of columns as the layout just created.
				    sql_command.CommandText = "INSERT INTO " + Bezeichner(row.Cells[1].Value.ToString()) + " SELECT * FROM DBImport." + Bezeichner(row.Cells[1].Value.ToString());
				    sql_command.ExecuteNonQuery();

				    // The old Messungen entry is removed before the source entry is copied, so the
				    // series is not listed twice.
				    sql_command.CommandText = "DELETE FROM Messungen WHERE TableID=@TableID";
				    sql_command.ExecuteNonQuery();

				    sql_command.CommandText = "INSERT INTO Messungen (KundenID, TableID, TableName, Version, Lograte, Messpunkte, SerNum, Bemerkung) SELECT KundenID, TableID, TableName, Version, Lograte, Messpunkte, SerNum, Bemerkung FROM DBImport.Messungen WHERE TableID=@TableID";
				    sql_command.ExecuteNonQuery();

				    // The copied entry still carries the source KundenID. It is repointed to the
				    // target customer ZielKundenID.
				    sql_command.CommandText = "UPDATE Messungen SET KundenID='" + ZielKundenID + "' WHERE TableID=@TableID";
				    sql_command.ExecuteNonQuery();
				}
			    }
			    else
			    {
				// Same prefix rule and layouts as in the overwrite branch.
				if(row.Cells[1].Value.ToString().StartsWith("LOG220"))
				    sql_command.CommandText = "CREATE TABLE IF NOT EXISTS " + Bezeichner(row.Cells[1].Value.ToString()) + " (Zeit varchar(20), TL double, RH double, TLext double)";
				else
				{
				    if(row.Cells[1].Value.ToString().StartsWith("KM410"))
				   	sql_command.CommandText = "CREATE TABLE IF NOT EXISTS " + Bezeichner(row.Cells[1].Value.ToString()) + " (Zeit varchar(20), CO2 double, TL double, RH double, CO double)";
				    else
				   	sql_command.CommandText = "CREATE TABLE IF NOT EXISTS " + Bezeichner(row.Cells[1].Value.ToString()) + " (Zeit varchar(20), CO2 double, TL double, RH double)";
				}

				sql_command.ExecuteNonQuery();
				sql_command.CommandText = "INSERT INTO " + Bezeichner(row.Cells[1].Value.ToString()) + " SELECT * FROM DBImport." + Bezeichner(row.Cells[1].Value.ToString());
				sql_command.ExecuteNonQuery();


				// As above, the source KundenID copied here is replaced by ZielKundenID next.
				sql_command.CommandText = "INSERT INTO Messungen (KundenID, TableID, TableName, Version, Lograte, Messpunkte, SerNum, Bemerkung) SELECT KundenID, TableID, TableName, Version, Lograte, Messpunkte, SerNum, Bemerkung FROM DBImport.Messungen WHERE TableID=@TableID";
				sql_command.ExecuteNonQuery();

				sql_command.CommandText = "UPDATE Messungen SET KundenID='" + ZielKundenID + "' WHERE TableID=@TableID";
				sql_command.ExecuteNonQuery();
			    }
			    // Committing makes this series' table and entry permanent before the next row is
			    // handled.
			    Transaktion.Commit();
			    }
			    catch (Exception ex)
			    {
				Transaktion.Rollback();
				MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			    }
		   }
		}
	    }
	    catch (Exception ex)
	    {
		// Errors outside the per-series transaction, such as a failed ATTACH or query before it,
		// end the loop; series already committed stay in the target.
		MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
	    }
	    finally
	    {
	        // The form closes after accepting whether or not an error occurred.
	        sql_connection.Close();
	        this.Close();
	    }
	}

	private void button_Abbrechen_Click(object sender, EventArgs e)
        {
            // Leaves the target untouched; a rewrite of the source Kunden table committed on load
            // stays.
            this.Close();
        }

	private void checkBox_AlleMarkieren_CheckedChanged(object sender, EventArgs e)
	{
	    try
	    {
		// Temp_DT is null if loading failed before creating it; the resulting exception is
		// swallowed by the empty catch below.
		if (Temp_DT.Rows.Count > 0)
		{
		    foreach (DataGridViewRow row in dataGridView1.Rows)
		    {
			// Every row takes the box's state, so clearing the box also unchecks all rows.
			row.Cells[0].Value = checkBox_AlleMarkieren.Checked;
		    }
		}
	    }
	    catch
	    {}
	}
    }
}
