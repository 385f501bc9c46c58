/*
 * Writes test results to MySQL through one connection held for the object's lifetime. The expected
 * order is create_schemata, which uses its own connection without a database, then connect_to_DB,
 * the two create_*table calls, add_product, any number of add_ergebnis calls and finally
 * disconnect_to_DB. add_product opens a transaction and remembers the new row id, and each
 * add_ergebnis row points to that id; nothing becomes visible to others until disconnect_to_DB
 * commits.
 */
using System;
using MySql.Data.MySqlClient;

namespace GUI.Global
{
    /// <summary>
    /// Speichert die Prüfergebnisse in MySQL/MariaDB: Tabelle produkt (ein Satz je Prüfling) und
    /// Tabelle ergebnis (die Prüfschritte dazu). Fehler werden geworfen, Pruefung_save wiederholt;
    /// ein Versuch speichert Produkt und Ergebnisse ganz oder gar nicht.
    /// </summary>
    public class datenbank : IDisposable
    {
        /// <summary>
        /// Connection settings from the constructor, read again each time get_connection_string
        /// builds a string.
        /// </summary>
        private string adresse;
        private string user;
        private string pass;
        private string name;
        private Pruefsystem_allg.allgemein alg;
        private string log_pfad;

        /// <summary>
        /// Opened by connect_to_DB; every command except the one in create_schemata runs on it.
        /// </summary>
        private MySqlConnection con;

        // Produkt und Ergebnisse eines Versuchs; ohne Commit verwirft Dispose sie
        private MySqlTransaction trans;

        // id des zuletzt gespeicherten Produkts
        private long produkt_id = 0;

        public datenbank(string adresse, string user, string pass, string name, string config_dir, Pruefsystem_allg.allgemein alg, string log_pfad)
        {
            this.adresse = adresse;
            this.user = user;
            this.pass = pass;
            this.name = name;
            this.alg = alg;
            this.log_pfad = log_pfad;
        }

        private string get_connection_string(bool mit_db)
        {
            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder();
            csb.Server = adresse;
            csb.UserID = user;
            csb.Password = pass;
            // Left without a database for create_schemata, because MySQL refuses a connection to a
            // database that does not exist yet.
            if (mit_db)
                csb.Database = name;
            return csb.ConnectionString;
        }

        // Name als Bezeichner in Backticks
        private string quote(string bezeichner)
        {
            // Doubles embedded backticks, so a name a`b becomes `a``b` and cannot end the
            // identifier early.
            return "`" + bezeichner.Replace("`", "``") + "`";
        }

        // legt die Datenbank an, falls sie fehlt
        public void create_schemata()
        {
            using (MySqlConnection con_schema = new MySqlConnection(get_connection_string(false)))
            {
                con_schema.Open();
                // IF NOT EXISTS leaves an existing database unchanged, including its character
                // set.
                using (MySqlCommand cmd = new MySqlCommand("CREATE DATABASE IF NOT EXISTS " + quote(name) + " CHARACTER SET utf8mb4", con_schema))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void connect_to_DB()
        {
            con = new MySqlConnection(get_connection_string(true));
            con.Open();
            alg.add_debug_log("datenbank: verbunden mit " + adresse + ", " + name, log_pfad);
        }

        public void create_produkttable()
        {
            // Call this before add_product, because MySQL commits an open transaction implicitly
            // on DDL. IF NOT EXISTS means column changes here do not reach tables that already
            // exist. InnoDB is required for the transaction and the foreign key.
            execute("CREATE TABLE IF NOT EXISTS produkt (" +
                    "id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, " +
                    "geprueft_ok BOOLEAN NOT NULL, " +
                    "serial VARCHAR(255), " +
                    "auftragsnummer VARCHAR(255), " +
                    "artikelnummer VARCHAR(255), " +
                    "modul_name VARCHAR(255), " +
                    "anz_pruefungen INT, " +
                    "dauer INT, " +
                    "pruefverlauf TEXT, " +
                    "software_version VARCHAR(255), " +
                    "modul_version VARCHAR(255), " +
                    "user_name VARCHAR(255), " +
                    "zeitpunkt DATETIME" +
                    ") ENGINE=InnoDB");
        }

        public void create_ergebnis_table()
        {
            // Must run after create_produkttable, since the foreign key references produkt(id).
            execute("CREATE TABLE IF NOT EXISTS ergebnis (" +
                    "id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, " +
                    "produkt_id INT NOT NULL, " +
                    "ok BOOLEAN NOT NULL, " +
                    "name TEXT, " +
                    "`min` TEXT, " +
                    "`max` TEXT, " +
                    "wert TEXT, " +
                    "FOREIGN KEY (produkt_id) REFERENCES produkt(id)" +
                    ") ENGINE=InnoDB");
        }

        public void add_product(bool ok, string serial, string auftragsnummer, string artikelnummer, string modul_name, int anz_pruefungen, int dauer, string pruefverlauf, string software_version, string modul_version, string user_name)
        {
            // The transaction starts with the product row so that it and its ergebnis rows commit
            // together in disconnect_to_DB.
            trans = con.BeginTransaction();
            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO produkt (geprueft_ok, serial, auftragsnummer, artikelnummer, modul_name, anz_pruefungen, dauer, pruefverlauf, software_version, modul_version, user_name, zeitpunkt) " +
                                                       "VALUES (@ok, @serial, @auftragsnummer, @artikelnummer, @modul_name, @anz_pruefungen, @dauer, @pruefverlauf, @software_version, @modul_version, @user_name, @zeitpunkt)", con))
            {
                cmd.Parameters.AddWithValue("@ok", ok);
                cmd.Parameters.AddWithValue("@serial", serial);
                cmd.Parameters.AddWithValue("@auftragsnummer", auftragsnummer);
                cmd.Parameters.AddWithValue("@artikelnummer", artikelnummer);
                cmd.Parameters.AddWithValue("@modul_name", modul_name);
                cmd.Parameters.AddWithValue("@anz_pruefungen", anz_pruefungen);
                cmd.Parameters.AddWithValue("@dauer", dauer);
                cmd.Parameters.AddWithValue("@pruefverlauf", pruefverlauf);
                cmd.Parameters.AddWithValue("@software_version", software_version);
                cmd.Parameters.AddWithValue("@modul_version", modul_version);
                cmd.Parameters.AddWithValue("@user_name", user_name);
                // Local time of the PC, stored in DATETIME without a time zone.
                cmd.Parameters.AddWithValue("@zeitpunkt", DateTime.Now);
                cmd.ExecuteNonQuery();
                // For example, if the insert gets id 17, every add_ergebnis call until the next
                // add_product writes produkt_id 17.
                produkt_id = cmd.LastInsertedId;
            }
            alg.add_debug_log("datenbank: produkt " + produkt_id.ToString() + " gespeichert", log_pfad);
        }

        // ein Prüfschritt zum zuletzt gespeicherten Produkt
        public void add_ergebnis(bool ok, string name, string min, string max, string wert)
        {
            // Before any add_product, produkt_id is still 0, which no AUTO_INCREMENT row has by
            // default, so the foreign key rejects the insert.
            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO ergebnis (produkt_id, ok, name, `min`, `max`, wert) VALUES (@produkt_id, @ok, @name, @min, @max, @wert)", con))
            {
                cmd.Parameters.AddWithValue("@produkt_id", produkt_id);
                cmd.Parameters.AddWithValue("@ok", ok);
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@min", min);
                cmd.Parameters.AddWithValue("@max", max);
                cmd.Parameters.AddWithValue("@wert", wert);
                cmd.ExecuteNonQuery();
            }
        }

        private void execute(string sql)
        {
            // Uses con, so connect_to_DB must have run.
            using (MySqlCommand cmd = new MySqlCommand(sql, con))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public void disconnect_to_DB()
        {
            // The commit happens only here; closing the connection without reaching this line
            // leaves the product and its results uncommitted.
            if (trans != null)
                trans.Commit();
            con.Close();
        }

        public void Dispose()
        {
            if (con != null)
                con.Dispose();
            // Clearing con makes a second Dispose call do nothing.
            con = null;
        }
    }
}
