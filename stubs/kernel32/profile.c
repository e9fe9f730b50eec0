/* Stand-in for the two Windows profile (ini file) functions that Ini.IniFile imports from kernel32:
 * GetPrivateProfileStringA and WritePrivateProfileStringA, for Mono on Linux. Mono maps the
 * "kernel32" import to this library through the <dllmap> in ElveRo.exe.config. Paths use the
 * Windows separator, so a backslash is read as '/'. Section and key names match without regard to
 * case, as on Windows. */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAXSOR 1024
#define MAXSOROK 4096

static void utvonal(const char *be, char *ki, size_t meret)
{
    size_t i;
    for (i = 0; be[i] && i + 1 < meret; i++)
        ki[i] = be[i] == '\\' ? '/' : be[i];
    ki[i] = 0;
}

static char *vag(char *s)
{
    char *v;
    while (isspace((unsigned char)*s)) s++;
    v = s + strlen(s);
    while (v > s && isspace((unsigned char)v[-1])) *--v = 0;
    return s;
}

/* A line "[name]" gives the section name in nev; returns 1 when the line is a section header. */
static int szakasz(const char *sor, char *nev, size_t meret)
{
    char masolat[MAXSOR], *s, *v;
    strncpy(masolat, sor, MAXSOR - 1);
    masolat[MAXSOR - 1] = 0;
    s = vag(masolat);
    if (*s != '[' || !(v = strchr(s, ']')))
        return 0;
    *v = 0;
    strncpy(nev, vag(s + 1), meret - 1);
    nev[meret - 1] = 0;
    return 1;
}

/* A line "key=value": the key in kulcs, and a pointer to the value in the copy. */
static char *bejegyzes(const char *sor, char *masolat, char **kulcs)
{
    char *e;
    strncpy(masolat, sor, MAXSOR - 1);
    masolat[MAXSOR - 1] = 0;
    if (!(e = strchr(masolat, '=')))
        return NULL;
    *e = 0;
    *kulcs = vag(masolat);
    return vag(e + 1);
}

int32_t GetPrivateProfileString(const char *section, const char *key, const char *def,
                                char *ret, int32_t size, const char *file)
{
    char ut[4096], sor[MAXSOR], nev[MAXSOR], masolat[MAXSOR], *kulcs, *ertek;
    const char *talalt = def ? def : "";
    int bent = 0;
    FILE *f;
    if (size <= 0)
        return 0;
    utvonal(file, ut, sizeof ut);
    if (section && key && (f = fopen(ut, "r")) != NULL) {
        while (fgets(sor, sizeof sor, f)) {
            if (szakasz(sor, nev, sizeof nev)) {
                bent = strcasecmp(nev, section) == 0;
                continue;
            }
            if (bent && (ertek = bejegyzes(sor, masolat, &kulcs)) && strcasecmp(kulcs, key) == 0) {
                strncpy(nev, ertek, sizeof nev - 1);
                nev[sizeof nev - 1] = 0;
                talalt = nev;
                break;
            }
        }
        fclose(f);
    }
    strncpy(ret, talalt, (size_t)size - 1);
    ret[size - 1] = 0;
    return (int32_t)strlen(ret);
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char ut[4096], nev[MAXSOR], masolat[MAXSOR], *kulcs;
    static char sorok[MAXSOROK][MAXSOR];
    int n = 0, i, bent = 0, szakaszVege = -1, kulcsSora = -1, szakaszVan = 0;
    FILE *f;
    if (!section)
        return 0;
    utvonal(file, ut, sizeof ut);
    if ((f = fopen(ut, "r")) != NULL) {
        while (n < MAXSOROK && fgets(sorok[n], MAXSOR, f)) {
            size_t h = strlen(sorok[n]);
            while (h > 0 && (sorok[n][h - 1] == '\n' || sorok[n][h - 1] == '\r')) sorok[n][--h] = 0;
            n++;
        }
        fclose(f);
    }
    for (i = 0; i < n; i++) {
        if (szakasz(sorok[i], nev, sizeof nev)) {
            bent = strcasecmp(nev, section) == 0;
            if (bent) { szakaszVan = 1; szakaszVege = i + 1; }
            continue;
        }
        if (bent) {
            if (strlen(vag(strcpy(masolat, sorok[i]))) > 0) szakaszVege = i + 1;
            if (key && bejegyzes(sorok[i], masolat, &kulcs) && strcasecmp(kulcs, key) == 0)
                kulcsSora = i;
        }
    }
    if (!(f = fopen(ut, "w")))
        return 0;
    for (i = 0; i < n; i++) {
        if (i == kulcsSora) {
            if (val) fprintf(f, "%s=%s\n", key, val);
            continue;
        }
        fprintf(f, "%s\n", sorok[i]);
        if (key && val && kulcsSora < 0 && i + 1 == szakaszVege)
            fprintf(f, "%s=%s\n", key, val);
    }
    if (!szakaszVan && key && val)
        fprintf(f, "[%s]\n%s=%s\n", section, key, val);
    fclose(f);
    return 1;
}
