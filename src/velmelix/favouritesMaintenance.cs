/*
 * Repairs entry dates in the favourites table and compacts the database file. correctEntryDates
 * reads every favourite, passes its date string through correctedDateString, and writes back only
 * the strings that changed. vacuumDb runs SQLite VACUUM and reports whether the file shrank. Both
 * methods open their own connection to Program.Velmelix_databaseFile and close it in finally, even
 * after an error has been shown in an infoBox.
 */
using ValteLor;
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace velmelix
{
	public class favouritesMaintenance
	{
		public favouritesMaintenance()
		{
		}
		
		/// <summary>
		/// Works on Program.Velmelix_databaseFile, the same file that
		/// vacuumDb opens.
		/// </summary>
		public static void correctEntryDates()
		{
			string execPath = Application.StartupPath;
			string dbFile = Program.Velmelix_databaseFile;
			string cnStr = "Data Source=" + dbFile + ";Version=3;";
			SQLiteConnection cnDb = new SQLiteConnection(cnStr);
			
			try
			{
				if (cnDb.State != ConnectionState.Open) {cnDb.Open();}

				string SqlSel = @"SELECT fa_id, fa_entry_date_string FROM favourites";
				SQLiteDataAdapter da = new SQLiteDataAdapter(SqlSel, cnDb);
				DataTable dtFavs = new DataTable();
				da.Fill(dtFavs);

				foreach (DataRow drFav in dtFavs.Rows)
				{
					string newDateString = correctedDateString(drFav["fa_entry_date_string"].ToString());
					// Only rows whose string changes are updated, so running this again on
					// corrected data writes nothing.
					if (drFav["fa_entry_date_string"].ToString() != newDateString)
					{
						string SqlUpdDate = @"UPDATE favourites SET fa_entry_date_string = @dateString WHERE fa_id = @id;";
						SQLiteCommand cmdUpd = new SQLiteCommand(SqlUpdDate, cnDb);
						cmdUpd.Parameters.AddWithValue("@dateString", newDateString);
						cmdUpd.Parameters.AddWithValue("@id", drFav["fa_id"]);
						cmdUpd.ExecuteNonQuery();
					}
				}
				
				cnDb.Close();
			}
			catch (Exception dex)
			{
				infoBox.Display("database could not be corrected: " + dex.Message);
			}
			finally
			{
				if (cnDb.State != ConnectionState.Closed) {cnDb.Close();}
			}
		}

		/// <summary>
		/// Pads year-month-day strings to the ten-character yyyy-mm-dd form. For example, 2021-3-15
		/// gets a zero at index 5 and becomes 2021-03-15, and 2021-11-5 gets one at index 8 and
		/// becomes 2021-11-05. The eight-character 2021-3-5 gets a zero at 7 and then at 5, giving
		/// 2021-03-05; inserting the later position first keeps the earlier index valid. 2021
		/// becomes 2021-01-01.
		/// </summary>
		static string correctedDateString(string p_oldDateString)
		{
			string oldDateString = p_oldDateString.Trim();
			string newDateString = p_oldDateString;
			int pos1 = 0;
			int pos2 = 0;
			// Strings of ten characters or fewer than four are returned trimmed. Lengths 5 to 7,
			// lengths of 11 or more, and nine-character strings with other dash positions fall
			// through and return the input unchanged and untrimmed.
			if (oldDateString.Length == 10 || oldDateString.Length < 4)
			{
				return oldDateString;
			}
			if (oldDateString.Length == 9)
			{
				pos1 = oldDateString.IndexOf("-");
				pos2 = oldDateString.LastIndexOf("-");
				if (pos1 == 4 && pos2 == 6)
				{
					newDateString = oldDateString.Insert(5, "0");
				}
				if (pos1 == 4 && pos2 == 7)
				{
					newDateString = oldDateString.Insert(8, "0");
				}
			}
			if (oldDateString.Length == 8)
			{
				newDateString = oldDateString.Insert(7, "0");
				newDateString = newDateString.Insert(5, "0");
			}
			if (oldDateString.Length == 4)
			{
				newDateString = oldDateString + "-01-01";
			}
			return newDateString;
		}
		
		public static void vacuumDb()
		{
			string dbFile = Program.Velmelix_databaseFile;
			string cnStr = "Data Source=" + dbFile + ";Version=3;";
			SQLiteConnection cnDb = new SQLiteConnection(cnStr);
			
			long initialFileSize = general.fileSize(dbFile);
			long finalFileSize = 0;
			
			try
			{
				if (cnDb.State != ConnectionState.Open) {cnDb.Open();}
				
				string SqlVac = "VACUUM";
				SQLiteCommand cmdVac = new SQLiteCommand(SqlVac, cnDb);
				cmdVac.ExecuteNonQuery();
				// The connection is closed, and only then is the size read, so the file after
				// VACUUM is compared with the size taken before opening.
				cnDb.Close();
				finalFileSize = general.fileSize(dbFile);
				if (finalFileSize < initialFileSize)
				{
					infoBox.Display("Database is OK, file size from " + string.Format("{0:n0}", initialFileSize) + " to " + string.Format("{0:n0}", finalFileSize) + " B.");
				}
				else
				{
					infoBox.Display("Database is OK");
				}
			}
			catch (Exception dex)
			{
				infoBox.Display("database could not be compressed: " + dex.Message);
			}
			finally
			{
				if (cnDb.State != ConnectionState.Closed) {cnDb.Close();}
			}
		}
	}
}
