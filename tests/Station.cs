/*
 * Builds the test environment on disk and reaches into the application's forms. Station writes a
 * complete settings folder under the user profile and offers reflection helpers for private fields
 * and methods. It creates the main window either half set up (hauptfenster) or fully started
 * through Load (starten). Bediener runs code on the UI thread while a timer watches for modal
 * dialogs and answers them, recording message texts and dialog types for the assertions. Tests
 * call einstellungen first, so the window finds its files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GUI;

namespace Pruefsystem.Tests
{
    // Hilfen der Tests: Einstellungen im Konfigurationsordner, private Teile per Reflection
    static class Station
    {
        /// <summary>
        /// Instance members of any visibility, so private fields and methods are found; static
        /// members are not.
        /// </summary>
        const BindingFlags alle = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // der Ordner, den Load aus dem Benutzerprofil bildet (run.sh setzt HOME auf einen frischen Ordner)
        public static readonly string config_dir = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\Pruef_config_vario\\";

        /// <summary>
        /// Suffixes of the tolerance files pruef_config_&lt;name&gt;.shsw written by einstellungen.
        /// </summary>
        public static readonly string[] toleranz_dateien = { "dsv", "iov", "zmv", "zmvk", "zmv_t", "drv", "zmvk_t", "zmv_31", "inv", "niv", "siv", "rmv", "biv", "biv_oh", "safe_one_ds_all", "safe_one_ds_io", "safe_one_ds", "safe_one_xd", "safe_one_xs" };

        /// <summary>
        /// Suffixes of the app_pfad_&lt;name&gt;.shsw files; this list differs from the tolerance
        /// list, e.g. zmv_v4 and safe_one_ds_2 appear only here.
        /// </summary>
        public static readonly string[] app_dateien = { "zmv", "zmvk", "dsv", "iov", "zmv_t", "drv", "zmvk_t", "zmv_31", "inv", "niv", "siv", "rmv", "zmv_v4", "zmvk_v4", "biv", "biv_oh", "safe_one_ds", "safe_one_ds_2", "safe_one_xd", "safe_one_xs" };

        public static string pfad(string datei)
        {
            // Turns config_dir's backslashes into slashes before appending the name, so a path
            // like "Berichte/SN-100.txt" uses one separator throughout.
            return config_dir.Replace('\\', '/') + datei;
        }

        public static void schreibe(string datei, params string[] zeilen)
        {
            File.WriteAllLines(pfad(datei), zeilen);
        }

        // leert den Konfigurationsordner
        public static void leeren()
        {
            // Deletes the folder with everything in it and recreates it empty, so no file from an
            // earlier test survives.
            string ordner = pfad("");
            if (Directory.Exists(ordner))
                Directory.Delete(ordner, true);
            Directory.CreateDirectory(ordner);
        }

        // vollständige Einstellungen: alle Geräte unter 127.0.0.1, Bericht als Datei, ein Schritt
        // je Prüfgruppe 0…10 in jeder Toleranzdatei, vorhandene Applikationen
        public static void einstellungen()
        {
            leeren();
            schreibe("config.torrara", "einheiten;false", "artikelnummer;true", "artikelnummer_auto;true", "auftragsnummer;true",
                     "auftragsnummer_auto;true", "mengen_eingabe;true", "simple_auftrag;false", "benutzername;false");
            // Eleven lines: eight addresses, two lines holding 1, then one more address.
            schreibe("geraete.torrara", "127.0.0.1", "127.0.0.1", "127.0.0.1", "127.0.0.1", "127.0.0.1", "127.0.0.1", "127.0.0.1", "127.0.0.1", "1", "1", "127.0.0.1");
            schreibe("geraete_gw.torrara", "0", "0");
            Directory.CreateDirectory(pfad("Berichte"));
            schreibe("ausgabe.torrara", "Ausgabe#0#0#1#0", "Datenbank#", "Datenbank#127.0.0.1#pruef#pruef#pruefsystem_test#3306",
                     "Datei#" + config_dir + "Berichte#Station_Test#0", "PCAP#127.0.0.1");
            // Dummy application file; each app_pfad file lists its path four times.
            schreibe("app.hex", "app");
            foreach (string name in app_dateien)
                schreibe("app_pfad_" + name + ".shsw", config_dir + "app.hex", config_dir + "app.hex", config_dir + "app.hex", config_dir + "app.hex");
            schreibe("app_pfad_auslief.shsw", "");
            // Eleven parameter values; the module test rewrites the file with only the first ten
            // to provoke a load error.
            schreibe("pruef_config_parameter.shsw", "0.05", "1", "2", "3", "10", "12", "24", "30", "100", "24", "0");
            foreach (string name in toleranz_dateien)
                schreibe("pruef_config_" + name + ".shsw", Enumerable.Range(0, 11).Select(g => (g + 1).ToString("00") + "-P" + g + ".0.0;" + name + " Gruppe " + g + ";0.1;0.2;100").ToArray());
        }

        public static object rufe(object objekt, string methode, params object[] argumente)
        {
            try
            {
                // GetMethod looks up by name only, so an overloaded name throws
                // AmbiguousMatchException and an unknown one gives null and a
                // NullReferenceException. Exceptions from the method itself are unwrapped, so
                // tests see the application's own exception type.
                return objekt.GetType().GetMethod(methode, alle).Invoke(objekt, argumente);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T feld<T>(object objekt, string name)
        {
            // Reads a field by name, private included; the cast throws if the field holds another
            // type.
            return (T)objekt.GetType().GetField(name, alle).GetValue(objekt);
        }

        public static void setze(object objekt, string name, object wert)
        {
            objekt.GetType().GetField(name, alle).SetValue(objekt, wert);
        }

        // Eingabe in ein Textfeld, Häkchen oder eine Auswahl eines Dialogs
        public static void eingabe(Form dialog, string name, object wert)
        {
            // Chooses by control type: a checkbox takes a bool, a combo box given an int takes it
            // as index, and any other control, or a combo box given a string, gets the string as
            // Text.
            object control = feld<object>(dialog, name);
            if (control is CheckBox)
                ((CheckBox)control).Checked = (bool)wert;
            else if (control is ComboBox && wert is int)
                ((ComboBox)control).SelectedIndex = (int)wert;
            else
                ((Control)control).Text = (string)wert;
        }

        public static void klick(Form dialog, string name)
        {
            // PerformClick raises the button's Click as a user click would.
            feld<Button>(dialog, name).PerformClick();
        }

        // ein Hauptfenster wie beim Start, ohne Load: Ordner und Logpfad gesetzt, Einstellungen geladen
        public static frm_pruefsystem hauptfenster()
        {
            frm_pruefsystem frm = new frm_pruefsystem();
            frm.config_dir = config_dir;
            // log_pfad is private; the password test looks for debug_*.log in this folder.
            setze(frm, "log_pfad", config_dir);
            frm.lbl_menge.Text = "0";
            feld<Label>(frm, "lbl_ges").Text = "-1";
            // The load steps in order: general config, output kind, device names, device
            // addresses; no device gets connected.
            rufe(frm, "lade_config_algemein");
            rufe(frm, "get_ausgabe_art");
            rufe(frm, "fuelle_geraete_name");
            rufe(frm, "fuelle_geraete_addressen");
            // Reading Handle creates the native handles of the window and both lists without
            // showing anything; the values themselves are discarded.
            IntPtr fenster = frm.Handle;
            foreach (string liste in new[] { "lst_gruppe", "lst_pruefung" })
            {
                IntPtr griff = feld<ListView>(frm, liste).Handle;
            }
            return frm;
        }

        // startet das Programm wie Program.Main: Show löst Load aus, das den ganzen Ablauf fährt
        public static frm_pruefsystem starten(Bediener bediener)
        {
            frm_pruefsystem frm = new frm_pruefsystem();
            // Show runs Load inside fahre, so every dialog Load opens gets answered; Hide
            // afterwards keeps the window from staying visible.
            bediener.fahre(() => frm.Show());
            frm.Hide();
            return frm;
        }
    }

    // bedient modale Dialoge und Meldungen, die während eines Ablaufs aufgehen, wie ein Bediener
    class Bediener
    {
        /// <summary>
        /// Handler per dialog type, set through bei.
        /// </summary>
        readonly Dictionary<Type, Action<Form>> antworten = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// When each open dialog was last answered; a form's presence here also marks it as already
        /// counted in dialoge.
        /// </summary>
        readonly Dictionary<Form, DateTime> zuletzt = new Dictionary<Form, DateTime>();
        /// <summary>
        /// First exception thrown while answering; fahre rethrows it wrapped after the run.
        /// </summary>
        Exception fehler;

        // Texte aller Meldungen in ihrer Reihenfolge
        public readonly List<string> meldungen = new List<string>();

        // Typen der Dialoge in der Reihenfolge ihres Erscheinens
        public readonly List<string> dialoge = new List<string>();

        /// <summary>
        /// Answer for every message box, given its text; OK unless a test replaces it.
        /// </summary>
        public Func<string, DialogResult> meldung_antwort = text => DialogResult.OK;

        // wird aufgerufen, solange kein Dialog offen ist (z.B. während eine Prüfgruppe läuft)
        public Action leerlauf = () => { };

        // Antwort auf einen Dialogtyp; sie wird wiederholt, solange der Dialog offen bleibt
        public Bediener bei<T>(Action<T> antwort) where T : Form
        {
            // A second call for the same type replaces the first; returning this lets calls chain.
            antworten[typeof(T)] = f => antwort((T)f);
            return this;
        }

        public void fahre(Action ablauf)
        {
            // A WinForms timer ticks on the UI thread, so ticks arrive only while a message loop
            // runs, such as the one inside a modal dialog that ablauf opens. ablauf itself runs
            // synchronously on the calling thread.
            Timer takt = new Timer();
            takt.Interval = 100;
            takt.Tick += (s, e) => schritt();
            takt.Start();
            try
            {
                ablauf();
            }
            finally
            {
                takt.Stop();
                takt.Dispose();
            }
            // A handler error is raised only after ablauf returns, so the run is not cut off
            // midway; the failing dialog was already cancelled.
            if (fehler != null)
                throw new Exception("Fehler beim Bedienen eines Dialogs", fehler);
        }

        void schritt()
        {
            // Takes the most recently opened visible modal form, so with nested dialogs the
            // innermost one is answered first.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            DateTime zeit;
            if (dialog == null)
            {
                leerlauf();
                return;
            }
            // A dialog answered less than 400 ms ago is left alone so it can close; if it is still
            // open after that, it is answered again, roughly every fourth or fifth 100 ms tick.
            if ((zuletzt.TryGetValue(dialog, out zeit) && DateTime.Now - zeit < TimeSpan.FromMilliseconds(400)))
                return;
            if (!zuletzt.ContainsKey(dialog))
                dialoge.Add(dialog.GetType().Name);
            zuletzt[dialog] = DateTime.Now;
            // erst nach dem Takt antworten: eine Meldung, die die Antwort öffnet, braucht ihn wieder
            dialog.BeginInvoke(new Action(() => antworte(dialog)));
        }

        void antworte(Form dialog)
        {
            try
            {
                // Message boxes appear as a form type named MessageBoxForm with a private
                // msgbox_text field; the text is recorded before answering.
                if (dialog.GetType().Name == "MessageBoxForm")
                {
                    string text = Station.feld<string>(dialog, "msgbox_text");
                    meldungen.Add(text);
                    dialog.DialogResult = meldung_antwort(text);
                }
                else if (antworten.ContainsKey(dialog.GetType()))
                    antworten[dialog.GetType()](dialog);
                else
                    dialog.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                fehler = fehler ?? ex;
                // Cancelling keeps a failing handler from leaving the dialog open and the run
                // stuck.
                dialog.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
