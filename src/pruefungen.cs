/*
 * Runs test sequences in a native test DLL for one module and shows the results in the main
 * window's lists. lade_pruef_configs and lade_pruef_parameter pass file paths, option flags and
 * numeric limits from the configuration directory to the native handle ablauf. Each pruefgruppe_
 * method then adds a yellow row to lst_gruppe, starts one group with ablauf_start, and lets
 * fuelle_ergebnisse poll the DLL through holen until it is no longer active. Every measurement
 * becomes a coloured row in lst_pruefung and a code in Hauptfenster.lst_ok_nio, and the group row
 * is replaced by a green or red one. pruefung_reset waits for the DLL to go idle and then releases
 * the handle.
 */
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using GUI;

// Dll Prüfsystem allgemein
// Funktionen im Kontext von mehreren Ablaufsequenzen
namespace Pruefsystem_allg
{
    // test.h
    class pruefungen
    {
        // Handle für Parameter und Werte für einen Ablauf
        private IntPtr ablauf;

        // Handle für das Hauptfenster
        private frm_pruefsystem Hauptfenster;

        // Ergebniss-Liste des Hauptfensters
        ListView lst_pruefung;

        // Prüfgruppen-Liste des Hauptfensters
        ListView lst_gruppe;

        // int ablauf_start (const void* instanz, int modul_typ, int gruppen_id) ;
        // Real Dll vor Release:
        [DllImport(@"testdll.dll", EntryPoint = "ablauf_start", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_start(IntPtr ablauf, int modul_typ, int gruppen_id);

        // int ablauf_get_info (const void* instanz,char **name,char **min,char **max,char **ist,char **ok)
        // Real Dll vor Release:
        [DllImport(@"testdll.dll", EntryPoint = "ablauf_get_info", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_get_info(IntPtr ablauf, ref IntPtr name, ref IntPtr min, ref IntPtr max, ref IntPtr ist, ref IntPtr ok);

        // int ablauf_istAktiv (const void* instanz)
        // Real Dll vor Release:
        [DllImport(@"testdll.dll", EntryPoint = "ablauf_istAktiv", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_istAktiv(IntPtr ablauf);

        // int ablauf_clean (void** instanz)
        // Real Dll vor Release:
        [DllImport(@"testdll.dll", EntryPoint = "ablauf_clean", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_clean(ref IntPtr ablauf);

        // int ablauf_set_configs(const void* ablauf, const char *Pruef_config, const char *App_fileName, int Vario_ComPort, int ignor_error, int halte_vor_ergebnis, int reinit_power, const char *App_Ausliefer);
        // Real Dll vor Release:
        [DllImport(@"testdll.dll", EntryPoint = "ablauf_set_configs", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_set_configs(IntPtr ablauf, string Pruef_config, string App_fileName, int Vario_ComPort, int ignor_error, int halte_vor_ergebnis, int reinit_power, string App_Ausliefer);

        // int ablauf_set_parameter(const void* ablauf, const double modul_strom, const double I1,const double I2, const double I3, const double ZMV_X_InnenR, const double U1, const double U2, const double U3, const double U4, const double U_high, const double U_low, const char *modul_serial, const char *modul_artikelnr) ;
        // Real Dll vor Release:
        [DllImport(@"testdll.dll", EntryPoint = "ablauf_set_parameter", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_set_parameter(IntPtr ablauf, double modul_strom, double I1, double I2, double I3, double ZMV_X_InnenR, double U1, double U2, double U3, double U4, double U_high, double U_low, string modul_serial, string modul_artikelnr);


        /// <summary>
        /// Parameter für die Sequenzen
        /// </summary>
        /// <param name="Hauptfenster"></param>
        /// <param name="ablauf"></param>
        /// <param name="lst_pruefung"></param>
        /// <param name="lst_gruppe"></param>
        public pruefungen(frm_pruefsystem Hauptfenster, IntPtr ablauf, ListView lst_pruefung, ListView lst_gruppe)
        {
            // The handle is an IntPtr value, so this object keeps its own copy of it.
            // pruefung_reset later zeroes only this copy; the variable the caller passed in keeps
            // its old value.
            this.ablauf = ablauf;
            this.Hauptfenster = Hauptfenster;
            this.lst_gruppe = lst_gruppe;
            this.lst_pruefung = lst_pruefung;
        }

        /// <summary>
        /// Parameter für Gruppen fehler und Gerät freigeben
        /// </summary>
        /// <param name="Hauptfenster"></param>
        /// <param name="ablauf"></param>
        public pruefungen(frm_pruefsystem Hauptfenster, IntPtr ablauf)
        {
            // This constructor leaves lst_pruefung and lst_gruppe null. It fits only calls that
            // never touch those lists: loading configs or parameters, holen and pruefung_reset.
            // Every pruefgruppe_ method adds rows to lst_gruppe through pruefgruppe_add, and
            // fuelle_ergebnisse adds rows to lst_pruefung, so those methods need the four-argument
            // constructor.
            this.ablauf = ablauf;
            this.Hauptfenster = Hauptfenster;
        }

        /// <summary>
        /// Die in pruef_config_parameter.shsw hinterlegten Parameter an die DLL übergeben
        /// </summary>
        public void lade_pruef_parameter()
        {
            // A failure while reading or parsing the file is shown to the operator. ablauf_set_parameter
            // is then not called and the handle keeps whatever parameters it held before.
            try
            {
                // Werte aus der .cfg Datei laden
                double modul_strom;
                // All eleven values must parse before the DLL is called. A bad value on any line
                // jumps to the catch block, so the DLL never receives a partly filled parameter
                // set.
                double I1;
                double I2;
                double I3;
                double ZMV_X_InnenR;
                double U1;
                double U2;
                double U3;
                double U4;
                double U_high;
                double U_low;

                // Die Datei enthält einen Parameter, also eine Zeile pro Wert
                string[] array_pruef_parameter = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_parameter.shsw");

                // Umwandeln von string in double
                modul_strom = Convert.ToDouble(array_pruef_parameter[0], CultureInfo.InvariantCulture);
                // Each value has a fixed line position: 0 modul_strom, 1 to 3 I1 to I3, 4 to 7 U1
                // to U4, 8 ZMV_X_InnenR, 9 U_high, 10 U_low. A file with fewer than eleven lines
                // raises an index exception, which the catch shows to the operator. Lines after
                // the eleventh are ignored. InvariantCulture makes a line such as 12.5 read as
                // twelve and a half under every system locale.
                I1 = Convert.ToDouble(array_pruef_parameter[1], CultureInfo.InvariantCulture);
                I2 = Convert.ToDouble(array_pruef_parameter[2], CultureInfo.InvariantCulture);
                I3 = Convert.ToDouble(array_pruef_parameter[3], CultureInfo.InvariantCulture);
                U1 = Convert.ToDouble(array_pruef_parameter[4], CultureInfo.InvariantCulture);
                U2 = Convert.ToDouble(array_pruef_parameter[5], CultureInfo.InvariantCulture);
                U3 = Convert.ToDouble(array_pruef_parameter[6], CultureInfo.InvariantCulture);
                U4 = Convert.ToDouble(array_pruef_parameter[7], CultureInfo.InvariantCulture);
                ZMV_X_InnenR = Convert.ToDouble(array_pruef_parameter[8], CultureInfo.InvariantCulture);
                U_high = Convert.ToDouble(array_pruef_parameter[9], CultureInfo.InvariantCulture);
                U_low = Convert.ToDouble(array_pruef_parameter[10], CultureInfo.InvariantCulture);

                
                // wenn Artikelnr manuell eingegeben wurde, muss man die "lbl_artikelnummer" nehmen
                string modul_artikelnr = "";
                // Any non-empty text in lbl_Artikelnummer_Eingabe takes priority. Only an empty
                // manual entry falls back to lbl_Artikelnummer. The serial number passed beside it
                // always comes from lbl_serial.
                if (Hauptfenster.lbl_Artikelnummer_Eingabe.Text == "") modul_artikelnr = Hauptfenster.lbl_Artikelnummer.Text; else modul_artikelnr = Hauptfenster.lbl_Artikelnummer_Eingabe.Text;
                

                // DLL - Parameter Übergabe
                ablauf_set_parameter(ablauf, modul_strom, I1, I2, I3, ZMV_X_InnenR, U1, U2, U3, U4, U_high, U_low, Hauptfenster.lbl_serial.Text, modul_artikelnr);
            }
            catch (Exception e)
            {
                // The method returns normally after this message box. The caller gets no return
                // value or exception that would tell it the parameters were not handed over.
                MessageBox.Show("Konnte Prüfparameter nicht laden (pruef_config_parameter.shsw).\nFehlermeldung:\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Die in config Dateien hinterlegte Parameter an die DLL übergeben
        /// </summary>
        /// <param name="modultyp"></param>
        /// <param name="Vario_ComPort"></param>
        public void lade_pruef_configs(int modultyp, int Vario_ComPort, bool reinit_power)
        {
            int ret;
            // The three options reach the DLL as C ints, 1 for true and 0 for false. ignore_error
            // and hold_on come from the main window's settings; reinit comes from the reinit_power
            // argument.
            int ignore_error = 0;
            int hold_on = 0;
            int reinit = 0;

            if (Hauptfenster.ignore_error) ignore_error = 1;
            if (reinit_power) reinit = 1;
            if (Hauptfenster.hold_on) hold_on = 1;

            // modultyp selects one pair of files in config_dir: a test configuration
            // pruef_config_*.shsw and an application path file app_pfad_*.shsw. The conditions
            // below are disjoint, so at most one ablauf_set_configs call is made. A type that is
            // not listed, such as 0 or 23, makes no call, and this method then leaves the handle
            // untouched.
            switch (modultyp)
            {
                case 1:
                case 5:
                case 16:
                    // Types 1, 5 and 16 share the zmv files. config_dir is joined to each name by
                    // plain string concatenation, so it must end with a path separator. Every
                    // branch passes the same temp_auslief.shsw path as its last argument and
                    // passes Vario_ComPort unchanged.
                    ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_zmv.shsw", Hauptfenster.config_dir + "app_pfad_zmv.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
                    break;
            }

            // Types 2 and 6 share the zmvk file pair.
            if (modultyp == 2 || modultyp == 6)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_zmvk.shsw", Hauptfenster.config_dir + "app_pfad_zmvk.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            // Type 3 alone uses the dsv files. Type 4 below uses the iov files.
            if (modultyp == 3)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_dsv.shsw", Hauptfenster.config_dir + "app_pfad_dsv.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            if (modultyp == 4)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_iov.shsw", Hauptfenster.config_dir + "app_pfad_iov.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            // Types 7 and 8 share the zmv_t files, and types 10 and 11 further down share zmvk_t.
            // Each variant has its own configuration and app path file.
            if (modultyp == 7 || modultyp == 8)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_zmv_t.shsw", Hauptfenster.config_dir + "app_pfad_zmv_t.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            // Types 9, 12, 13, 14, 15 and 17 each map to their own file pair: drv, zmv_31, inv,
            // niv, siv and rmv.
            if (modultyp == 9)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_drv.shsw", Hauptfenster.config_dir + "app_pfad_drv.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            if (modultyp == 10 || modultyp == 11)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_zmvk_t.shsw", Hauptfenster.config_dir + "app_pfad_zmvk_t.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            if (modultyp == 12)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_zmv_31.shsw", Hauptfenster.config_dir + "app_pfad_zmv_31.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            if (modultyp == 13)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_inv.shsw", Hauptfenster.config_dir + "app_pfad_inv.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            if (modultyp == 14)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_niv.shsw", Hauptfenster.config_dir + "app_pfad_niv.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            if (modultyp == 15)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_siv.shsw", Hauptfenster.config_dir + "app_pfad_siv.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            if (modultyp == 17)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_rmv.shsw", Hauptfenster.config_dir + "app_pfad_rmv.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            // Types 101 and 105 reuse the test configuration of types 1, 5 and 16. They read the
            // application path from app_pfad_zmv_v4.shsw instead.
            if (modultyp == 101 || modultyp == 105)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_zmv.shsw", Hauptfenster.config_dir + "app_pfad_zmv_v4.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            // Types 102 and 106 pair the zmvk test configuration with app_pfad_zmvk_v4.shsw.
            if (modultyp == 102 || modultyp == 106)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_zmvk.shsw", Hauptfenster.config_dir + "app_pfad_zmvk_v4.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            // The checks are not in numeric order: 18 to 22 come after the 100-range types. This
            // does not matter, because each value matches only one branch.
            if (modultyp == 18)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_biv.shsw", Hauptfenster.config_dir + "app_pfad_biv.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }

            if (modultyp == 19)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_biv_oh.shsw", Hauptfenster.config_dir + "app_pfad_biv_oh.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }
            // Types 20, 21 and 22 each have their own safe_one file pair: ds, xd and xs.
            if (modultyp == 20)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_safe_one_ds.shsw", Hauptfenster.config_dir + "app_pfad_safe_one_ds.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }
            if (modultyp == 21)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_safe_one_xd.shsw", Hauptfenster.config_dir + "app_pfad_safe_one_xd.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }
            if (modultyp == 22)
            {
                ret = ablauf_set_configs(ablauf, Hauptfenster.config_dir + "pruef_config_safe_one_xs.shsw", Hauptfenster.config_dir + "app_pfad_safe_one_xs.shsw", Vario_ComPort, ignore_error, hold_on, reinit, Hauptfenster.config_dir + "temp_auslief.shsw");
            }
        }


        /// <summary>
        /// Einzelerbnissinformationen aus "ablauf" holen
        /// </summary>
        /// <param name="ablauf"></param>
        /// <returns></returns>
        public string[] holen(IntPtr ablauf)
        {
            // The array has a fixed index layout: 0 name, 1 min, 2 max, 3 ist, 4 ok.
            // fuelle_ergebnisse uses 0 to 3 as the row columns and 4 as the status text.
            string[] ergebnis = new string[5];

            // The pointers start at zero. The DLL fills them through the ref parameters when it
            // has a result to hand over.
            IntPtr name = IntPtr.Zero;
            IntPtr min = IntPtr.Zero;
            IntPtr max = IntPtr.Zero;
            IntPtr ist = IntPtr.Zero;
            IntPtr ok = IntPtr.Zero;

            // Any return value other than 1 means no result was delivered. null then tells
            // fuelle_ergebnisse to pause for 10 ms and poll again, not to treat the call as an
            // error.
            if (1 != ablauf_get_info(ablauf, ref name, ref min, ref max, ref ist, ref ok))
                return null;

            // Ergebnisse in String Array kopieren
            ergebnis[0] = Marshal.PtrToStringAnsi(name);
            ergebnis[1] = Marshal.PtrToStringAnsi(min);
            ergebnis[2] = Marshal.PtrToStringAnsi(max);
            ergebnis[3] = Marshal.PtrToStringAnsi(ist);
            ergebnis[4] = Marshal.PtrToStringAnsi(ok);

            return ergebnis;
        }

        /// <summary>
        /// Ergebnisse der Einzelmessungen aus DLL in Results-Liste kopieren
        /// </summary>
        /// <param name="ablauf"></param>
        /// <returns></returns>
        private bool fuelle_ergebnisse(IntPtr ablauf)
        {
            // ok follows the most recent measurement, and fehler latches once any measurement
            // fails or is aborted. Both start false. If the DLL delivers no measurement before it
            // goes idle, the method returns false, so an empty group counts as failed.
            bool ok = false;
            bool fehler = false;

            
            // Benötigt man, damit das Programm die Schnitstelle für sich allein beansprucht
            // und die Vario kurz deshalb zu coproc schaltet beim reinit_power.
            Thread.Sleep(4000);

            // Polling continues as long as ablauf_istAktiv returns exactly 1. Each pass takes at
            // most one result through holen, so measurements are consumed one at a time in the
            // order the DLL delivers them.
            while (1 == ablauf_istAktiv(ablauf))
            {
                // DoEvents processes pending window messages, so the form keeps repainting and
                // reacting to input while this loop holds the calling thread.
                Application.DoEvents();

                // Ergebnisse aus DLL lesen
                string[] res = holen(ablauf);

                if (res != null)
                {
                    // Both sides are lowered before comparing, so the status match ignores case:
                    // ERROR, Ok and FAIL hit the same branches as their lower-case forms.
                    if (res[4].ToLower() == "error".ToLower())
                    {
                        // For the status error, res[3] carries the code shown in the box. The
                        // method returns false at once. No row is added, the abort flag and fehler
                        // are not checked, and polling stops even if the DLL still reports itself
                        // active.
                        MessageBox.Show("Interner Fehler " + "\n" + "Fehlercode: " + res[3], "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ok = false;
                        return ok;
                    }

                    // Row columns are name, then min, max and ist as sub-items. The row is built
                    // before its status is examined and is added below whatever the status turns
                    // out to be.
                    ListViewItem item = new ListViewItem();
                    item.Text = res[0];
                    item.SubItems.Add(res[1]);
                    item.SubItems.Add(res[2]);
                    item.SubItems.Add(res[3]);

                    // lst_ok_nio receives one code per recognised measurement: 1 for ok, 2 for
                    // fail with ignore_error, 0 for fail, and - for abbrechen. A status matching
                    // none of these texts still gets a row with the default colour. It adds no
                    // code and leaves ok and fehler unchanged.
                    if (res[4].ToLower() == "ok".ToLower())
                    {
                        item.BackColor = System.Drawing.Color.YellowGreen;
                        // ok holds the status of the last received measurement. A fail or abort
                        // before it is kept in fehler, which fails the group at the end.
                        ok = true;

                        Hauptfenster.lst_ok_nio.Items.Add("1");
                    }
                    else if (res[4].ToLower() == "fail".ToLower() && Hauptfenster.ignore_error)
                    {
                        // With Hauptfenster.ignore_error set, a fail is shown blue and counted as
                        // passing: ok becomes true and fehler is not set. The sequence ok, fail,
                        // ok therefore returns true with the option set, and false without it.
                        item.BackColor = System.Drawing.Color.RoyalBlue;
                        ok = true;

                        Hauptfenster.lst_ok_nio.Items.Add("2");
                    }
                    else if (res[4].ToLower() == "fail".ToLower())
                    {
                        // Without ignore_error, a fail sets fehler. fehler stays true for the rest
                        // of the loop, even if every later measurement passes.
                        item.BackColor = System.Drawing.Color.Red;
                        ok = false;
                        fehler = true;

                        Hauptfenster.lst_ok_nio.Items.Add("0");
                    }
                    else if (res[4].ToLower() == "abbrechen".ToLower())
                    {
                        // An abbrechen status from the DLL counts like a fail for the group
                        // result. It is shown brown and adds the code -.
                        item.BackColor = System.Drawing.Color.Brown;
                        ok = false;
                        fehler = true;

                        Hauptfenster.lst_ok_nio.Items.Add("-");
                    }
                   
                    // EnsureVisible on the last index scrolls lst_pruefung, so the newest
                    // measurement stays in view during long groups.
                    lst_pruefung.Items.Add(item);
                    lst_pruefung.EnsureVisible(lst_pruefung.Items.Count - 1);             
                }
                else
                {
                    // Gibt Pause um die DLL die Ausgaben-Variable zu überlassen
                    Thread.Sleep(10);
                }
            }
            
            // A user abort or an earlier failed measurement overrides the last measurement's
            // result, so the group reports failure.
            if (Hauptfenster.pruefung_laeuft_abbrechen || fehler)
            {
                // Example: the statuses ok, fail, ok leave ok true after the loop, but fehler is
                // true, so false is returned. pruefung_laeuft_abbrechen is read only here, after
                // the DLL is idle, so setting it does not end the polling early.
                ok = false;
            }

            return ok;
        }

        private void pruefgruppe_add(ListViewItem item)
        {
            // Control.Invoke runs the update on the thread that owns lst_gruppe and waits for it
            // to finish. The row is therefore in the list before the calling group method goes on.
            lst_gruppe.Invoke((MethodInvoker)(() =>
            {
                lst_gruppe.Items.Add(item);
                // The new row is always the last one, so scrolling to Count - 1 brings it into
                // view.
                lst_gruppe.EnsureVisible(lst_gruppe.Items.Count - 1);
            }));
        }

        private void pruefgruppe_remove(ListViewItem item)
        {
            lst_gruppe.Invoke((MethodInvoker)(() =>
            {
                // Remove needs the same ListViewItem instance that was added. The group methods
                // remove it, change it and add it again, which moves the updated row to the end of
                // the list.
                lst_gruppe.Items.Remove(item);
            }));
        }

        /// <summary>
        /// Prüfgang zurücksetzen
        /// </summary>
        public void pruefung_reset()
        {
            // Blocks until ablauf_istAktiv stops returning 1, checking every 100 ms while keeping
            // the window responsive. There is no time limit, so a DLL that stays active keeps the
            // caller here.
            while (1 == ablauf_istAktiv(ablauf))
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            // The handle is released only when the DLL reports exactly 0. Any other value, for
            // example a negative one, leaves both the DLL instance and this object's field as they
            // were.
            if (0 == ablauf_istAktiv(ablauf))
            {
                // After ablauf_clean, the field is set to IntPtr.Zero whatever the DLL wrote back
                // through the reference. Later calls through this object then pass a zero handle,
                // while the caller's own copy keeps the old value.
                ablauf_clean(ref ablauf);
                ablauf = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Prüfung => Modul Informationen
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_modul_infos(int modul_typ)
        {
            // A yellow Bearbeitung row appears in lst_gruppe before anything runs. The operator
            // can see which group is active while the blocking poll below is in progress.
            ListViewItem item = new ListViewItem();
            item.Text = "Modul Informationen";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            // If Hauptfenster.aktu_geraete_status(true) returns false, no group is started. The
            // row is replaced by a red Gerätefehler row, and false is returned.
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Starts group id 555 for modul_typ on the shared handle. The value returned here
                // is not what decides the result; the outcome comes only from the measurements
                // fuelle_ergebnisse reads.
                int ret = ablauf_start(ablauf, modul_typ, 555);


                // Blocks for the 4 s pause inside fuelle_ergebnisse and then until the DLL goes
                // idle. Only then is the group row updated.
                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    // Clearing the sub-items also empties Text, which is held by the first
                    // sub-item. Text is therefore set again before the status column is added
                    // back.
                    item.SubItems.Clear();
                    item.Text = "Modul Informationen";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    // The updated row goes back in at the end of lst_gruppe, so finished groups
                    // appear in the order they completed.
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Modul Informationen";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                // The Bearbeitung row is replaced in the same way as after a run, so one group
                // never shows two rows.
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Modul Informationen";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Modul Status
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_modul_status(int modul_typ)
        {
            // Follows the same steps as pruefgruppe_modul_infos, with the label Modul Status and
            // its own group id.
            ListViewItem item = new ListViewItem();
            item.Text = "Modul Status";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 666. This line is reached only after aktu_geraete_status has returned
                // true.
                int ret = ablauf_start(ablauf, modul_typ, 666);


                // True only if the last measurement passed, no earlier one failed or was aborted,
                // and the abort flag is not set.
                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Modul Status";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Modul Status";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Modul Status";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Test Programmierung App1 ZMV, ZMVK, ZMVT, ZMVKT, ZMV31 und ONE
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_ZMV31_ONE_APP1(int modul_typ)
        {
            // Every pruefgruppe_ method has this shape: yellow Bearbeitung row, device check,
            // ablauf_start with a fixed group id, poll, then a green abgeschlossen, red Fehler or
            // red Gerätefehler row. Each returns true only in the abgeschlossen case.
            ListViewItem item = new ListViewItem();
            item.Text = "Programmierung App1";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 100, passed with the caller's modul_typ.
                int ret = ablauf_start(ablauf, modul_typ, 100);

                // A false here can come from a failed or aborted measurement, an error status, the
                // abort flag, or an empty result stream.
                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Programmierung App1";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Programmierung App1";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Programmierung App1";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => analog_group - ZMV
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_Analog(int modul_typ)
        {
            // The running row text contains quotation marks around Analog. The finished rows below
            // drop them.
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Gruppe \"Analog\"";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 0. pruefgruppe_prog_DSV_IOV_DRV_INV_NIV_SIV_RMV also passes 0, so
                // modul_typ is the only argument that tells the two calls apart.
                int ret = ablauf_start(ablauf, modul_typ, 0);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Gruppe Analog";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Gruppe Analog";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Gruppe Analog";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Eingänge 1-16
        /// </summary>
        public bool pruefgruppe_Eingaenge_ZMVX(int modul_typ)
        {
            // The label names inputs I1 to I16. What runs is decided by group id 1 together with
            // modul_typ.
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Eingänge I1-I16";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 1, the same id that pruefgruppe_Eingaenge_ZMVTX passes. The only
                // differences between the two methods are the label and the modul_typ they
                // receive.
                int ret = ablauf_start(ablauf, modul_typ, 1);

                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Eingänge I1-I16";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Eingänge I1-I16";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Eingänge I1-I16";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Eingänge 9-16
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_Eingaenge_ZMVTX(int modul_typ)
        {
            // Same flow as pruefgruppe_Eingaenge_ZMVX, but labelled as inputs I9 to I16.
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Eingänge I9-I16";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 1 again. The caller's modul_typ alone distinguishes this call from the
                // I1 to I16 variant.
                int ret = ablauf_start(ablauf, modul_typ, 1);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Eingänge I9-I16";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Eingänge I9-I16";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Eingänge I9-I16";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Ausgänge + Relais
        /// </summary>
        public bool pruefgruppe_Ausgaenge_ZMVX_ZMVTX(int modul_typ)
        {
            // Covers outputs and relays in one group; all their measurements land in lst_pruefung
            // under this single group row.
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Ausgänge O1-O6 + Relais";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 2.
                int ret = ablauf_start(ablauf, modul_typ, 2);

                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Ausgänge O1-O6 + Relais";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Ausgänge O1-O6 + Relais";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Ausgänge O1-O6 + Relais";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Test Programmierung App2 ZMV, ZMVK, ZMVT, ZMVKT
        /// </summary>
        public bool pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_APP2(int modul_typ)
        {
            // Same flow as the App1 group, labelled Programmierung App2.
            ListViewItem item = new ListViewItem();
            item.Text = "Programmierung App2";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 300.
                int ret = ablauf_start(ablauf, modul_typ, 300);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Programmierung App2";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Programmierung App2";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Programmierung App2";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => digital_input_group - ZMV, ZMVK, ZMVT, ZMVKT
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_Digital_Eingaenge_ZMVX_ZMVX_T_ohne(int modul_typ)
        {
            // This label is identical to the one in pruefgruppe_Digital_Eingaenge_ZMVX_ZMVTX_mit,
            // so rows in lst_gruppe cannot show which of the two ran.
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Digitaler Eingänge";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 3. The _mit variant of this group uses 6.
                int ret = ablauf_start(ablauf, modul_typ, 3);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Digitaler Eingänge";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Digitaler Eingänge";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Digitaler Eingänge";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => analoger_I_Eingang ZMV, ZMVK, ZMVT, ZMVKT
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_analoger_I_Eingaenge_ZMVX_ZMVX_T_ohne(int modul_typ)
        {
            // This label is shared with pruefgruppe_analoger_I_Eingaenge_ZMVX_ZMVX_T_mit.
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung analoger 4-20mA Eingänge";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 4. The _mit variant uses 7.
                int ret = ablauf_start(ablauf, modul_typ, 4);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung analoger 4-20mA Eingänge";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung analoger 4-20mA Eingänge";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung analoger 4-20mA Eingänge";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Drehzahlüberwachung => ZMVK, ZMVKT ohne Testcenter
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_drehzahl_ZMVX_ohne(int modul_typ)
        {
            // This label is shared with several speed-monitoring methods below, so lst_gruppe
            // shows the same text for each of them.
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Drehzahlüberwachung";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 5. The _mit variant is split into two groups, ids 8 and 9.
                int ret = ablauf_start(ablauf, modul_typ, 5);

                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Drehzahlüberwachung";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Test Programmierung App3 (Laden) ZMVX
        /// </summary>
        public bool pruefgruppe_ZMV_ZMVK_ZMVT_A_ZMVKT_A_APP3(int modul_typ)
        {
            // Same flow as the other programming groups, labelled Programmierung App3.
            ListViewItem item = new ListViewItem();
            item.Text = "Programmierung App3";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 600.
                int ret = ablauf_start(ablauf, modul_typ, 600);

                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Programmierung App3";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Programmierung App3";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Programmierung App3";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Teil1 Digitaler Eingang ZMVX, ZMVKTX
        /// </summary>
        public bool pruefgruppe_Digital_Eingaenge_ZMVX_ZMVTX_mit(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Digitaler Eingänge";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 6. The _ohne variant of this group passes 3.
                int ret = ablauf_start(ablauf, modul_typ, 6);

                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Digitaler Eingänge";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Digitaler Eingänge";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Digitaler Eingänge";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => analoger Eingang ZMVX, ZMVTX
        /// </summary>
        public bool pruefgruppe_analoger_I_Eingaenge_ZMVX_ZMVX_T_mit(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung analoger 4-20mA Eingänge";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 7. The _ohne variant passes 4.
                int ret = ablauf_start(ablauf, modul_typ, 7);

                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung analoger 4-20mA Eingänge";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung analoger 4-20mA Eingänge";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung analoger 4-20mA Eingänge";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Drehzahlüberwachung => ZMVK, ZMVKT Teil 1
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_drehzahl_ZMVX_mit_1(int modul_typ)
        {
            // First of two speed-monitoring groups. Callers run pruefgruppe_drehzahl_ZMVX_mit_2 as
            // a separate call with its own group row.
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Drehzahlüberwachung 1";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 8. Part 2 uses 9.
                int ret = ablauf_start(ablauf, modul_typ, 8);


                // Each part has its own pass or fail. A failure here does not stop a caller from
                // starting part 2, unless the caller checks this return value.
                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung 1";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung 1";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Drehzahlüberwachung 1";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Drehzahlüberwachung => ZMVK, ZMVKT Teil 2
        /// </summary>
        public bool pruefgruppe_drehzahl_ZMVX_mit_2(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Drehzahlüberwachung 2";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 9, the second half of the speed test started with id 8.
                int ret = ablauf_start(ablauf, modul_typ, 9);

                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung 2";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung 2";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Drehzahlüberwachung 2";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Test Prog App4 ZMV, ZMVK, ZMV31
        /// </summary>
        public bool pruefgruppe_ZMV_ZMVK_ZMV31_APP4(int modul_typ)
        {
            // Same flow as the other programming groups, labelled Programmierung App4.
            ListViewItem item = new ListViewItem();
            item.Text = "Programmierung App4";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 1000.
                int ret = ablauf_start(ablauf, modul_typ, 1000);

                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Programmierung App4";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Programmierung App4";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Programmierung App4";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => analoger_U_Eingang - ZMV
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_analoger_U_Eingaenge_ZMVX(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung analoger 0-10V Eingänge";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                 // DLL Warten lasssen auf Initialisierung der coproc!
                Thread.Sleep(1000);

                // Group id 10. It is started only after the extra one-second pause above.
                int ret = ablauf_start(ablauf, modul_typ, 10);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung analoger 0-10V Eingänge";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung analoger 0-10V Eingänge";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung analoger 0-10V Eingänge";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Teil1 "Test Strom I1,I2,I3 + App DSV, IOV, DRV, INV, NIV, SIV, RMV"
        /// </summary>
        public bool pruefgruppe_prog_DSV_IOV_DRV_INV_NIV_SIV_RMV(int modul_typ)
        {
            // The label combines current and app checks. All their measurements arrive in one
            // result stream under this single row.
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Strom + App";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 0, shared with pruefgruppe_Analog. The modul_typ passed by the caller
                // selects which module family this applies to.
                int ret = ablauf_start(ablauf, modul_typ, 0);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Strom + App";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Strom + App";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Strom + App";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Gruppe "Analog" - DSV, IOV, DRV, INV, NIV, SIV, RMV
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_analog_DSV_IOV_DRV_INV_NIV_SIV_RMV(int modul_typ)
        {
            // Unlike pruefgruppe_Analog, this method keeps the quotation marks in all three row
            // texts.
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Gruppe \"Analog\"";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 1. In this module family the analog group comes second, after the
                // current and app group with id 0.
                int ret = ablauf_start(ablauf, modul_typ, 1);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Gruppe \"Analog\"";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Gruppe \"Analog\"";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Gruppe \"Analog\"";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Eingänge - DSV, IOV, DRV, INV, NIV, SIV, RMV
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_Eingaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Eingänge";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 2.
                int ret = ablauf_start(ablauf, modul_typ, 2);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Eingänge";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Eingänge";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Eingänge";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Ausgänge - DSV, IOV, DRV, INV, NIV, SIV, RMV
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_Ausgaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Ausgänge";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 3.
                int ret = ablauf_start(ablauf, modul_typ, 3);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Ausgänge";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Ausgänge";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Ausgänge";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Drehzahlüberwachung - DSV
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_drehzahl_DSV(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Drehzahlüberwachung";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 4. The DRV, SIV and BIV speed methods pass the same id, so the four
                // methods differ only in the modul_typ their callers supply.
                int ret = ablauf_start(ablauf, modul_typ, 4);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Drehzahlüberwachung";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Impulsüberwachung - DSV
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_impuls_DSV(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Impulsüberwachung";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 5, directly after the speed group with id 4.
                int ret = ablauf_start(ablauf, modul_typ, 5);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Impulsüberwachung";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Impulsüberwachung";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Impulsüberwachung";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Drehzahlüberwachung - DRV
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_drehzahl_DRV(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Drehzahlüberwachung";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 4, identical to the DSV, SIV and BIV speed calls.
                int ret = ablauf_start(ablauf, modul_typ, 4);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Drehzahlüberwachung";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Drehzahlüberwachung - SIV
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_drehzahl_SIV(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Drehzahlüberwachung";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 4 again. This method and pruefgruppe_drehzahl_DRV produce identical
                // rows in lst_gruppe.
                int ret = ablauf_start(ablauf, modul_typ, 4);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Drehzahlüberwachung";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Drehzahlüberwachung - BIV
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_drehzahl_BIV(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Drehzahlüberwachung";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 4, the fourth method with this id and label.
                int ret = ablauf_start(ablauf, modul_typ, 4);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Drehzahlüberwachung";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung =>Digitaler Eingang und Ausgang OneDS
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_IN_OUT_OneDS(int modul_typ)
        {
            // The label text differs from the other input and output groups, so this row is
            // identifiable in lst_gruppe.
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung In / OUT";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 2. The same id is used by the input and output groups of the other
                // module families.
                int ret = ablauf_start(ablauf, modul_typ, 2);
                
                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung In / OUT";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung In / OUT";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung In / OUT";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Drehzahlüberwachung - OneDS
        /// </summary>
        /// <returns></returns>
        public bool pruefgruppe_drehzahl_OneDS(int modul_typ)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Prüfung Drehzahlüberwachung";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 3, after the In / OUT group with id 2.
                int ret = ablauf_start(ablauf, modul_typ, 3);


                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Prüfung Drehzahlüberwachung";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Prüfung Drehzahlüberwachung";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Prüfung => Programmierung Auslieferung ZMV, ZMVK, ZMVT, ZMVKT, DSV, IOV, INV, NIV, SIV
        /// </summary>
        public bool pruefgruppe_Ausliefer_APP(int modul_typ)
        {
            // This group is intended to run after the test groups. It uses the temp_auslief.shsw
            // path that lade_pruef_configs hands to the DLL for every module type.
            ListViewItem item = new ListViewItem();
            item.Text = "Programmierung Auslieferung";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // Group id 999.
                int ret = ablauf_start(ablauf, modul_typ, 999);


                // True here means the DLL reported this group's last measurement as ok, with no
                // earlier fail or abort and no operator abort.
                if (fuelle_ergebnisse(ablauf))
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Programmierung Auslieferung";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Programmierung Auslieferung";
                    item.SubItems.Add("Fehler");
                    item.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Programmierung Auslieferung";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(item);
                return false;
            }
        }

    }
}
