using System;
using System.Globalization;

namespace GUI.Global
{
    /// <summary>
    /// Ein Prüfschritt einer Toleranzdatei pruef_config_*.shsw, eine Zeile je Schritt:
    /// ID;Beschreibung;min;max;wert
    /// </summary>
    public class panel_tolleranz
    {
        public string ID;

        public string Beschreibung;

        public string min;

        public string max;

        public string wert;

        // Schritte mit Messwerten: die Grenzen werden in der invarianten Kultur abgelegt.
        public panel_tolleranz(string ID, string Beschreibung, double min, double max, string wert)
            : this(ID, Beschreibung, min.ToString(CultureInfo.InvariantCulture), max.ToString(CultureInfo.InvariantCulture), wert)
        {
        }

        // Schritte mit Mustervergleich
        public panel_tolleranz(string ID, string Beschreibung, string min, string max, string wert)
        {
            this.ID = ID;
            this.Beschreibung = Beschreibung;
            this.min = min;
            this.max = max;
            this.wert = wert;
        }
    }
}
