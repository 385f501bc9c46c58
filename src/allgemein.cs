using System;
using System.IO;

namespace Pruefsystem_allg
{
    /// <summary>
    /// Allgemeine Hilfsfunktionen des Prüfsystems
    /// </summary>
    public class allgemein
    {
        public bool debug_log_hold_scroll = false;

        // schreibt eine Zeile mit Zeitstempel in die Logdatei des Tages im Ordner pfad
        public void add_debug_log(string text, string pfad)
        {
            try
            {
                File.AppendAllText(pfad + "debug_" + DateTime.Now.ToString("yyyyMMdd") + ".log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + text + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
