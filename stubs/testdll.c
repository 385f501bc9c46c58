/*
 * testdll.c - Stand-in of the test rig's driver DLL "testdll.dll" (a device).
 *
 * Same entry points and signatures as the two DllImport lists (frm_pruefsystem.cs, pruefungen.cs),
 * cdecl. It drives no hardware: it reads the files the program hands over and computes the
 * results from them.
 *   - Address file (pruefung_system_init): line n = address of device n.
 *   - Tolerance file (ablauf_set_configs, Pruef_config): one step a line "ID;Beschreibung;min;max;wert".
 *     Groups 0..10 give one result per step whose ID (after "NN-") starts with "P<gruppe>.".
 *     Numeric pair: ist = mean, "ok" when min <= max. Pattern: ist = min, "ok" when min ends with max.
 *     Without ignor_error a group ends with its first failing step.
 *   - Application-path file (App_fileName): line 1..4 = App1..App4 (groups 100/300/600/1000).
 *   - App_Ausliefer file: line 1 = delivery application (group 999).
 *   - 555 / 666: module info / module status.
 * Results come one at a time, 100 ms apart. Every path gets '\' turned into '/'.
 *
 * Build: gcc -shared -fPIC -O2 -o <outdir>/testdll.dll stubs/testdll.c
 */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

/* Fehlercodes */
#define ERR_HANDLE      -1   /* handle NULL */
#define ERR_INIT         1   /* Adressdatei nicht lesbar */
#define ERR_GERAET     100   /* + num: Adresszeile fehlt oder leer */
#define ERR_TOLERANZ   200   /* Toleranzdatei nicht lesbar (ist des Ergebnisses "error") */
#define ERR_GRUPPE     300   /* unbekannte Gruppe */

typedef struct
{
    char *name, *min, *max, *ist, *ok;
    double bereit;            /* Zeitpunkt (s, CLOCK_MONOTONIC), ab dem es abgeholt werden kann */
} ergebnis;

typedef struct
{
    pthread_mutex_t lock;

    /* Adressdatei */
    char **adressen;
    int anz_adressen;

    /* ablauf_set_configs */
    char *pruef_config;
    char *app_file;
    int vario_comport;
    int ignor_error;
    int halte_vor_ergebnis;
    int reinit_power;
    char *app_ausliefer;

    /* ablauf_set_parameter */
    double modul_strom, I1, I2, I3, ZMV_X_InnenR, U1, U2, U3, U4, U_high, U_low;
    char *modul_serial;
    char *modul_artikelnr;

    /* ablauf_set_gw_devs */
    int addresse_freq;
    int addresse_do;

    /* Ergebnis-Warteschlange */
    ergebnis *queue;
    int anz;
    int naechstes;

    /* zuletzt ausgegebenes Ergebnis (gültig bis zum nächsten ablauf_get_info) */
    ergebnis aktuell;
} ablauf_t;

static double jetzt(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static char *dup_str(const char *s)
{
    return strdup(s ? s : "");
}

/* Kopie eines Pfades mit '/' statt '\' */
static char *pfad(const char *s)
{
    char *p, *c;
    if (s == NULL)
        return NULL;
    p = strdup(s);
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static void trim_zeile(char *s)
{
    size_t n = strlen(s);
    while (n > 0 && (s[n - 1] == '\n' || s[n - 1] == '\r'))
        s[--n] = '\0';
}

/* Liest alle Zeilen einer Datei (ohne \r\n); -1 wenn sie nicht lesbar ist */
static int lese_zeilen(const char *datei, char ***zeilen)
{
    FILE *f;
    char *zeile = NULL;
    size_t len = 0;
    int anz = 0;
    char *p = pfad(datei);

    *zeilen = NULL;
    f = p ? fopen(p, "r") : NULL;
    free(p);
    if (f == NULL)
        return -1;
    while (getline(&zeile, &len, f) != -1)
    {
        trim_zeile(zeile);
        *zeilen = realloc(*zeilen, (anz + 1) * sizeof(char *));
        (*zeilen)[anz++] = strdup(zeile);
    }
    free(zeile);
    fclose(f);
    return anz;
}

static void frei_zeilen(char **zeilen, int anz)
{
    int i;
    for (i = 0; i < anz; i++)
        free(zeilen[i]);
    free(zeilen);
}

static void frei_ergebnis(ergebnis *e)
{
    free(e->name);
    free(e->min);
    free(e->max);
    free(e->ist);
    free(e->ok);
    memset(e, 0, sizeof(*e));
}

static void leere_queue(ablauf_t *a)
{
    int i;
    for (i = 0; i < a->anz; i++)
        frei_ergebnis(&a->queue[i]);
    free(a->queue);
    a->queue = NULL;
    a->anz = 0;
    a->naechstes = 0;
}

static void add_ergebnis(ablauf_t *a, const char *name, const char *min, const char *max,
                         const char *ist, const char *ok, double bereit)
{
    ergebnis *e;
    a->queue = realloc(a->queue, (a->anz + 1) * sizeof(ergebnis));
    e = &a->queue[a->anz++];
    e->name = dup_str(name);
    e->min = dup_str(min);
    e->max = dup_str(max);
    e->ist = dup_str(ist);
    e->ok = dup_str(ok);
    e->bereit = bereit;
}

/* Zahl nur, wenn der ganze Text eine Zahl ist */
static int ist_zahl(const char *s, double *wert)
{
    char *ende;
    if (*s == '\0')
        return 0;
    errno = 0;
    *wert = strtod(s, &ende);
    return *ende == '\0' && errno == 0;
}

static int endet_mit(const char *s, const char *suffix)
{
    size_t ls = strlen(s), lx = strlen(suffix);
    return lx <= ls && strcmp(s + ls - lx, suffix) == 0;
}

/* Zeile "ID;Beschreibung;min;max;wert" zerlegen (fehlende Felder = "") */
static void zerlege(char *zeile, char *feld[5])
{
    int i;
    char *p = zeile;
    for (i = 0; i < 5; i++)
    {
        feld[i] = p;
        if (p == NULL)
        {
            feld[i] = "";
            continue;
        }
        p = strchr(p, ';');
        if (p != NULL)
            *p++ = '\0';
    }
}

/* gehört der Schritt (ID "NN-P<g>.x.y") zur Gruppe? */
static int in_gruppe(const char *id, int gruppe)
{
    char praefix[16];
    const char *p = strchr(id, '-');
    if (p == NULL)
        return 0;
    snprintf(praefix, sizeof(praefix), "P%d.", gruppe);
    return strncmp(p + 1, praefix, strlen(praefix)) == 0;
}

/* Gruppen 0..10: Schritte der Toleranzdatei */
static void start_toleranz(ablauf_t *a, int gruppe, double t0)
{
    char **zeilen;
    int anz = lese_zeilen(a->pruef_config, &zeilen);
    int i, n = 0;

    if (anz < 0)
    {
        char code[16];
        snprintf(code, sizeof(code), "%d", ERR_TOLERANZ);
        add_ergebnis(a, "Toleranzdatei nicht lesbar", "-", "-", code, "error", t0 + 0.1);
        return;
    }
    for (i = 0; i < anz; i++)
    {
        char *feld[5];
        double min, max;
        char ist[64];
        const char *ok;

        if (zeilen[i][0] == '\0')
            continue;
        zerlege(zeilen[i], feld);
        if (!in_gruppe(feld[0], gruppe))
            continue;

        if (ist_zahl(feld[2], &min) && ist_zahl(feld[3], &max)
            && (min <= max || !endet_mit(feld[2], feld[3])))
        {
            /* Messwert: Mitte des Toleranzbandes */
            snprintf(ist, sizeof(ist), "%g", (min + max) / 2);
            ok = min <= max ? "ok" : "fail";
        }
        else
        {
            /* Muster (z.B. Ausgänge "100010", Ende "10") */
            snprintf(ist, sizeof(ist), "%s", feld[2]);
            ok = endet_mit(feld[2], feld[3]) ? "ok" : "fail";
        }
        n++;
        add_ergebnis(a, feld[1], feld[2], feld[3], ist, ok, t0 + n * 0.1);
        if (strcmp(ok, "ok") != 0 && !a->ignor_error)
            break;
    }
    frei_zeilen(zeilen, anz);
}

/* Prüft, ob die Applikation in Zeile <zeile> (1-basiert) der Datei <datei> vorhanden ist */
static void start_app(ablauf_t *a, const char *titel, const char *datei, int zeile, double t0)
{
    char **zeilen;
    int anz = lese_zeilen(datei, &zeilen);
    const char *app = (anz >= zeile && zeile > 0) ? zeilen[zeile - 1] : "";
    char *app_pfad = pfad(app);
    int da = app_pfad[0] != '\0' && access(app_pfad, F_OK) == 0;
    char *name;

    if (asprintf(&name, "%s: %s", titel, app) < 0)
        name = NULL;
    add_ergebnis(a, name, "1", "1", da ? "1" : "0", da ? "ok" : "fail", t0 + 0.1);
    free(name);
    free(app_pfad);
    if (anz > 0)
        frei_zeilen(zeilen, anz);
}

int pruefung_system_init(void **ablauf, const char *Geraete_config_file)
{
    ablauf_t *a;
    char **zeilen;
    int anz;

    if (ablauf == NULL)
        return ERR_HANDLE;
    anz = lese_zeilen(Geraete_config_file, &zeilen);
    if (anz < 0)
        return ERR_INIT;
    a = calloc(1, sizeof(ablauf_t));
    pthread_mutex_init(&a->lock, NULL);
    a->adressen = zeilen;
    a->anz_adressen = anz;
    *ablauf = a;
    return 0;
}

int ablauf_clean(void **ablauf)
{
    ablauf_t *a;
    if (ablauf == NULL || *ablauf == NULL)
        return ERR_HANDLE;
    a = *ablauf;
    leere_queue(a);
    frei_ergebnis(&a->aktuell);
    frei_zeilen(a->adressen, a->anz_adressen);
    free(a->pruef_config);
    free(a->app_file);
    free(a->app_ausliefer);
    free(a->modul_serial);
    free(a->modul_artikelnr);
    pthread_mutex_destroy(&a->lock);
    free(a);
    *ablauf = NULL;
    return 0;
}

static int adresse_da(ablauf_t *a, int num)
{
    if (a == NULL)
        return ERR_HANDLE;
    if (num < 0 || num >= a->anz_adressen || a->adressen[num][0] == '\0')
        return ERR_GERAET + num;
    return 0;
}

int verbinde_geraete(void *ablauf, int num)
{
    return adresse_da(ablauf, num);
}

int check_geraete(void *ablauf, int num)
{
    return adresse_da(ablauf, num);
}

int ablauf_set_configs(void *ablauf, const char *Pruef_config, const char *App_fileName, int Vario_ComPort,
                       int ignor_error, int halte_vor_ergebnis, int reinit_power, const char *App_Ausliefer)
{
    ablauf_t *a = ablauf;
    if (a == NULL)
        return ERR_HANDLE;
    pthread_mutex_lock(&a->lock);
    free(a->pruef_config);
    free(a->app_file);
    free(a->app_ausliefer);
    a->pruef_config = pfad(Pruef_config);
    a->app_file = pfad(App_fileName);
    a->app_ausliefer = pfad(App_Ausliefer);
    a->vario_comport = Vario_ComPort;
    a->ignor_error = ignor_error;
    a->halte_vor_ergebnis = halte_vor_ergebnis;
    a->reinit_power = reinit_power;
    pthread_mutex_unlock(&a->lock);
    return 0;
}

int ablauf_set_parameter(void *ablauf, double modul_strom, double I1, double I2, double I3, double ZMV_X_InnenR,
                         double U1, double U2, double U3, double U4, double U_high, double U_low,
                         const char *modul_serial, const char *modul_artikelnr)
{
    ablauf_t *a = ablauf;
    if (a == NULL)
        return ERR_HANDLE;
    pthread_mutex_lock(&a->lock);
    a->modul_strom = modul_strom;
    a->I1 = I1;
    a->I2 = I2;
    a->I3 = I3;
    a->ZMV_X_InnenR = ZMV_X_InnenR;
    a->U1 = U1;
    a->U2 = U2;
    a->U3 = U3;
    a->U4 = U4;
    a->U_high = U_high;
    a->U_low = U_low;
    free(a->modul_serial);
    free(a->modul_artikelnr);
    a->modul_serial = dup_str(modul_serial);
    a->modul_artikelnr = dup_str(modul_artikelnr);
    pthread_mutex_unlock(&a->lock);
    return 0;
}

int ablauf_set_gw_devs(void *ablauf, int addresse_freq, int addresse_do)
{
    ablauf_t *a = ablauf;
    if (a == NULL)
        return ERR_HANDLE;
    a->addresse_freq = addresse_freq;
    a->addresse_do = addresse_do;
    return 0;
}

int ablauf_start(void *ablauf, int modul_typ, int gruppen_id)
{
    ablauf_t *a = ablauf;
    double t0 = jetzt();
    int ret = 0;

    if (a == NULL)
        return ERR_HANDLE;
    pthread_mutex_lock(&a->lock);
    leere_queue(a);
    if (gruppen_id >= 0 && gruppen_id <= 10)
        start_toleranz(a, gruppen_id, t0);
    else if (gruppen_id == 100)
        start_app(a, "App1", a->app_file, 1, t0);
    else if (gruppen_id == 300)
        start_app(a, "App2", a->app_file, 2, t0);
    else if (gruppen_id == 600)
        start_app(a, "App3", a->app_file, 3, t0);
    else if (gruppen_id == 1000)
        start_app(a, "App4", a->app_file, 4, t0);
    else if (gruppen_id == 999)
        start_app(a, "Auslieferungsapp", a->app_ausliefer, 1, t0);
    else if (gruppen_id == 555)
    {
        char *ist;
        if (asprintf(&ist, "Typ %d, Seriennummer %s, Artikelnummer %s", modul_typ,
                     a->modul_serial ? a->modul_serial : "", a->modul_artikelnr ? a->modul_artikelnr : "") < 0)
            ist = NULL;
        add_ergebnis(a, "Modul Informationen", "-", "-", ist, "ok", t0 + 0.1);
        free(ist);
    }
    else if (gruppen_id == 666)
        add_ergebnis(a, "Modul Status", "bereit", "bereit", "bereit", "ok", t0 + 0.1);
    else
        ret = ERR_GRUPPE;
    pthread_mutex_unlock(&a->lock);
    return ret;
}

int ablauf_istAktiv(void *ablauf)
{
    ablauf_t *a = ablauf;
    int aktiv;
    if (a == NULL)
        return 0;
    pthread_mutex_lock(&a->lock);
    aktiv = a->naechstes < a->anz;
    pthread_mutex_unlock(&a->lock);
    return aktiv;
}

int ablauf_get_info(void *ablauf, char **name, char **min, char **max, char **ist, char **ok)
{
    ablauf_t *a = ablauf;
    int ret = 0;
    if (a == NULL)
        return 0;
    pthread_mutex_lock(&a->lock);
    if (a->naechstes < a->anz && a->queue[a->naechstes].bereit <= jetzt())
    {
        /* das Ergebnis wandert in "aktuell": bleibt bis zum nächsten Aufruf gültig */
        frei_ergebnis(&a->aktuell);
        a->aktuell = a->queue[a->naechstes];
        memset(&a->queue[a->naechstes], 0, sizeof(ergebnis));
        a->naechstes++;
        *name = a->aktuell.name;
        *min = a->aktuell.min;
        *max = a->aktuell.max;
        *ist = a->aktuell.ist;
        *ok = a->aktuell.ok;
        ret = 1;
    }
    pthread_mutex_unlock(&a->lock);
    return ret;
}

/* Bricht einen laufenden Ablauf ab: Ungelesenes verfällt, ein Ergebnis "abbrechen" folgt sofort.
 * Ohne laufenden Ablauf geschieht nichts (sonst bliebe ablauf_istAktiv ohne Leser auf 1). */
int ablauf_abbrechen(void *ablauf)
{
    ablauf_t *a = ablauf;
    if (a == NULL)
        return ERR_HANDLE;
    pthread_mutex_lock(&a->lock);
    if (a->naechstes < a->anz)
    {
        leere_queue(a);
        add_ergebnis(a, "Abbruch durch Benutzer", "-", "-", "-", "abbrechen", jetzt());
    }
    pthread_mutex_unlock(&a->lock);
    return 0;
}

int poll_warten_auf_aktion(void *ablauf)
{
    (void)ablauf;
    return 0;
}

int poll_warten_auf_aktion_reset(void *ablauf)
{
    (void)ablauf;
    return 0;
}

double poll_warten_auf_aktion_messwert(void *ablauf)
{
    (void)ablauf;
    return 0.0;
}

int get_versions_info(void)
{
    return 100;
}

int WinsockInitialized(void)
{
    return 1;
}

int set_WSAStartup(void)
{
    return 0;
}
