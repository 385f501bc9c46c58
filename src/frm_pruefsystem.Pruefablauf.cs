/*
 * Runs the test sequence for the module type held in modul_typ and saves its results, alongside
 * three small helpers: a whole-file reader, an accessor for the last result row and a
 * password-guarded menu handler. only_pruefung hands the sequence handle ablauf and the list views
 * lst_pruefung and lst_gruppe to a pruefungen object and loads its configuration and parameters.
 * It then runs the chain of test groups chosen by the type and turns the outcome into the counters
 * gut and schlecht, the flag geprüft_ok and the pass/fail labels. Pruefung_save reads the rows of
 * lst_pruefung, the outcome list lst_ok_nio and the geprüft_ok left by the last run. Depending on
 * ausgabe_File and ausgabe_Database, it appends them to a text file named after the serial number
 * and writes them to a database with retries.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Pruefsystem_allg;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using MySqlX.XDevAPI.Relational;
using System.Diagnostics.Eventing.Reader;
using System.Data.SqlTypes;
using Mysqlx.Expr;

namespace GUI
{
    public partial class frm_pruefsystem : Form
    {
        private void only_pruefung()
        {
            // modul_typ is a shared field that is changed below, where the offset of 100 is
            // removed. The copy lets the end of the method put back the caller's value, which
            // Pruefung_save also reads when it calls get_modul_name.
            modul_typ_save = modul_typ;

            // Each block only sets this on its innermost test. A failure in an earlier group runs
            // no branch of its block; such a unit is counted as bad at the end of this method.
            geprüft_ok = false;
            // Snapshot of the bad counter, so the final check can tell whether any block gave a
            // verdict. Example: schlecht is 4 here and the first group of a chain fails. Nothing
            // increments it, so it is still 4 at the end, and the unit is counted there as the
            // fifth bad one.
            int schlecht_vorher = schlecht;

            // One pruefungen instance per run gets the sequence handle ablauf and the two list
            // views. Every group call below goes through it, and each block ends with
            // pruefung_reset on it.
            Pruefsystem_allg.pruefungen pruefe = new pruefungen(this, ablauf, lst_pruefung, lst_gruppe);
            // This check runs before the offset of 100 is removed, so only the plain type numbers
            // in this list get the fixed value 254. When insgesamt is 1 or less, or for any other
            // type, the configuration is loaded for the port from get_vario_comport().
            if ((modul_typ == 3 || modul_typ == 4 || modul_typ == 9 || modul_typ == 13 || modul_typ == 14 || modul_typ == 15 || modul_typ == 17 || modul_typ == 18 || modul_typ == 19) && insgesamt > 1)
                pruefe.lade_pruef_configs(modul_typ, 254, false);
            else
                pruefe.lade_pruef_configs(modul_typ, get_vario_comport(), false);

            // Parameters are loaded after the configuration and before any group, so every group
            // below runs with both in place.
            pruefe.lade_pruef_parameter();

            // Types above 100 are mapped onto the plain numbers, so both share one test chain
            // below. Example: 105 becomes 5 and runs the 5/6/16 block; 100 is not above 100, stays
            // 100 and matches no block.
            if (modul_typ > 100) modul_typ -= 100;

            // The type sets of the blocks below do not overlap, so at most one block runs per
            // call. Each block is a chain of nested ifs: a group runs only if every group before
            // it returned true, and the first false stops the chain.
            if (((modul_typ == 1) || (modul_typ == 2)))
            {

                // Chain for types 1 and 2: ten groups in this order. The else below pairs only
                // with the last group, so only a failure there is counted inside this block.
                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_ZMV31_ONE_APP1(modul_typ))
                    if (pruefe.pruefgruppe_Analog(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_ZMVX(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_ZMVX_ZMVTX(modul_typ))
                                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_APP2(modul_typ))
                                    if (pruefe.pruefgruppe_Digital_Eingaenge_ZMVX_ZMVX_T_ohne(modul_typ))
                                        if (pruefe.pruefgruppe_analoger_I_Eingaenge_ZMVX_ZMVX_T_ohne(modul_typ))
                                            if (pruefe.pruefgruppe_drehzahl_ZMVX_ohne(modul_typ))
                                                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMV31_APP4(modul_typ))
                                                    if (pruefe.pruefgruppe_analoger_U_Eingaenge_ZMVX(modul_typ))
                                                    {
                                                        // The delivery app step runs only after all groups
                                                        // passed and only when make_auslieferungsapp returns
                                                        // true for this type. Its own return value is not
                                                        // used, so the unit is counted good either way.
                                                        if (make_auslieferungsapp(modul_typ))
                                                            pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                                        // gut counts passed units across runs; this method
                                                        // never resets it.
                                                        gut++;

                                                        geprüft_ok = true;
                                                        // Invoke marshals the label change onto the thread
                                                        // that owns the form and blocks until it is done;
                                                        // WinForms controls may only be changed from that
                                                        // thread.
                                                        this.Invoke(new MethodInvoker(delegate ()
                                                        {
                                                            lbl_pass.Visible = true;
                                                            lbl_work.Visible = false;
                                                            lbl_fail.Visible = false;
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        // Reached only when the last group of this chain
                                                        // returns false; failures in earlier groups fall
                                                        // through to the check at the end of the method.
                                                        schlecht++;

                                                        geprüft_ok = false;
                                                        this.Invoke(new MethodInvoker(delegate ()
                                                        {
                                                            lbl_fail.Visible = true;
                                                            lbl_work.Visible = false;
                                                            lbl_pass.Visible = false;
                                                        }));
                                                    }
                // pruefung_reset runs after the chain whether it passed or failed. Then the handle
                // ablauf is cleared, so it is IntPtr.Zero until it is set again.
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Types 7 and 10 run seven groups and use the ZMVTX input group instead of the ZMVX
            // one; they stop after the current inputs, without the speed and voltage groups.
            if ((modul_typ == 7) || (modul_typ == 10))
            {

                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_ZMV31_ONE_APP1(modul_typ))
                    if (pruefe.pruefgruppe_Analog(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_ZMVTX(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_ZMVX_ZMVTX(modul_typ))
                                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_APP2(modul_typ))
                                    if (pruefe.pruefgruppe_Digital_Eingaenge_ZMVX_ZMVX_T_ohne(modul_typ))
                                        if (pruefe.pruefgruppe_analoger_I_Eingaenge_ZMVX_ZMVX_T_ohne(modul_typ))
                                        {
                                            if (make_auslieferungsapp(modul_typ))
                                                pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                            gut++;

                                            geprüft_ok = true;
                                            this.Invoke(new MethodInvoker(delegate ()
                                            {
                                                lbl_pass.Visible = true;
                                                lbl_work.Visible = false;
                                                lbl_fail.Visible = false;
                                            }));
                                        }
                                        else
                                        {
                                            schlecht++;

                                            geprüft_ok = false;
                                            this.Invoke(new MethodInvoker(delegate ()
                                            {
                                                lbl_fail.Visible = true;
                                                lbl_work.Visible = false;
                                                lbl_pass.Visible = false;
                                            }));
                                        }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Types 8 and 11 differ from 7 and 10 in the fifth to seventh groups: APP3 and the
            // "mit" variants of the digital and current input groups.
            if ((modul_typ == 8) || (modul_typ == 11))
            {
                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_ZMV31_ONE_APP1(modul_typ))
                    if (pruefe.pruefgruppe_Analog(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_ZMVTX(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_ZMVX_ZMVTX(modul_typ))
                                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_A_ZMVKT_A_APP3(modul_typ))
                                    if (pruefe.pruefgruppe_Digital_Eingaenge_ZMVX_ZMVTX_mit(modul_typ))
                                        if (pruefe.pruefgruppe_analoger_I_Eingaenge_ZMVX_ZMVX_T_mit(modul_typ))
                                        {
                                            if (make_auslieferungsapp(modul_typ))
                                                pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                            gut++;

                                            geprüft_ok = true;
                                            this.Invoke(new MethodInvoker(delegate ()
                                            {
                                                lbl_pass.Visible = true;
                                                lbl_work.Visible = false;
                                                lbl_fail.Visible = false;
                                            }));
                                        }
                                        else
                                        {
                                            schlecht++;

                                            geprüft_ok = false;
                                            this.Invoke(new MethodInvoker(delegate ()
                                            {
                                                lbl_fail.Visible = true;
                                                lbl_work.Visible = false;
                                                lbl_pass.Visible = false;
                                            }));
                                        }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Types 5, 6 and 16 run the longest chain, eleven groups, with both speed groups mit_1
            // and mit_2 between the current inputs and APP4.
            if ((modul_typ == 5) || (modul_typ == 6) || (modul_typ == 16))
            {
                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_ZMV31_ONE_APP1(modul_typ))
                    if (pruefe.pruefgruppe_Analog(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_ZMVX(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_ZMVX_ZMVTX(modul_typ))
                                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_A_ZMVKT_A_APP3(modul_typ))
                                    if (pruefe.pruefgruppe_Digital_Eingaenge_ZMVX_ZMVTX_mit(modul_typ))
                                        if (pruefe.pruefgruppe_analoger_I_Eingaenge_ZMVX_ZMVX_T_mit(modul_typ))
                                            if (pruefe.pruefgruppe_drehzahl_ZMVX_mit_1(modul_typ))
                                                if (pruefe.pruefgruppe_drehzahl_ZMVX_mit_2(modul_typ))
                                                    if (pruefe.pruefgruppe_ZMV_ZMVK_ZMV31_APP4(modul_typ))
                                                        if (pruefe.pruefgruppe_analoger_U_Eingaenge_ZMVX(modul_typ))
                                                        {
                                                            if (make_auslieferungsapp(modul_typ))
                                                                pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                                            gut++;

                                                            geprüft_ok = true;
                                                            this.Invoke(new MethodInvoker(delegate ()
                                                            {
                                                                lbl_pass.Visible = true;
                                                                lbl_work.Visible = false;
                                                                lbl_fail.Visible = false;
                                                            }));
                                                        }
                                                        else
                                                        {
                                                            schlecht++;

                                                            geprüft_ok = false;
                                                            this.Invoke(new MethodInvoker(delegate ()
                                                            {
                                                                lbl_fail.Visible = true;
                                                                lbl_work.Visible = false;
                                                                lbl_pass.Visible = false;
                                                            }));
                                                        }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Type 3 uses the second family of groups (prog, analog, inputs, outputs) plus a speed
            // group and an impulse group, six in all.
            if (modul_typ == 3)
            {
                if (pruefe.pruefgruppe_prog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                    if (pruefe.pruefgruppe_analog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                                if (pruefe.pruefgruppe_drehzahl_DSV(modul_typ))
                                    if (pruefe.pruefgruppe_impuls_DSV(modul_typ))
                                    {
                                        if (make_auslieferungsapp(modul_typ))
                                            pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                        gut++;

                                        geprüft_ok = true;
                                        this.Invoke(new MethodInvoker(delegate ()
                                        {
                                            lbl_pass.Visible = true;
                                            lbl_work.Visible = false;
                                            lbl_fail.Visible = false;
                                        }));
                                    }
                                    else
                                    {
                                        schlecht++;

                                        geprüft_ok = false;
                                        this.Invoke(new MethodInvoker(delegate ()
                                        {
                                            lbl_fail.Visible = true;
                                            lbl_work.Visible = false;
                                            lbl_pass.Visible = false;
                                        }));
                                    }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Type 4 runs only the four shared groups of the second family, with no type-specific
            // group after them; types 13, 14 and 17 below run the same four.
            if (modul_typ == 4)
            {

                if (pruefe.pruefgruppe_prog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                    if (pruefe.pruefgruppe_analog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                            {
                                if (make_auslieferungsapp(modul_typ))
                                    pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                gut++;

                                geprüft_ok = true;
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    lbl_pass.Visible = true;
                                    lbl_work.Visible = false;
                                    lbl_fail.Visible = false;
                                }));
                            }
                            else
                            {
                                schlecht++;

                                geprüft_ok = false;
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    lbl_fail.Visible = true;
                                    lbl_work.Visible = false;
                                    lbl_pass.Visible = false;
                                }));
                            }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Type 9 adds pruefgruppe_drehzahl_DRV as a fifth group after the outputs.
            if (modul_typ == 9)
            {
                if (pruefe.pruefgruppe_prog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                    if (pruefe.pruefgruppe_analog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                                if (pruefe.pruefgruppe_drehzahl_DRV(modul_typ))
                                {
                                    if (make_auslieferungsapp(modul_typ))
                                        pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                    gut++;

                                    geprüft_ok = true;
                                    this.Invoke(new MethodInvoker(delegate ()
                                    {
                                        lbl_pass.Visible = true;
                                        lbl_work.Visible = false;
                                        lbl_fail.Visible = false;
                                    }));
                                }
                                else
                                {
                                    schlecht++;

                                    geprüft_ok = false;
                                    this.Invoke(new MethodInvoker(delegate ()
                                    {
                                        lbl_fail.Visible = true;
                                        lbl_work.Visible = false;
                                        lbl_pass.Visible = false;
                                    }));
                                }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Type 12 runs the same ten groups in the same order as types 1 and 2.
            if (modul_typ == 12)
            {
                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_ZMV31_ONE_APP1(modul_typ))
                    if (pruefe.pruefgruppe_Analog(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_ZMVX(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_ZMVX_ZMVTX(modul_typ))
                                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_APP2(modul_typ))
                                    if (pruefe.pruefgruppe_Digital_Eingaenge_ZMVX_ZMVX_T_ohne(modul_typ))
                                        if (pruefe.pruefgruppe_analoger_I_Eingaenge_ZMVX_ZMVX_T_ohne(modul_typ))
                                            if (pruefe.pruefgruppe_drehzahl_ZMVX_ohne(modul_typ))
                                                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMV31_APP4(modul_typ))
                                                    if (pruefe.pruefgruppe_analoger_U_Eingaenge_ZMVX(modul_typ))
                                                    {
                                                        if (make_auslieferungsapp(modul_typ))
                                                            pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                                        gut++;

                                                        geprüft_ok = true;
                                                        this.Invoke(new MethodInvoker(delegate ()
                                                        {
                                                            lbl_pass.Visible = true;
                                                            lbl_work.Visible = false;
                                                            lbl_fail.Visible = false;
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        schlecht++;

                                                        geprüft_ok = false;
                                                        this.Invoke(new MethodInvoker(delegate ()
                                                        {
                                                            lbl_fail.Visible = true;
                                                            lbl_work.Visible = false;
                                                            lbl_pass.Visible = false;
                                                        }));
                                                    }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Same four groups as type 4.
            if ((modul_typ == 13) || (modul_typ == 14))
            {
                if (pruefe.pruefgruppe_prog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                    if (pruefe.pruefgruppe_analog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                            {
                                if (make_auslieferungsapp(modul_typ))
                                    pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                gut++;

                                geprüft_ok = true;
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    lbl_pass.Visible = true;
                                    lbl_work.Visible = false;
                                    lbl_fail.Visible = false;
                                }));
                            }
                            else
                            {
                                schlecht++;

                                geprüft_ok = false;
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    lbl_fail.Visible = true;
                                    lbl_work.Visible = false;
                                    lbl_pass.Visible = false;
                                }));
                            }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Type 15 ends with the SIV speed group after the outputs.
            if (modul_typ == 15)
            {
                if (pruefe.pruefgruppe_prog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                    if (pruefe.pruefgruppe_analog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                                if (pruefe.pruefgruppe_drehzahl_SIV(modul_typ))
                                {
                                    if (make_auslieferungsapp(modul_typ))
                                        pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                    gut++;

                                    geprüft_ok = true;
                                    this.Invoke(new MethodInvoker(delegate ()
                                    {
                                        lbl_pass.Visible = true;
                                        lbl_work.Visible = false;
                                        lbl_fail.Visible = false;
                                    }));
                                }
                                else
                                {
                                    schlecht++;

                                    geprüft_ok = false;
                                    this.Invoke(new MethodInvoker(delegate ()
                                    {
                                        lbl_fail.Visible = true;
                                        lbl_work.Visible = false;
                                        lbl_pass.Visible = false;
                                    }));
                                }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Same four groups as type 4.
            if (modul_typ == 17)
            {
                if (pruefe.pruefgruppe_prog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                    if (pruefe.pruefgruppe_analog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                            {
                                if (make_auslieferungsapp(modul_typ))
                                    pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                gut++;

                                geprüft_ok = true;
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    lbl_pass.Visible = true;
                                    lbl_work.Visible = false;
                                    lbl_fail.Visible = false;
                                }));
                            }
                            else
                            {
                                schlecht++;

                                geprüft_ok = false;
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    lbl_fail.Visible = true;
                                    lbl_work.Visible = false;
                                    lbl_pass.Visible = false;
                                }));
                            }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Type 18 ends with the BIV speed group after the outputs.
            if (modul_typ == 18)
            {
                if (pruefe.pruefgruppe_prog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                    if (pruefe.pruefgruppe_analog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                            if (pruefe.pruefgruppe_Ausgaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                                if (pruefe.pruefgruppe_drehzahl_BIV(modul_typ))
                                {
                                    if (make_auslieferungsapp(modul_typ))
                                        pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                    gut++;

                                    geprüft_ok = true;
                                    this.Invoke(new MethodInvoker(delegate ()
                                    {
                                        lbl_pass.Visible = true;
                                        lbl_work.Visible = false;
                                        lbl_fail.Visible = false;
                                    }));
                                }
                                else
                                {
                                    schlecht++;

                                    geprüft_ok = false;
                                    this.Invoke(new MethodInvoker(delegate ()
                                    {
                                        lbl_fail.Visible = true;
                                        lbl_work.Visible = false;
                                        lbl_pass.Visible = false;
                                    }));
                                }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Type 19 skips the output group: after the inputs it goes straight to the BIV speed
            // group, four groups in all.
            if (modul_typ == 19)
            {
                if (pruefe.pruefgruppe_prog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                    if (pruefe.pruefgruppe_analog_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                        if (pruefe.pruefgruppe_Eingaenge_DSV_IOV_DRV_INV_NIV_SIV_RMV(modul_typ))
                            if (pruefe.pruefgruppe_drehzahl_BIV(modul_typ))
                            {
                                if (make_auslieferungsapp(modul_typ))
                                    pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                gut++;

                                geprüft_ok = true;
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    lbl_pass.Visible = true;
                                    lbl_work.Visible = false;
                                    lbl_fail.Visible = false;
                                }));
                            }
                            else
                            {
                                schlecht++;

                                geprüft_ok = false;
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    lbl_fail.Visible = true;
                                    lbl_work.Visible = false;
                                    lbl_pass.Visible = false;
                                }));
                            }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }


            // Types 20 and 21 start like the first family with APP1 and Analog, then use the
            // combined input/output group and the OneDS speed group.
            if ((modul_typ == 20) || (modul_typ == 21))
            {
                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_ZMV31_ONE_APP1(modul_typ))
                    if (pruefe.pruefgruppe_Analog(modul_typ))
                        if (pruefe.pruefgruppe_IN_OUT_OneDS(modul_typ))
                            if (pruefe.pruefgruppe_drehzahl_OneDS(modul_typ))
                            {
                                if (make_auslieferungsapp(modul_typ))
                                    pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                                gut++;

                                geprüft_ok = true;
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    lbl_pass.Visible = true;
                                    lbl_work.Visible = false;
                                    lbl_fail.Visible = false;
                                }));
                            }
                            else
                            {
                                schlecht++;

                                geprüft_ok = false;
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    lbl_fail.Visible = true;
                                    lbl_work.Visible = false;
                                    lbl_pass.Visible = false;
                                }));
                            }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // Type 22 runs the first three groups of types 20 and 21, without the speed group.
            if ((modul_typ == 22))
            {
                if (pruefe.pruefgruppe_ZMV_ZMVK_ZMVT_ZMVKT_ZMV31_ONE_APP1(modul_typ))
                    if (pruefe.pruefgruppe_Analog(modul_typ))
                        if (pruefe.pruefgruppe_IN_OUT_OneDS(modul_typ))
                        {
                            if (make_auslieferungsapp(modul_typ))
                                pruefe.pruefgruppe_Ausliefer_APP(modul_typ);
                            gut++;

                            geprüft_ok = true;
                            this.Invoke(new MethodInvoker(delegate ()
                            {
                                lbl_pass.Visible = true;
                                lbl_work.Visible = false;
                                lbl_fail.Visible = false;
                            }));
                        }
                        else
                        {
                            schlecht++;

                            geprüft_ok = false;
                            this.Invoke(new MethodInvoker(delegate ()
                            {
                                lbl_fail.Visible = true;
                                lbl_work.Visible = false;
                                lbl_pass.Visible = false;
                            }));
                        }
                pruefe.pruefung_reset();
                ablauf = IntPtr.Zero;
            }
            // The field is restored before the final check, so callers and Pruefung_save see the
            // original number, including any offset of 100.
            modul_typ = modul_typ_save;

            // Catches every run that ended without a counted verdict: a failure before the last
            // group of a chain, or a type that matches no block. Example: type 0 runs no block, so
            // geprüft_ok stays false and schlecht still equals the snapshot; it is raised by one
            // here.
            if (!geprüft_ok && schlecht == schlecht_vorher)
            {
                schlecht++;
                // Only the fail label is shown and the work label hidden; lbl_pass keeps whatever
                // visibility it had.
                this.Invoke(new MethodInvoker(delegate () { lbl_fail.Visible = true; lbl_work.Visible = false; }));
            }
        }


        /// <summary>
        /// Writes the results of the last run, taken from lst_pruefung, to an appended text file,
        /// to the database, or to both, as set by ausgabe_File and ausgabe_Database. Each row is
        /// read with the name in Text and min, max and measured value in subitems 1 to 3, so every
        /// row needs four columns.
        /// </summary>
        void Pruefung_save()
        {
            // Each step is logged to log_pfad, so a save that stops can be traced to the step
            // where it stopped.
            alg.add_debug_log("Pruefung_save()", log_pfad);
            alg.add_debug_log("Pruefung_save(), Anzahl der Ergebnisse:" + lst_pruefung.Items.Count.ToString(), log_pfad);

            // With no rows nothing is written, and only the error box in the else branch appears.
            if (lst_pruefung.Items.Count > 0)
            {
                //db
                string[] db_name = new string[lst_pruefung.Items.Count];
                // The columns are copied into arrays once, for the database path below.
                string[] db_min = new string[lst_pruefung.Items.Count];
                string[] db_max = new string[lst_pruefung.Items.Count];
                string[] db_value = new string[lst_pruefung.Items.Count];
                //db
                for (int i = 0; i < lst_pruefung.Items.Count; i++)
                {
                    // SubItems[0] is the item text itself, so indexes 1, 2 and 3 are min, max and
                    // measured value.
                    db_name[i] = lst_pruefung.Items[i].Text;
                    db_min[i] = lst_pruefung.Items[i].SubItems[1].Text;
                    db_max[i] = lst_pruefung.Items[i].SubItems[2].Text;
                    db_value[i] = lst_pruefung.Items[i].SubItems[3].Text;
                }
                // File output: a header block, a tab-separated result table and a status line.
                if (ausgabe_File)
                {
                    string[] Zeile = new string[lst_pruefung.Items.Count + 17];

                    // The three time lines read DateTime.Now separately. "s" gives the
                    // culture-independent sortable form; "d" and "T" give the short date and long
                    // time of the current culture.
                    Zeile[0] = "Date_Time: \t" + string.Format("{0:s}", DateTime.Now);
                    Zeile[1] = "Datum: \t" + string.Format("{0:d}", DateTime.Now);
                    Zeile[2] = "Uhrzeit: \t" + string.Format("{0:T}", DateTime.Now);

                    // Verdict of the last only_pruefung run, written as True or False.
                    Zeile[3] = "Gut_geprüft \t" + geprüft_ok.ToString();
                    Zeile[4] = "Serial \t" + lbl_serial.Text;
                    Zeile[5] = "Auftragsnummer \t" + lbl_Auftragsnummer.Text;
                    Zeile[6] = "Artikelnummer \t" + lbl_Artikelnummer.Text;
                    Zeile[7] = "Anz_Pruefung \t" + lst_pruefung.Items.Count.ToString();
                    Zeile[8] = "Dauer \t" + pruef_sec.ToString();
                    Zeile[9] = "Software-Version \t" + version();
                    Zeile[10] = "Modul_Version \t" + modul_version;
                    Zeile[11] = "";
                    Zeile[12] = "";
                    Zeile[13] = "";
                    Zeile[14] = "Name der Prüfung\tmin\tmax\tist";
                    for (int i = 0; i < lst_pruefung.Items.Count; i++)
                    {
                        // Each result line ends with a tab after the measured value, so it carries
                        // a trailing empty field.
                        Zeile[i + 15] = lst_pruefung.Items[i].Text + "\t" +
                                  lst_pruefung.Items[i].SubItems[1].Text + "\t" +
                                  lst_pruefung.Items[i].SubItems[2].Text + "\t" +
                                  lst_pruefung.Items[i].SubItems[3].Text + "\t";
                    }
                    // The second-to-last line is not reached by the result loop and is set empty
                    // here.
                    Zeile[Zeile.Length - 2] = "";

                    // Only when version() returns "Debug" is a box with the verdict and output
                    // name shown before the file is written.
                    if (version() == "Debug")
                    {
                        MessageBox.Show("Prüfung_ok: " + geprüft_ok.ToString() + "\nAusgabeDatei: " + ausgabe_name);
                    }
                    // The last line is the station status: ausgabe_name in brackets with OK or
                    // NIO. When ausgabe_name is empty, a fixed station label is used instead.
                    if (geprüft_ok == true)
                    {
                        if (ausgabe_name == "")
                            Zeile[Zeile.Length - 1] = "[Station_OBDANIA=[OK]";
                        else
                            Zeile[Zeile.Length - 1] = "[" + ausgabe_name + "]=[OK]";
                    }
                    else
                    {
                        if (ausgabe_name == "")
                            Zeile[Zeile.Length - 1] = "[Station_OBDANIA=[NIO]";
                        else
                            Zeile[Zeile.Length - 1] = "[" + ausgabe_name + "]=[NIO]";
                    }
                    // The target is the serial label text plus ".txt" in ausgabe_file_speicherort.
                    // AppendAllLines adds to an existing file or creates a new one, so each run
                    // for the same serial adds another block.
                    try
                    {
                        var file_name = lbl_serial.Text + ".txt";
                        System.IO.File.AppendAllLines(this.ausgabe_file_speicherort + "\\" + file_name, Zeile);
                    }
                    catch
                    {
                        // Any exception from the append, such as a missing folder or a locked
                        // file, ends in this box; the database step below still runs.
                        MessageBox.Show("Konnte Ergebnis nicht an Datei anhängen. Datei nicht vorhanden",
                                        "Fehler",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (ausgabe_Unterschrift)
                {
                }
                // Database output does not depend on the file output; both can run for the same
                // result.
                if (ausgabe_Database)
                {
                    alg.add_debug_log("Pruefung_save(), ausgabe_Database", log_pfad);
                    // retrys is lowered at the start of each attempt, and the loop needs it above
                    // 1. So at most two attempts run, logged as 2/3 and 1/3.
                    int retrys = 3;
                    string error = "";
                    while (retrys > 1)
                    {
                        try
                        {
                            retrys--;
                            alg.add_debug_log("Pruefung_save(), Retrys:" + retrys.ToString() + "/3", log_pfad);

                            alg.add_debug_log("Pruefung_save(), INIT", log_pfad);
                            bool winsock_init = false;

                            // A return of 1 means the socket layer is already set up. Otherwise
                            // set_WSAStartup is called and its result is only logged, so
                            // winsock_init stays false on that path even when the startup
                            // succeeds.
                            if (WinsockInitialized() == 1)
                            {
                                winsock_init = true;
                            }
                            else
                            {
                                var error_set_WSAStartup = set_WSAStartup(); // 1 = error
                                alg.add_debug_log("Pruefung_save(), set_WSAStartup: " + (error_set_WSAStartup == 1 ? "error" : "geladen"), log_pfad);
                            }

                            alg.add_debug_log("Pruefung_save(), WinsockInitialized: " + winsock_init.ToString(), log_pfad);

                            // The using block disposes db at its end, also when an exception or
                            // continue leaves it early.
                            using (GUI.Global.datenbank db = new GUI.Global.datenbank(ausgabe_data_adress, ausgabe_data_user, ausgabe_data_pass, ausgabe_data_name, config_dir, alg, log_pfad))
                            {
                                
                                alg.add_debug_log("Pruefung_save(), create_schemata", log_pfad);
                                // The schema step, the connection, both tables and then the rows
                                // are run in this fixed order on every attempt.
                                db.create_schemata();

                                alg.add_debug_log("Pruefung_save(), connect_to_DB", log_pfad);
                                db.connect_to_DB();

                                alg.add_debug_log("Pruefung_save(), create_produkttable", log_pfad);
                                db.create_produkttable();

                                alg.add_debug_log("Pruefung_save(), create_ergebnis_table", log_pfad);
                                db.create_ergebnis_table();

                                alg.add_debug_log("Pruefung_save(), gen pruefverlauf", log_pfad);
                                
                                // The outcome list is joined with a comma after each item, the
                                // last one included. Example: items 1, 0 and 1 give "1,0,1,".
                                string pruefverlauf = "";
                                for (int y = 0; y < lst_ok_nio.Items.Count; y++)
                                {
                                    pruefverlauf += lst_ok_nio.Items[y].ToString();
                                    pruefverlauf += ",";
                                }

                                alg.add_debug_log("Pruefung_save(), add_product", log_pfad);
                                // One product row carries the verdict, the three label texts, the
                                // module name for the restored modul_typ, the result count,
                                // duration, outcome string, both versions and user_name.
                                db.add_product(geprüft_ok, lbl_serial.Text, lbl_Auftragsnummer.Text, lbl_Artikelnummer.Text,
                                               get_modul_name(modul_typ), lst_pruefung.Items.Count, pruef_sec, pruefverlauf, version(), modul_version, user_name);

                                alg.add_debug_log("Pruefung_save(), gen dynamische Values", log_pfad);
                                try
                                {
                                    //Dynamische Values auslesen
                                    // lst_ok_nio is indexed in parallel with the results. It needs
                                    // at least as many items as lst_pruefung; fewer items throw,
                                    // and the attempt is retried.
                                    for (int x = 0; x < db_name.Length; x++)
                                    {
                                        // An item counts as passed only when its text is exactly
                                        // "1"; any other text is stored as not passed.
                                        bool ok = false;
                                        if (lst_ok_nio.Items[x].ToString() == "1")
                                            ok = true;
                                        db.add_ergebnis(ok,
                                                        db_name[x], db_min[x], db_max[x], db_value[x]);
                                    }
                                }
                                catch (Exception e)
                                {
                                    alg.add_debug_log("Pruefung_save(), Datenbankfehler! Konnte dynamische Values nicht richtig generieren. Fehlermedung:" + e.Message, log_pfad);

                                    error = "Datenbankfehler! Konnte dynamische Values nicht richtig generieren. \nFehlermedung:\n" + e.Message;

                                    // Waits two seconds on the calling thread before the next
                                    // attempt. Continue leaves the using block, so db is disposed
                                    // without the explicit disconnect below.
                                    Thread.Sleep(2000);
                                    continue;
                                }

                                // Reached only after every result row was added.
                                db.disconnect_to_DB();

                                // Clearing error marks the attempt as successful, and break ends
                                // the retry loop.
                                error = "";
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            // This catch covers failures in the Winsock check, the constructor and
                            // the schema, table and product steps; like the inner one, it waits
                            // two seconds before the next attempt.
                            alg.add_debug_log("Pruefung_save(), Datenbankfehler! Fehlermedung:" + e.Message, log_pfad);

                            error = "Pruefung_save(), Datenbankfehler! Fehlermedung:\n" + e.Message;
                            Thread.Sleep(2000);
                            continue;
                        }
                        
                    }

                    alg.add_debug_log("Pruefung_save(),  ausgabe_Database fertig", log_pfad);

                    // error keeps the message of a failed last attempt; a successful attempt
                    // clears it. It is shown once, after the loop.
                    if (error != "")
                    {
                        MessageBox.Show(error, "Fehler",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("Interner Fehler. Prüfergebnisstabelle ist leer.",
                                "Fehler",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the Text (name column) of the last row of lst_pruefung. With an empty list the
        /// index is -1 and the lookup throws.
        /// </summary>
        public string get_last_error()
        {
            return lst_pruefung.Items[lst_pruefung.Items.Count - 1].Text;
        }
        /// <summary>
        /// Reads a whole file into a new byte array whose size is the file length cast to int. Read
        /// may return fewer bytes than asked, so it is called with the remaining count until it
        /// returns 0. Example: for a 10-byte file that returns 6, then 4, sum goes 6 and then 10;
        /// the next call asks for 0 bytes and returns 0.
        /// </summary>
        byte[] ReadFile(string filePath)
        {
            byte[] buffer;
            // The stream is opened before try, so a failed open leaves nothing to close; once the
            // stream is open, finally closes it even when reading throws.
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            try
            {
                int length = (int)fileStream.Length;  // get file length
                buffer = new byte[length];            // create buffer
                int count;                            // actual number of bytes read
                int sum = 0;                          // total number of bytes read

                // read until Read method returns 0 (end of the stream has been reached)
                while ((count = fileStream.Read(buffer, sum, length - sum)) > 0)
                    sum += count;  // sum is a buffer offset for next reading
            }
            finally
            {
                fileStream.Close();
            }
            return buffer;
        }

        /// <summary>
        /// Opens the device address editor only after the password dialog returns OK.
        /// </summary>
        private void tsm_geraet_ip_Click(object sender, EventArgs e)
        {
            // The menu item is disabled while the dialogs are open, so it cannot be started twice.
            // It is enabled again at the end on both paths.
            tsm_geraet_ip.Enabled = false;
            frm_passwort pwd = new frm_passwort(this);
            if (pwd.ShowDialog() == DialogResult.OK)
            {
                Frm_edit_geraete_ip edIp = new Frm_edit_geraete_ip(this);
                // The main form is disabled while the modal editor is shown.
                // fuelle_geraete_addressen then reloads the addresses after the editor closes.
                this.Enabled = false;
                edIp.ShowDialog();
                fuelle_geraete_addressen();
            }
            else
            {
                // Any dialog result other than OK leads here, and nothing is changed.
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Re-enabling runs on both branches, so the form is usable again after a refused
            // password as well.
            this.Enabled = true;
            tsm_geraet_ip.Enabled = true;
        }

    }
}
