/*
 * Stand-in for FPBP3220.dll, the passbook printer driver that DorraNia's PR2.cs calls
 * (cdecl). There is no printer here: every call is appended as one text line to the file
 * named by the environment variable FPBP3220_OUT (default "FPBP3220.out" in the working
 * folder), so what was sent can be read back, e.g.
 *   COM_initial COM3
 *   goto_Absline 5
 *   send_stringToCol 2 <text>
 * Build: gcc -shared -fPIC -o libFPBP3220.so fpbp3220.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static int port_open = 0;

static void record(const char *fmt, const char *s, int n)
{
    const char *path = getenv("FPBP3220_OUT");
    FILE *f = fopen(path && *path ? path : "FPBP3220.out", "a");
    if (!f) return;
    fprintf(f, fmt, s ? s : "", n);
    fputc('\n', f);
    fclose(f);
}

int COM_initial(const char *port)
{
    record("COM_initial %s", port, 0);
    port_open = port != NULL && *port != '\0';
    return port_open;
}
void COM_terminate(void) { record("COM_terminate%s", "", 0); port_open = 0; }

int PBPR_send_string(const char *s) { record("send_string %s", s, 0); return port_open ? (int)strlen(s ? s : "") : -1; }
void PBPR_send_stringToCol(const char *s, int col) { record("send_stringToCol %2$d %1$s", s, col); }
int PBPR_insert_paper(void) { record("insert_paper%s", "", 0); return port_open; }
int PBPR_eject_paper(void) { record("eject_paper%s", "", 0); return port_open; }

void PBPR_double_width(int m) { record("double_width%s %d", "", m); }
void PBPR_bold_printing(int m) { record("bold_printing%s %d", "", m); }
void PBPR_under_over_line(int m) { record("under_over_line%s %d", "", m); }
void PBPR_set_CPI(int n) { record("set_CPI%s %d", "", n); }
void PBPR_set_LPI(int n) { record("set_LPI%s %d", "", n); }
void PBPR_goto_AbsColumn(int n) { record("goto_AbsColumn%s %d", "", n); }
void PBPR_goto_Absline(int n) { record("goto_Absline%s %d", "", n); }
void PBPR_goto_Relline(int n) { record("goto_Relline%s %d", "", n); }
void PBPR_set_left_margin(int n) { record("set_left_margin%s %d", "", n); }
void PBPR_set_top_margin(int n) { record("set_top_margin%s %d", "", n); }
void PBPR_reset_error(void) { record("reset_error%s", "", 0); }
void PBPR_general_reset(void) { record("general_reset%s", "", 0); }

int PBPR_check_power_on(void) { return port_open; }
/* status characters as PR2 casts them: '0' = ready */
int PBPR_check_status(void) { return '0'; }
int PBPR_check_Document(void) { return '0'; }
int PBPR_check_Device(void) { return '0'; }

/* no magnetic stripe reader: 0 ("0") */
int PBPR_read_MS(char *out, int timeout) { if (out) out[0] = '\0'; (void)timeout; return 0; }
int PBPR_write_MS(const char *data, int len) { record("write_MS %s", data, 0); (void)len; return 0; }
void PBPR_MSRW_cancel(void) { record("MSRW_cancel%s", "", 0); }
