/* Stand-in for the READER 1 (3M) device library RfidDll3M.dll, built as libRfidDll3M.so and
 * reached through <dllmap dll="dll\RfidDll3M.dll" target="libRfidDll3M.so" /> in DRABEZO.exe.config.
 * Not the vendor's library: written from the callers (001_DorraNia/src/RFID.cs). Every entry point
 * returns a char* string. The tags in the field live in the text file named by DRABEZO_RFID_TAGS
 * (default rfid-tags.txt), the same file and format as the READER 0 stand-in (see README.md). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

#define MAXLINES 128
#define LINELEN 256

static int port_open = 0;
static __thread char reply[16384]; /* per thread: the caller copies it at once */

struct tagfile {
    char lines[MAXLINES][LINELEN];
    int nlines;
    int tagline[MAXLINES]; /* line index of each tag */
    char uid[MAXLINES][64];
    int eas[MAXLINES];
    char data[MAXLINES][LINELEN];
    int ntags;
    int silent;
};

static const char *path_name(void)
{
    const char *p = getenv("DRABEZO_RFID_TAGS");
    return (p && *p) ? p : "rfid-tags.txt";
}

static void load(struct tagfile *f)
{
    FILE *fp;
    char buf[LINELEN];
    memset(f, 0, sizeof *f);
    fp = fopen(path_name(), "r");
    if (!fp) return;
    while (f->nlines < MAXLINES && fgets(buf, sizeof buf, fp)) {
        char *s = buf, *e, *tok;
        int n = f->nlines++;
        buf[strcspn(buf, "\r\n")] = 0;
        strcpy(f->lines[n], buf);
        while (isspace((unsigned char)*s)) s++;
        if (!*s || *s == '#') continue;
        if (strncasecmp(s, "silent", 6) == 0 && (s[6] == 0 || isspace((unsigned char)s[6]))) { f->silent = 1; continue; }
        tok = s;
        while (*s && !isspace((unsigned char)*s)) s++;
        f->tagline[f->ntags] = n;
        snprintf(f->uid[f->ntags], 64, "%.*s", (int)(s - tok), tok);
        for (e = f->uid[f->ntags]; *e; e++) *e = toupper((unsigned char)*e);
        while (isspace((unsigned char)*s)) s++;
        f->eas[f->ntags] = (*s == '1');
        while (*s && !isspace((unsigned char)*s)) s++;
        while (isspace((unsigned char)*s)) s++;
        strcpy(f->data[f->ntags], s);
        for (e = f->data[f->ntags] + strlen(f->data[f->ntags]); e > f->data[f->ntags] && isspace((unsigned char)e[-1]); ) *--e = 0;
        f->ntags++;
    }
    fclose(fp);
}

static void save(struct tagfile *f)
{
    FILE *fp;
    int i;
    for (i = 0; i < f->ntags; i++)
        snprintf(f->lines[f->tagline[i]], LINELEN, "%s %d%s%s", f->uid[i], f->eas[i], f->data[i][0] ? " " : "", f->data[i]);
    fp = fopen(path_name(), "w");
    if (!fp) return;
    for (i = 0; i < f->nlines; i++) fprintf(fp, "%s\n", f->lines[i]);
    fclose(fp);
}

static int find(struct tagfile *f, const char *uid)
{
    int i;
    char u[64];
    const char *s = uid ? uid : "";
    while (isspace((unsigned char)*s)) s++;
    snprintf(u, sizeof u, "%s", s);
    for (i = (int)strlen(u); i > 0 && isspace((unsigned char)u[i - 1]); i--) u[i - 1] = 0;
    for (i = 0; i < f->ntags; i++)
        if (strcasecmp(f->uid[i], u) == 0) return i;
    return -1;
}

/* "-1" when the port is not open or the reader is silent, "-2" when no tag is in the field */
static const char *check(struct tagfile *f)
{
    if (!port_open || f->silent) return "-1";
    if (f->ntags == 0) return "-2";
    return NULL;
}

static char *ret(const char *s)
{
    snprintf(reply, sizeof reply, "%s", s);
    return reply;
}

char *MMM_OpenPort(const char *port)
{
    struct tagfile f;
    load(&f);
    port_open = !f.silent;
    return ret(port_open ? "OK" : "-1");
}

char *MMM_ClosePort(void)
{
    port_open = 0;
    return ret("OK");
}

char *MMM_ReadUidNo(void)
{
    struct tagfile f;
    const char *err;
    int i;
    size_t n;
    load(&f);
    if ((err = check(&f))) return ret(err);
    n = snprintf(reply, sizeof reply, "%d|", f.ntags);
    for (i = 0; i < f.ntags; i++) n += snprintf(reply + n, sizeof reply - n, "%s|", f.uid[i]);
    return reply;
}

char *MMM_ReadBookNo(void)
{
    struct tagfile f;
    const char *err;
    int i;
    size_t n;
    load(&f);
    if ((err = check(&f))) return ret(err);
    n = snprintf(reply, sizeof reply, "%d|", f.ntags);
    for (i = 0; i < f.ntags; i++) n += snprintf(reply + n, sizeof reply - n, "%s,%s|", f.uid[i], f.data[i]);
    return reply;
}

char *MMM_ReadSecurity(const char *uid, const char *security)
{
    struct tagfile f;
    const char *err;
    int i;
    load(&f);
    if ((err = check(&f))) return ret(err);
    if ((i = find(&f, uid)) < 0) return ret("-2");
    return ret(f.eas[i] ? "S" : "U");
}

/* writes the number on the one tag in the field: "-3" when there is more than one */
char *MMM_WriteBookNo(const char *barcode, const char *security)
{
    struct tagfile f;
    const char *err;
    load(&f);
    if ((err = check(&f))) return ret(err);
    if (f.ntags > 1) return ret("-3");
    snprintf(f.data[0], LINELEN, "%s", barcode ? barcode : "");
    save(&f);
    return ret("OK");
}

static char *set_eas(const char *uid, int on)
{
    struct tagfile f;
    const char *err;
    int i;
    load(&f);
    if ((err = check(&f))) return ret(err);
    if ((i = find(&f, uid)) < 0) return ret("-2");
    f.eas[i] = on;
    save(&f);
    return ret("OK");
}

char *MMM_SetSecured(const char *uid, const char *security) { return set_eas(uid, 1); }

char *MMM_SetUnsecured(const char *uid, const char *security) { return set_eas(uid, 0); }
