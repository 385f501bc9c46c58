/*
 * Supplies a tolerance-editing form with built-in default test steps for two device variants, and
 * lets the operator back up and remove stored test configuration files. Each default loader builds
 * a fixed, ordered sequence of Global.panel_tolleranz entries and appends them to its variant's
 * list field. Each entry carries an ID, a description, two expected values or limits and a final
 * string value. The button handler walks a fixed set of configuration files in
 * hauptfenster.config_dir, copies each one to a prefixed name, and deletes the original only after
 * that copy succeeded. It then ends the dialog with DialogResult.Retry so the code that opened it
 * can tell a reset happened. Dispose releases the designer's component container before the base
 * form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GUI
{
    public partial class frm_edit_toleranzen : Form
    {

        /// <summary>
        /// Appends the 46 default steps of the XD variant to lst_panel_safeone_xd in execution
        /// order. The list is never cleared here, so calling this on a list that already holds
        /// entries leaves duplicates; callers must start from an empty list. Each ID is a two-digit
        /// running number followed by the test code from the description (for example 07-P2.4.0),
        /// so the numbers 01 to 46 follow the order of the Add calls.
        /// </summary>
        private void lade_default_SafeOneXD()
        {
            // Two constructor overloads are in use: a double pair for the current-measurement
            // steps and a string pair for steps whose result is compared as a pattern. In every
            // numeric step the first value is smaller than the second, for example 0.04 and 0.1
            // here.
            Global.panel_tolleranz tmp_panel = new Global.panel_tolleranz("01-P0.0.0", "P0.0.0 - Stromverbrauch prüfen", 0.04, 0.1, "15000");
            lst_panel_safeone_xd.Add(tmp_panel);
            // The programming step passes "1" for both values and "0" as its last argument. It is
            // the only step in this list with zero there.
            tmp_panel = new Global.panel_tolleranz("02-Prog1", "Programierung SafeOneXD Aplikation 1", "1", "1", "0");
            lst_panel_safeone_xd.Add(tmp_panel);
            // This step has the smallest last argument among the numeric steps: 100, against 15000
            // for step 01 and 1500 for step 04.
            tmp_panel = new Global.panel_tolleranz("03-P1.1.0", "P1.1.0 - Erdanschluss prüfen: 40V auf A2(0V) nach Hutschiene mit 1K Vorwiderstand", 0.001, 0.01, "100");
            lst_panel_safeone_xd.Add(tmp_panel);
            // The first value is negative (-0.001) while the second is 0.01, so zero lies between
            // the two. This is the only step in this list whose first value is below zero.
            tmp_panel = new Global.panel_tolleranz("04-P1.2.0", "P1.2.0 - Verpolschutz von A1/A2 prüfen - Stromprüfung", -0.001, 0.01, "1500");
            lst_panel_safeone_xd.Add(tmp_panel);
            // Steps 05 and 06 switch to the string overload with "0" for both values and keep
            // 15000 as the last argument, like step 01.
            tmp_panel = new Global.panel_tolleranz("05-P1.2.1", "P1.2.1 - Verpolschutz von A1/A2 prüfen - O2 prüfen", "0", "0", "15000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("06-P1.3.0", "P1.3.0 - Überspannung 32V an A1/A2 prüfen - O2 prüfen", "0", "0", "15000");
            lst_panel_safeone_xd.Add(tmp_panel);
            // Steps 07 to 17 set one input at a time (I1 to I10) at 20,4V, with step 07 having all
            // inputs off. Steps 18 to 28 repeat the same eleven cases at 26,4V with identical
            // patterns and the same last value. Each pattern has six characters, as many as the
            // outputs O1, O2, K1, K2, IO1 and IO2 named in the description, and both strings of a
            // step are equal.
            tmp_panel = new Global.panel_tolleranz("07-P2.4.0", "P2.4.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000000", "000000", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            // Odd-numbered inputs (I1, I3, I5, I7, I9) get 011181 and even-numbered ones get
            // 101180 throughout this block. A change to one input's expectation has to be repeated
            // in its 26,4V twin further down.
            tmp_panel = new Global.panel_tolleranz("08-P2.5.0", "P2.5.0 - I1=1, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011181", "011181", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("09-P2.6.0", "P2.6.0 - I1=0, I2=1, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "101180", "101180", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("10-P2.7.0", "P2.7.0 - I1=0, I2=0, I3=1, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011181", "011181", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("11-P2.8.0", "P2.8.0 - I1=0, I2=0, I3=0, I4=1, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "101180", "101180", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("12-P2.9.0", "P2.9.0 - I1=0, I2=0, I3=0, I4=0, I5=1, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011181", "011181", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("13-P2.10.0", "P2.10.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=1, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "101180", "101180", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("14-P2.11.0", "P2.11.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=1, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011181", "011181", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("15-P2.12.0", "P2.12.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=1, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "101180", "101180", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("16-P2.13.0", "P2.13.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=1, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011181", "011181", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("17-P2.14.0", "P2.14.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=1 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "101180", "101180", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("18-P2.4.1", "P2.4.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000000", "000000", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("19-P2.5.1", "P2.5.1 - I1=1, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011181", "011181", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("20-P2.6.1", "P2.6.1 - I1=0, I2=1, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "101180", "101180", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("21-P2.7.1", "P2.7.1 - I1=0, I2=0, I3=1, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011181", "011181", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("22-P2.8.1", "P2.8.1 - I1=0, I2=0, I3=0, I4=1, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "101180", "101180", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("23-P2.9.1", "P2.9.1 - I1=0, I2=0, I3=0, I4=0, I5=1, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011181", "011181", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("24-P2.10.1", "P2.10.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=1, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "101180", "101180", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("25-P2.11.1", "P2.11.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=1, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011181", "011181", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("26-P2.12.1", "P2.12.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=1, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "101180", "101180", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("27-P2.13.1", "P2.13.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=1, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011181", "011181", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("28-P2.14.1", "P2.14.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=1 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "101180", "101180", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            // From step 29 on, the XD list continues with steps that the XS list does not have,
            // built around Geber1 frequencies and switching the A1/B1 signals. The last argument
            // here varies between 1000 and 4000.
            tmp_panel = new Global.panel_tolleranz("29-P3.20.0", "P3.20.0 - IOV.I1 = 24V, warten 0,5sec, Geber1 = 0Hz, Geber2 = 0Hz - prüfe O1, O2, K1, K2, IO1, IO2", "111111", "111111", "1000");
            lst_panel_safeone_xd.Add(tmp_panel);
            // Steps 30 to 37 alternate switching a signal off (IN2 = 0, pattern 001100) and back
            // on (IN2 = 1, pattern 101110). They cover A1+, A1-, B1+ and B1- in that order, so
            // each off step is followed by its restore step.
            tmp_panel = new Global.panel_tolleranz("30-P3.21.0", "P3.21.0 - Signal A1+ abschalten, IN2 = 0 - prüfe O1, O2, K1, K2, IO1, IO2", "001100", "001100", "2000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("31-P3.22.0", "P3.22.0 - Signal A1+ zuschalten, IN2 = 1 - prüfe O1, O2, K1, K2, IO1, IO2", "101110", "101110", "2000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("32-P3.23.0", "P3.23.0 - Signal A1- abschalten, IN2 = 0 - prüfe O1, O2, K1, K2, IO1, IO2", "001100", "001100", "2000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("33-P3.24.0", "P3.24.0 - Signal A1- zuschalten, IN2 = 1 - prüfe O1, O2, K1, K2, IO1, IO2", "101110", "101110", "2000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("34-P3.25.0", "P3.25.0 - Signal B1+ abschalten, IN2 = 0 - prüfe O1, O2, K1, K2, IO1, IO2", "001100", "001100", "2000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("35-P3.26.0", "P3.26.0 - Signal B1+ zuschalten, IN2 = 1 - prüfe O1, O2, K1, K2, IO1, IO2", "101110", "101110", "2000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("36-P3.27.0", "P3.27.0 - Signal B1- abschalten, IN2 = 0 - prüfe O1, O2, K1, K2, IO1, IO2", "001100", "001100", "2000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("37-P3.28.0", "P3.28.0 - Signal B1- zuschalten, IN2 = 1 - prüfe O1, O2, K1, K2, IO1, IO2", "101110", "101110", "2000");
            lst_panel_safeone_xd.Add(tmp_panel);
            // Steps 38 to 41 vary the Geber1 frequency and direction while IN2 stays at 1.
            tmp_panel = new Global.panel_tolleranz("38-P3.29.0", "P3.29.0 - Geber1=900Hz, rechts, IN2 = 1 - prüfe O1, O2, K1, K2, IO1, IO2", "101010", "101010", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("39-P3.30.0", "P3.30.0 - Geber1=2100Hz, links, IN2 = 1 - prüfe O1, O2, K1, K2, IO1, IO2", "100010", "10", "4000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("40-P3.31.0", "P3.31.0 - Geber1=250KHz, rechts, IN2 = 1 - prüfe O1, O2, K1, K2, IO1, IO2", "101010", "10", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("41-P3.32.0", "P3.32.0 - Geber1=300KHz, rechts, IN2 = 1 - prüfe O1, O2, K1, K2, IO1, IO2", "100000", "00", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            // Step 42 stops Geber1 and expects 101110, the same pattern the restore steps 31, 33,
            // 35 and 37 use.
            tmp_panel = new Global.panel_tolleranz("42-P3.33.0", "P3.33.0 - Geber1=0, IN2 = 1 - prüfe O1, O2, K1, K2, IO1, IO2", "101110", "101110", "1000");
            lst_panel_safeone_xd.Add(tmp_panel);
            // Steps 43 to 46 pair a Geber1 run with one channel pair cut (A1, then B1), each
            // followed by a 0Hz step that restores all signals. The cut steps expect 101100 and
            // the restore steps expect 101110 again.
            tmp_panel = new Global.panel_tolleranz("43-P3.34.0", "P3.34.0 - Geber1=50KHz, A1+,A1- abschalten, IN2 = 1 - prüfe O1, O2, K1, K2, IO1, IO2", "101100", "101100", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("44-P3.35.0", "P3.35.0 - Geber1 = 0Hz, Signale komplett, IN2 = 1, für 0,5sec IN1 = 1 - prüfe O1, O2, K1, K2, IO1, IO2", "101110", "101110", "1000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("45-P3.36.0", "P3.36.0 - Geber1=50KHz, B1+,B1- abschalten, IN2 = 0 - prüfe O1, O2, K1, K2, IO1, IO2", "101100", "101100", "3000");
            lst_panel_safeone_xd.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("46-P3.37.0", "P3.37.0 - Geber1 = 0Hz, Signale komplett,  IN2 = 1, für 0,5sec IN1 = 1- prüfe O1, O2, K1, K2, IO1, IO2", "101110", "101110", "1000");
            lst_panel_safeone_xd.Add(tmp_panel);

        }

        /// <summary>
        /// Appends the 28 default steps of the XS variant to lst_panel_safeone_xs; like the XD
        /// loader, it does not clear the list first. Steps 01 to 06 match the XD list in IDs,
        /// values and last argument, apart from the variant name in step 02. Steps 07 to 28 cover
        /// the same input cases with different patterns and last values, and there are no steps
        /// from 29 on.
        /// </summary>
        private void lade_default_SafeOneXS()
        {
            Global.panel_tolleranz tmp_panel = new Global.panel_tolleranz("01-P0.0.0", "P0.0.0 - Stromverbrauch prüfen", 0.04, 0.1, "15000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("02-Prog1", "Programierung SafeOneXS Aplikation 1", "1", "1", "0");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("03-P1.1.0", "P1.1.0 - Erdanschluss prüfen: 40V auf A2(0V) nach Hutschiene mit 1K Vorwiderstand", 0.001, 0.01, "100");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("04-P1.2.0", "P1.2.0 - Verpolschutz von A1/A2 prüfen - Stromprüfung", -0.001, 0.01, "1500");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("05-P1.2.1", "P1.2.1 - Verpolschutz von A1/A2 prüfen - O2 prüfen", "0", "0", "15000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("06-P1.3.0", "P1.3.0 - Überspannung 32V an A1/A2 prüfen - O2 prüfen", "0", "0", "15000");
            lst_panel_safeone_xs.Add(tmp_panel);
            // Steps 07 to 25 all use 1000 as the last argument, against 3000 for the same steps in
            // the XD list.
            tmp_panel = new Global.panel_tolleranz("07-P2.4.0", "P2.4.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000000", "000000", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            // For I1 to I8, odd inputs expect 000001 and even inputs expect 000010. I9 and I10
            // break this alternation with 011100 and 100010, in both voltage blocks.
            tmp_panel = new Global.panel_tolleranz("08-P2.5.0", "P2.5.0 - I1=1, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000001", "000001", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("09-P2.6.0", "P2.6.0 - I1=0, I2=1, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000010", "000010", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("10-P2.7.0", "P2.7.0 - I1=0, I2=0, I3=1, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000001", "000001", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("11-P2.8.0", "P2.8.0 - I1=0, I2=0, I3=0, I4=1, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000010", "000010", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("12-P2.9.0", "P2.9.0 - I1=0, I2=0, I3=0, I4=0, I5=1, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000001", "000001", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("13-P2.10.0", "P2.10.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=1, I7=0, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000010", "000010", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("14-P2.11.0", "P2.11.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=1, I8=0, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000001", "000001", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("15-P2.12.0", "P2.12.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=1, I9=0, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000010", "000010", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("16-P2.13.0", "P2.13.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=1, I10=0 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011100", "011100", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("17-P2.14.0", "P2.14.0 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=1 - Spannung bei 20,4V - prüfe O1, O2, K1, K2, IO1, IO2", "100010", "100010", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            // The 26,4V block repeats steps 07 to 17 with the same patterns, so an edited pattern
            // must be changed in both places.
            tmp_panel = new Global.panel_tolleranz("18-P2.4.1", "P2.4.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000000", "000000", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("19-P2.5.1", "P2.5.1 - I1=1, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000001", "000001", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("20-P2.6.1", "P2.6.1 - I1=0, I2=1, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000010", "000010", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("21-P2.7.1", "P2.7.1 - I1=0, I2=0, I3=1, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000001", "000001", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("22-P2.8.1", "P2.8.1 - I1=0, I2=0, I3=0, I4=1, I5=0, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000010", "000010", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("23-P2.9.1", "P2.9.1 - I1=0, I2=0, I3=0, I4=0, I5=1, I6=0, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000001", "000001", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("24-P2.10.1", "P2.10.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=1, I7=0, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000010", "000010", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("25-P2.11.1", "P2.11.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=1, I8=0, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000001", "000001", "1000");
            lst_panel_safeone_xs.Add(tmp_panel);
            // Steps 26 to 28 switch the last argument to 4000, while their 20,4V counterparts 15
            // to 17 keep 1000. The two voltage blocks differ only in that value here.
            tmp_panel = new Global.panel_tolleranz("26-P2.12.1", "P2.12.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=1, I9=0, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "000010", "000010", "4000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("27-P2.13.1", "P2.13.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=1, I10=0 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "011100", "011100", "4000");
            lst_panel_safeone_xs.Add(tmp_panel);
            tmp_panel = new Global.panel_tolleranz("28-P2.14.1", "P2.14.1 - I1=0, I2=0, I3=0, I4=0, I5=0, I6=0, I7=0, I8=0, I9=0, I10=1 - Spannung bei 26,4V - prüfe O1, O2, K1, K2, IO1, IO2", "100010", "100010", "4000");
            lst_panel_safeone_xs.Add(tmp_panel);

        }


        /// <summary>
        /// Backs up and removes 14 stored configuration files one by one, then closes the dialog
        /// with DialogResult.Retry. Each file is handled in its own try block with an empty catch,
        /// so a missing or inaccessible file is skipped silently and the next file is still
        /// processed. Because File.Copy comes before File.Delete in each block, a throwing copy
        /// jumps to the catch and the original is left in place; a file is deleted only after its
        /// backup was written.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Lets the form process pending window messages before the file work starts, since
            // this handler runs on the UI thread.
            Application.DoEvents();
            try
            {
                // The backup name is config_dir, then the value of get_version_zeit(), then the
                // original file name, joined by plain concatenation; config_dir must therefore end
                // with a path separator. For a prefix P, pruef_config_drv.shsw is copied to
                // config_dir + P + pruef_config_drv.shsw in the same folder. File.Copy is called
                // without overwrite, so if that name already exists it throws and the file keeps
                // its original.
                File.Copy(hauptfenster.config_dir + "pruef_config_drv.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_drv.shsw");
                // This line is reached only when the copy above returned without throwing.
                File.Delete(hauptfenster.config_dir + "pruef_config_drv.shsw");
            }
            catch { }
            // hauptfenster.system_pause(100) is called after every file, including failed ones,
            // before the next block starts.
            hauptfenster.system_pause(100);
            try
            {
                // Same copy-then-delete pattern as above for the next file. get_version_zeit() is
                // called anew for each file rather than once for the whole batch.
                File.Copy(hauptfenster.config_dir + "pruef_config_dsv.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_dsv.shsw");
                // DoEvents between copy and delete keeps the window responsive while the remaining
                // files are processed.
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_dsv.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                File.Copy(hauptfenster.config_dir + "pruef_config_inv.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_inv.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_inv.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                File.Copy(hauptfenster.config_dir + "pruef_config_iov.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_iov.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_iov.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                File.Copy(hauptfenster.config_dir + "pruef_config_niv.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_niv.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_niv.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                File.Copy(hauptfenster.config_dir + "pruef_config_siv.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_siv.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_siv.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                File.Copy(hauptfenster.config_dir + "pruef_config_zmv.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_zmv.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_zmv.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                // zmv_31, zmv_t, zmvk and zmvk_t each have their own file and block, separate from
                // pruef_config_zmv.shsw. A failure on one of them does not affect the others.
                File.Copy(hauptfenster.config_dir + "pruef_config_zmv_31.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_zmv_31.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_zmv_31.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                File.Copy(hauptfenster.config_dir + "pruef_config_zmv_t.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_zmv_t.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_zmv_t.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                File.Copy(hauptfenster.config_dir + "pruef_config_zmvk.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_zmvk.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_zmvk.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                File.Copy(hauptfenster.config_dir + "pruef_config_zmvk_t.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_zmvk_t.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_zmvk_t.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                // The biv and biv_oh files follow the zmv group. Their order here sets only the
                // processing sequence, since each block is independent.
                File.Copy(hauptfenster.config_dir + "pruef_config_biv.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_biv.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_biv.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                File.Copy(hauptfenster.config_dir + "pruef_config_biv_oh.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_biv_oh.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_biv_oh.shsw");
            }
            catch { }
            hauptfenster.system_pause(100);
            try
            {
                // This is the last file handled; no pause follows it because the dialog closes
                // right after.
                File.Copy(hauptfenster.config_dir + "pruef_config_safe_one_ds.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_safe_one_ds.shsw");
                Application.DoEvents();
                File.Delete(hauptfenster.config_dir + "pruef_config_safe_one_ds.shsw");
            }
            catch { }
            // The caller receives Retry for this path, which lets it tell the reset apart from a
            // normal close. The result is set even if every file operation failed, since all
            // errors were swallowed above.
            DialogResult = DialogResult.Retry;
            // Close ends the dialog; when the form was shown with ShowDialog, the caller's call
            // then returns the Retry value set just before.
            Close();
        }

        /// <summary>
        /// Standard Windows Forms disposal: on an explicit dispose, the designer's components
        /// container is disposed if it exists, then the base form releases its own resources.
        /// During finalization (disposing false), only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
