/*
 * Builds a two-level customer tree and shows the measurement a user picks in it. Customers from
 * the Kunden table become top-level nodes, and each measurement table hangs under the customer
 * whose ID is stored for it in Messungen. Selecting a table node loads that table's metadata into
 * the labels and its rows into the Buffer_* lists, then redraws the graph. A context menu
 * reassigns the measurement to another customer, after which the tree is rebuilt and the table
 * reselected. Every method reuses the shared sql_connection, sql_command and sql_reader fields and
 * opens and closes the connection itself, so FillCustomerTree is only called while the connection
 * is closed.
 */
#define NEWDATABASE

using System;
using System.ComponentModel;
using System.Data.SQLite;			// SQLite Datenbank Classes
using System.Data;
using System.Data.Odbc;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Media;

using System.Resources;
using System.Globalization;

using ValneNix;

using ZedGraph;

using UpdateInfo;
using Kundenverwaltung;

namespace LanmeVo {
	public partial class Form1 : Form {

#region Kunden Baumansicht

		/// <summary>
		/// Rebuilds the whole tree from scratch: the measurement-to-customer map first, then one
		/// customer per Kunden row, each with its measurement tables as children.
		/// </summary>
		private void FillCustomerTree() {
			string Name, Vorname, Nummer, Adresse, PLZ, Ort, Land, Tel, Fax, Email, Website, Messung;
			int ID;
			TreeNode NewNode;
			TreeNode newSubNode;
			CustomerID KundenID;

			// Fetched before this method opens sql_connection, because KundeMessungen opens and
			// closes the same connection itself.
			String[,] Kundenliste = KundeMessungen();

			treeView_Kunden.Nodes.Clear();
			// The root's Tag is cleared on the next line so it can be told apart from customer and
			// measurement nodes, which all carry a CustomerID.
			MainNode = treeView_Kunden.Nodes.Add(resMan.GetString("String_Code_TreeView_Kunden"));

			//Tag des Headers löschen
			MainNode.Tag = null;

			#region SQL Verbindung zur ersten Ebene öffnen
			sql_connection.Open();
			sql_command = sql_connection.CreateCommand();
			sql_command.CommandText = "SELECT * FROM Kunden ORDER BY KundenName ASC, KundenVorname ASC";
			sql_reader = sql_command.ExecuteReader();
			#endregion

			while (sql_reader.Read()) {
				// The locals are reset on every row so that a blank column shows as "" instead of
				// carrying over the previous customer's value.
				Name = ""; Vorname = ""; Nummer = ""; Adresse = ""; PLZ = ""; Ort = ""; Land = ""; Tel = ""; Fax = ""; Email = ""; Website = ""; Messung = "";
				ID = sql_reader.GetInt32(sql_reader.GetOrdinal("KundenID"));

				Name = sql_reader.GetString(sql_reader.GetOrdinal("KundenName"));
				// DBNull.ToString() returns "", so NULL columns are skipped here rather than
				// passed to GetString.
				if (sql_reader["KundenVorname"].ToString() != "") Vorname = sql_reader.GetString(sql_reader.GetOrdinal("KundenVorname"));
				Nummer = sql_reader.GetString(sql_reader.GetOrdinal("KundenNummer"));
				if (sql_reader["KundenAdresse"].ToString() != "") Adresse = sql_reader.GetString(sql_reader.GetOrdinal("KundenAdresse"));
				if (sql_reader["KundenPLZ"].ToString() != "") PLZ = sql_reader.GetString(sql_reader.GetOrdinal("KundenPLZ"));
				if (sql_reader["KundenOrt"].ToString() != "") Ort = sql_reader.GetString(sql_reader.GetOrdinal("KundenOrt"));
				if (sql_reader["KundenLand"].ToString() != "") Land = sql_reader.GetString(sql_reader.GetOrdinal("KundenLand"));
				if (sql_reader["KundenTel"].ToString() != "") Tel = sql_reader.GetString(sql_reader.GetOrdinal("KundenTel"));
				if (sql_reader["KundenFax"].ToString() != "") Fax = sql_reader.GetString(sql_reader.GetOrdinal("KundenFax"));
				if (sql_reader["KundenEmail"].ToString() != "") Email = sql_reader.GetString(sql_reader.GetOrdinal("KundenEmail"));
				if (sql_reader["KundenWebsite"].ToString() != "") Website = sql_reader.GetString(sql_reader.GetOrdinal("KundenWebsite"));
				if (sql_reader["Messung"].ToString() != "") Messung = sql_reader.GetString(sql_reader.GetOrdinal("Messung"));

				// KundenID is a value type filled field by field, so each Tag assignment below
				// stores its own boxed copy of this row's data.
				KundenID.Id = ID; 
				KundenID.CustomerName = Name;
				KundenID.CustomerNumber = Nummer;
				KundenID.Kundenvorname = Vorname;
				KundenID.KundenAdresse = Adresse;
				KundenID.KundenPLZ = PLZ;
				KundenID.KundenOrt = Ort;
				KundenID.KundenLand = Land;
				KundenID.KundenTel = Tel;
				KundenID.KundenFax = Fax;
				KundenID.KundenEmail = Email;
				KundenID.KundenWebsite = Website;
				KundenID.KundenMessung = Messung;

				// A direct child whose text equals the surname alone is reused only when it is
				// this customer's own node; every other customer gets a node of its own.
				NewNode = FindNode(MainNode, Name);

				// A new node reads "Name, Vorname", or just the surname when there is no first
				// name.
				if (NewNode == null || ((CustomerID)NewNode.Tag).Id != ID) {
					if (Vorname != "")
						NewNode = MainNode.Nodes.Add(Name + ", " + Vorname);
					else NewNode = MainNode.Nodes.Add(Name);

					NewNode.Tag = KundenID;
				}

				newSubNode = NewNode;

				// Kundenliste is [2, n], so Length / 2 is the number of tables n; e.g. 5 tables
				// give Length 10 and i runs 0 to 4.
				for (int i = 0; i < Kundenliste.Length / 2; i++) {
					// The IDs are compared as strings. A table whose stored ID is null, or matches
					// no customer, gets no node in the tree.
					if (Kundenliste[1, i] == ID.ToString()) {
						NewNode = newSubNode.Nodes.Add(Kundenliste[0, i]);
						NewNode.Tag = KundenID;
					}
				}

			}

			sql_reader.Close();

			sql_connection.Close();

			treeView_Kunden.Enabled = true;

			// Den letzten Eintrag auswählen
			try {
				treeView_Kunden.SelectedNode = null;
				// Only a top-level node whose text is exactly "0" triggers a selection, and its
				// last child is chosen. Errors here are swallowed so that a rebuild never fails on
				// selection.
				foreach (TreeNode tn in treeView_Kunden.Nodes[0].Nodes) {
					if (tn.Text == "0") {
						treeView_Kunden.SelectedNode = tn.LastNode;
						tn.EnsureVisible();
					}
				}

			} catch {

			}
		}

		private string[,] KundeMessungen() {

			// Column i describes one table: row 0 holds its name and row 1 the KundenID from
			// Messungen as text. The size comes from CountTables, so it must agree with what
			// GetTableNames returns.
			string[,] KundeMessung = new string[2, CountTables()];	//Array[KundenID,Datenbankname]

			try {

				String[] TableNames = GetTableNames();

				sql_connection.Open();

				sql_command = sql_connection.CreateCommand();

				int i = 0;

				foreach (string Tabelle in TableNames){
					try {

						KundeMessung[0, i] = Tabelle;

						sql_command.CommandText = "SELECT * FROM Messungen WHERE TableID=@TableID";
						sql_command.Parameters.Clear();
						sql_command.Parameters.AddWithValue("@TableID", Tabelle);

						sql_reader = sql_command.ExecuteReader();

						// When several Messungen rows share this TableID, the last one read wins.
						// When none match, row 1 stays null.
						while (sql_reader.Read()) {
							KundeMessung[1, i] = sql_reader.GetInt32(sql_reader.GetOrdinal("KundenID")).ToString();
						}
						sql_reader.Close();
					} catch {

						// A failed lookup marks the table as belonging to customer "0". The inner
						// try also swallows the write when i lies beyond the array, which happens
						// if there are more names than CountTables counted.
						try {
							KundeMessung[1, i] = "0";
						} catch {

						}

					}

					i++;
				}
			} finally {
				sql_connection.Close();
			}

			return KundeMessung;

		}

		/// <summary>
		/// Searches only the direct children of baseNode, not deeper levels. It returns the first
		/// node whose text matches exactly (case-sensitive), or null if none does.
		/// </summary>
		private TreeNode FindNode(TreeNode baseNode, string searchText) {
			if (baseNode.Nodes.Count > 0) {
				foreach (TreeNode tn in baseNode.Nodes) {
					if (tn.Text == searchText) return tn;
				}
			}
			return null;
		}

#endregion

#region Abfrage Datenbank
		/// <summary>
		/// Table names cannot be bound as SQL parameters, so they are bracket-quoted instead, with
		/// any ']' doubled; e.g. "a]b" becomes "[a]]b]" and null becomes "[]".
		/// </summary>
		private static string QuoteTableName(string name) {
			return "[" + (name ?? "").Replace("]", "]]") + "]";
		}

		/// <summary>
		/// Loads the selected measurement table. The buffers are cleared first, so a failed load
		/// leaves an empty graph data set instead of stale values.
		/// </summary>
		private void treeView_Kunden_AfterSelect(object sender, TreeViewEventArgs e) {
			Buffer_CO2.Clear();
			Buffer_RH.Clear();
			Buffer_TL.Clear();
			Buffer_TLext.Clear();
			Buffer_Zeit.Clear();
		    Buffer_CO.Clear();
		    try {
		        if (CountTables() > 0) {
		            // Only nodes whose text starts with CDL, KM or LOG220 change the selection. A
		            // customer node or the root leaves SelectedDBEntry as it was, so the
		            // previously chosen table is loaded again.
		            if (e.Node.Text.StartsWith("CDL") || e.Node.Text.StartsWith("KM") || e.Node.Text.StartsWith("LOG220")) {
		                {
		                    SelectedDBEntry = e.Node.Text;
		                    SelectedCustomer = (CustomerID)e.Node.Tag;
		                }
		            }
		            sql_connection.Open();
		            sql_command = sql_connection.CreateCommand();
		            sql_command.CommandText = "SELECT * FROM " + QuoteTableName(SelectedDBEntry);
		            sql_reader = sql_command.ExecuteReader();
		            // Only the first row is read here; its Zeit text must match "yyyy-MM-dd
		            // HH:mm:ss" exactly, otherwise the outer catch ends the load.
		            sql_reader.Read();

		            //Startzeit auslesen 
		            CDL210_Startzeit_DB = System.DateTime.ParseExact(sql_reader["Zeit"].ToString(), "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		            sql_reader.Close();

		            sql_command.CommandText = "SELECT * FROM Messungen WHERE TableID=@TableID";
		            sql_command.Parameters.Clear();
		            sql_command.Parameters.AddWithValue("@TableID", SelectedDBEntry);
		            sql_reader = sql_command.ExecuteReader();
		            sql_reader.Read();

		            //Datenbankwerte auslesen
		            CDL210_Lograte_DB = Convert.ToInt32(sql_reader["Lograte"].ToString());
		            CDL210_Messpunkte_DB = Convert.ToInt32(sql_reader["Messpunkte"].ToString());

		            //Datenbasistest
		            try {
		                // The placeholder is set first so that it remains on the label if reading
		                // SerNum throws.
		                CDL210_SerNum_DB = "--------"; //Nur falls auch keine Seriennummer gefunden wird
		                CDL210_SerNum_DB = sql_reader["SerNum"].ToString();
		            } catch {

		            }

		            //Bemerkung lesen, das laden der Datenbank erzeugt ein textchanged event
		            //Aus diesem grund Vorher den handler entfernen.
		            try {
		                try {
		                    // Assigning Text raises TextChanged. The handler is detached first so
		                    // that loading does not run it, and the finally block attaches it
		                    // again even if reading Bemerkung fails.
		                    textBox_Bemerkung.TextChanged -= new System.EventHandler(textBox_Bemerkung_TextChanged);
		                    textBox_Bemerkung.Text = sql_reader["Bemerkung"].ToString();
		                } catch (Exception) {
		                    textBox_Bemerkung.Text = "";
		                }
		            } finally {
		                // Subscribe again to the textBox_Bemerkung_TextChanged event
		                textBox_Bemerkung.TextChanged += new System.EventHandler(textBox_Bemerkung_TextChanged);
		            }

		            //Datenbasistest
		            try {
		                CDL210_Version_DB = "--------";
		                CDL210_Version_DB = sql_reader["Version"].ToString();
		            } catch (System.Exception) {
		            }


		            sql_reader.Close();


		            // Timing durch zählen der Lograte und Messpunkte
		            TimeSpan LaengeVersuch = TimeSpan.FromSeconds((CDL210_Messpunkte_DB - 1) * CDL210_Lograte_DB);
		            CDL210_Stoppzeit_DB = CDL210_Startzeit_DB + LaengeVersuch;

		            // Labels in der Datenbankanzeige
		            label_Startzeit.Text = resMan.GetString("String_Code_Label_Startzeit");
		            label_Startzeit_Value.Text = CDL210_Startzeit_DB.ToString();
		            label_Stoppzeit.Text = resMan.GetString("String_Code_Label_Stoppzeit");
		            label_Stoppzeit_Value.Text = CDL210_Stoppzeit_DB.ToString();
		            label_Lograte.Text = resMan.GetString("String_Code_Label_Lograte");
		            label_Lograte_Value.Text = CDL210_Lograte_DB + " s";
		            label_Messpunkte.Text = resMan.GetString("String_Code_Label_Messwerte");
		            label_Messpunkte_Value.Text = CDL210_Messpunkte_DB.ToString();
		            label_Seriennummer.Text = resMan.GetString("String_Code_Label_SerNum");
		            label_Seriennummer_Value.Text = CDL210_SerNum_DB.ToString();
		            label_Firmware.Text = resMan.GetString("String_Code_Label_Firmware");
		            label_Firmware_Value.Text = CDL210_Version_DB.ToString();


		            // Graphendarstellung
		            sql_command.CommandText = "SELECT * FROM " + QuoteTableName(SelectedDBEntry);
		            sql_command.Parameters.Clear();
		            sql_reader = sql_command.ExecuteReader();
		            // Each row is read inside its own try. A row that throws is abandoned at that
		            // column, and any values already appended from that row remain in their
		            // buffers.
		            while (sql_reader.Read()) {
						try {
							if (SelectedDBEntry.StartsWith("LOG220")) {
								Buffer_Zeit.Add(sql_reader.GetDateTime(sql_reader.GetOrdinal("Zeit")));
								Buffer_TL.Add(sql_reader.GetDouble(sql_reader.GetOrdinal("TL")));
								Buffer_RH.Add(sql_reader.GetDouble(sql_reader.GetOrdinal("RH")));
								Buffer_TLext.Add(sql_reader.GetDouble(sql_reader.GetOrdinal("TLext")));
							} else {
								Buffer_TL.Add(sql_reader.GetDouble(sql_reader.GetOrdinal("TL")));		// Lufttemperatur
								Buffer_CO2.Add(sql_reader.GetDouble(sql_reader.GetOrdinal("CO2")));		// Kohlendioxid
								Buffer_RH.Add(sql_reader.GetDouble(sql_reader.GetOrdinal("RH")));		// Luftfeuchtigkeit
								Buffer_Zeit.Add(sql_reader.GetDateTime(sql_reader.GetOrdinal("Zeit")));	// Zeit
								if (SelectedDBEntry.StartsWith("KM")) Buffer_CO.Add(sql_reader.GetDouble(sql_reader.GetOrdinal("CO")));		// Kohlenmonoxid
							}
						} catch {

						}
		            }
		            sql_reader.Close();
		            sql_connection.Close();

					// CO is offered only for KM tables. LOG220 tables have no CO2 or CO column, so
					// those boxes are unchecked and disabled for them, while TLext is enabled only
					// for LOG220.
					if (SelectedDBEntry.StartsWith("KM")) checkBox_CO.Enabled = true; else checkBox_CO.Enabled = false;

					if (SelectedDBEntry.StartsWith("LOG220")) {
						checkBox_CO2.Checked = false;
						checkBox_CO2.Enabled = false;
						checkBox_TLext.Enabled = true;
						checkBox_CO.Checked = false;
						checkBox_CO.Enabled = false;
					} else {
						checkBox_CO2.Enabled = true;
						checkBox_TLext.Enabled = false;
					}

		            DrawGraphic();
		            zedGraphControl1.RestoreScale(zedGraphControl1.GraphPane);

		        }
		    } catch {
		        // Any failure during the load, including a missing or empty table or an unparsable
		        // start time, just closes the connection. The labels keep their previous values.
		        sql_connection.Close();
		    }
		}
#endregion
        /// <summary>
        /// Stores Kunde as the customer ID of the currently selected table. The tree is rebuilt in
        /// finally, so it is refreshed even when the update fails.
        /// </summary>
        private void UpdateCustomerNumber(string Kunde) {
            try {
                sql_connection.Open();
                sql_command = sql_connection.CreateCommand();
                sql_command.CommandText = "UPDATE Messungen SET KundenID=@KundenID WHERE TableID=@TableID";
                sql_command.Parameters.AddWithValue("@KundenID", Kunde);
                sql_command.Parameters.AddWithValue("@TableID", SelectedDBEntry);
                sql_command.ExecuteNonQuery();
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } finally {
                sql_connection.Close();
                FillCustomerTree();
            }
        }

		#region Contextmenü Datensatz Kunden geben oder abnehmen
		/// <summary>
		/// Fills the customer combo box each time the context menu opens and preselects the
		/// customer currently stored for SelectedDBEntry.
		/// </summary>
		private void contextMenuStrip_Logvorgänge_Opening(object sender, System.ComponentModel.CancelEventArgs e) {

			string Vorname = "";
			string Kundenname = "";
            string KundeDerMessung = "0";
            // Detached while items are added and preselected, so that setting SelectedIndex here
            // does not write an assignment to the database.
            toolStripComboBox_Kunden.SelectedIndexChanged -= new System.EventHandler(this.toolStripComboBox_Kunden_SelectedIndexChanged);
			toolStripComboBox_Kunden.Items.Clear();

			//Menüeinträge des Contextmenustrip ereugen
			sql_connection.Open();
			sql_command = sql_connection.CreateCommand();
			sql_command.CommandText = "SELECT COUNT(*) FROM Kunden ORDER BY KundenName ASC, KundenVorname ASC";
			int nr = Convert.ToInt32(sql_command.ExecuteScalar());

			if (nr > 0) {
				sql_command.CommandText = "SELECT * FROM Kunden ORDER BY KundenName ASC, KundenVorname ASC";
				sql_reader = sql_command.ExecuteReader();

				while (sql_reader.Read()) {
					Vorname = "";
					Kundenname = sql_reader.GetString(sql_reader.GetOrdinal("KundenName"));
					if (sql_reader["KundenVorname"].ToString() != "") Vorname = sql_reader.GetString(sql_reader.GetOrdinal("KundenVorname"));
					if (Vorname != "") Kundenname = Kundenname + ", " + Vorname;

					// Each item pairs the same "Name, Vorname" text used by the tree nodes with
					// the customer's KundenID, which the selection handler reads back through
					// getID().
					toolStripComboBox_Kunden.Items.Add(new ComboItem(Kundenname, sql_reader.GetInt32(sql_reader.GetOrdinal("KundenID"))));
				}

				sql_reader.Close();


				sql_command.CommandText = "SELECT * FROM Kunden INNER JOIN Messungen ON (Kunden.KundenID = Messungen.KundenID) WHERE TableID=@TableID";
				sql_command.Parameters.Clear();
				sql_command.Parameters.AddWithValue("@TableID", SelectedDBEntry);
				sql_reader = sql_command.ExecuteReader();

				while (sql_reader.Read()) {
					// If several rows match, the last one wins. With no match, KundeDerMessung stays "0" and no
					// entry is preselected unless a customer displays as "0".
					KundeDerMessung = sql_reader.GetString(sql_reader.GetOrdinal("KundenName"));
					if (sql_reader["KundenVorname"].ToString() != "") KundeDerMessung = KundeDerMessung + ", " + sql_reader.GetString(sql_reader.GetOrdinal("KundenVorname"));
				}
				sql_reader.Close();


				// The match is made by comparing display text against each item's ToString(). If
				// two customers display the same text, the first one in the list is selected.
				int i = -1;
				foreach (ComboItem check in toolStripComboBox_Kunden.Items) {
					i++;
					if (check.ToString() == KundeDerMessung) {
						toolStripComboBox_Kunden.SelectedIndex = i;
						break;
					}
				}
			}
			sql_connection.Close();

		   toolStripComboBox_Kunden.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_Kunden_SelectedIndexChanged);
		}

		/// <summary>
		/// Assigns the table under the stored mouse position to the chosen customer inside a
		/// transaction, then rebuilds the tree and reselects that table.
		/// </summary>
		private void toolStripComboBox_Kunden_SelectedIndexChanged(object sender, EventArgs e) {
			ComboItem item = (ComboItem)toolStripComboBox_Kunden.SelectedItem;

			int Id = item.getID();

			// The table name comes from the node at MousePos in tree coordinates, not from
			// SelectedDBEntry, so it depends on where the menu was opened.
			TreeNode node = treeView_Kunden.GetNodeAt(MousePos);

			try {
				//Angeklickten Datensatz auslesen
				sql_connection.Open();

				sql_transaction = sql_connection.BeginTransaction();
				sql_command = new SQLiteCommand(sql_connection);
				sql_command.CommandText = "UPDATE Messungen SET KundenID=@p1 WHERE TableID=@TableID";
				sql_command.Transaction = sql_transaction;
				sql_command.Prepare();

				sql_command.Parameters.Clear();
				// param1 is a shared field. The lookup of "@p1" below only resolves if param1
				// carries that name.
				param1.DbType = System.Data.DbType.Int32;
				sql_command.Parameters.Add(param1);
				sql_command.Parameters.AddWithValue("@TableID", node.Text);

				sql_command.Parameters["@p1"].Value = Id;

				sql_command.ExecuteNonQuery();
				sql_transaction.Commit();

				sql_transaction.Dispose();

			} catch (Exception ex) {
				MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} finally {
				sql_connection.Close();
			}

			contextMenuStrip_Logvorgänge.Close();
			// The rebuild clears every node, but the detached node still holds its Text, which is
			// then used to find and select the new node with the same name.
			FillCustomerTree();
			TreeviewSelectDatensatz(node.Text);

		}

		/// <summary>
		/// Collapses the tree, then selects every second-level node whose text matches TableName;
		/// if there are several, the last one stays selected. Setting SelectedNode raises
		/// AfterSelect, which reloads the graph for that table.
		/// </summary>
		private void TreeviewSelectDatensatz(String TableName) {
			try {
				treeView_Kunden.CollapseAll();
			foreach (TreeNode node1 in MainNode.Nodes) {
				foreach (TreeNode node2 in node1.Nodes) {
					if (node2.Text == TableName) {
						node2.Expand();
						treeView_Kunden.SelectedNode = node2;
					}
				}
			} 
			} catch {
				
			}
		}
		#endregion
	}
}
