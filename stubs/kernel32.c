/* Stand-in for Windows' kernel32: GetPrivateProfileString alone, reading an ini file. */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s) {
    char *e = s + strlen(s);
    while (*s && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

int GetPrivateProfileString(const char *app_name, const char *key, const char *def, char *ret_str, int size, const char *file) {
    char line[4096], *eq, *value = (char *)def;
    int in_section = 0;
    FILE *f = fopen(file, "r");
    while (f && fgets(line, sizeof line, f)) {
        char *s = trim(line);
        if (*s == '[') {
            char *end = strchr(s, ']');
            if (end) *end = 0;
            in_section = !strcasecmp(trim(s + 1), app_name);
        } else if (in_section && (eq = strchr(s, '='))) {
            *eq = 0;
            if (!strcasecmp(trim(s), key)) {
                value = trim(eq + 1);
                break;
            }
        }
    }
    strncpy(ret_str, value, size - 1);
    ret_str[size - 1] = 0;
    if (f) fclose(f);
    return strlen(ret_str);
}
