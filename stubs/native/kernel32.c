/* Stand-in for the Windows kernel32 profile (INI file) API that OperatorIniFile imports:
   GetPrivateProfileString/Int/Section and WritePrivateProfileString/Section on real INI files.
   A backslash in a path reads as '/'. Sections and keys match case-insensitively. Built as
   libkernel32.so beside each assembly that calls it. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAXLINES 4096
static char *lines[MAXLINES];
static int count;

static void load(const char *file)
{
    char path[4096], buf[4096];
    snprintf(path, sizeof path, "%s", file);
    for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
    count = 0;
    FILE *f = fopen(path, "r");
    if (!f) return;
    while (count < MAXLINES && fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        lines[count++] = strdup(buf);
    }
    fclose(f);
}

static int save(const char *file)
{
    char path[4096];
    snprintf(path, sizeof path, "%s", file);
    for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
    FILE *f = fopen(path, "w");
    if (!f) return 0;
    for (int i = 0; i < count; i++) fprintf(f, "%s\r\n", lines[i]);
    fclose(f);
    return 1;
}

static void unload(void)
{
    for (int i = 0; i < count; i++) free(lines[i]);
    count = 0;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Is line i the header of the section? */
static int is_section(int i, const char *section)
{
    char buf[4096];
    snprintf(buf, sizeof buf, "%s", lines[i]);
    char *s = trim(buf);
    if (*s != '[') return 0;
    char *e = strchr(s, ']');
    if (!e) return 0;
    *e = 0;
    return section == NULL || strcasecmp(trim(s + 1), section) == 0;
}

static int find_section(const char *section)
{
    for (int i = 0; i < count; i++) if (is_section(i, section)) return i;
    return -1;
}

/* The line of key within the section starting at header line sec, or -1; *end gets the section's end. */
static int find_key(int sec, const char *key, int *end)
{
    int found = -1, i;
    for (i = sec + 1; i < count && !is_section(i, NULL); i++) {
        char buf[4096];
        snprintf(buf, sizeof buf, "%s", lines[i]);
        char *eq = strchr(buf, '=');
        if (!eq) continue;
        *eq = 0;
        if (found < 0 && strcasecmp(trim(buf), key) == 0) found = i;
    }
    *end = i;
    return found;
}

/* Copies src into dst of size bytes, cut at a UTF-8 character boundary; returns the length copied. */
static int copy_out(char *dst, int size, const char *src)
{
    int n = (int)strlen(src);
    if (size <= 0) return 0;
    if (n > size - 1) {
        n = size - 1;
        while (n > 0 && ((unsigned char)src[n] & 0xC0) == 0x80) n--;
    }
    memcpy(dst, src, n);
    dst[n] = 0;
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
    char value[4096];
    snprintf(value, sizeof value, "%s", def ? def : "");
    load(file);
    int sec = section ? find_section(section) : -1, end;
    if (sec >= 0 && key) {
        int k = find_key(sec, key, &end);
        if (k >= 0) snprintf(value, sizeof value, "%s", strchr(lines[k], '=') + 1);
    }
    unload();
    return copy_out(ret, size, trim(value));
}

int GetPrivateProfileInt(const char *section, const char *key, int def, const char *file)
{
    char buf[64];
    GetPrivateProfileString(section, key, "", buf, sizeof buf, file);
    char *end;
    long v = strtol(buf, &end, 10);
    return end == buf ? def : (int)v;
}

/* Copies the section's key=value lines, each ended by a 0 byte, then a closing 0 byte. */
int GetPrivateProfileSection(const char *section, char *ret, int size, const char *file)
{
    int n = 0, end;
    load(file);
    int sec = find_section(section);
    if (sec >= 0) {
        find_key(sec, "", &end);
        for (int i = sec + 1; i < end; i++) {
            char *s = trim(lines[i]);
            if (*s == 0 || *s == ';' || n + (int)strlen(s) + 2 > size) continue;
            strcpy(ret + n, s);
            n += (int)strlen(s) + 1;
        }
    }
    if (size > 0) ret[n] = 0;
    if (size > n + 1) ret[n + 1] = 0;
    unload();
    return n;
}

static void insert_line(int at, const char *text)
{
    if (count >= MAXLINES) return;
    memmove(lines + at + 1, lines + at, (count - at) * sizeof *lines);
    lines[at] = strdup(text);
    count++;
}

static void remove_lines(int from, int to)
{
    for (int i = from; i < to; i++) free(lines[i]);
    memmove(lines + from, lines + to, (count - to) * sizeof *lines);
    count -= to - from;
}

/* A NULL key removes the section, a NULL value removes the key. */
int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char buf[4096];
    load(file);
    int sec = find_section(section), end;
    if (sec < 0) {
        if (!key || !value) { unload(); return 1; }
        snprintf(buf, sizeof buf, "[%s]", section);
        insert_line(count, buf);
        sec = count - 1;
    }
    int k = find_key(sec, key ? key : "", &end);
    if (!key) remove_lines(sec, end);
    else if (!value) { if (k >= 0) remove_lines(k, k + 1); }
    else {
        snprintf(buf, sizeof buf, "%s=%s", key, value);
        if (k >= 0) { free(lines[k]); lines[k] = strdup(buf); }
        else insert_line(end, buf);
    }
    int ok = save(file);
    unload();
    return ok;
}

/* Replaces the section's lines by the key=value pairs of text, separated by newlines: Mono ends a
   string it passes here at its first 0 byte, so nothing after that is read. */
int WritePrivateProfileSection(const char *section, const char *text, const char *file)
{
    char buf[4096];
    load(file);
    int sec = find_section(section), end;
    if (sec < 0) {
        snprintf(buf, sizeof buf, "[%s]", section);
        insert_line(count, buf);
        sec = count - 1;
    }
    find_key(sec, "", &end);
    remove_lines(sec + 1, end);
    int at = sec + 1;
    snprintf(buf, sizeof buf, "%s", text ? text : "");
    for (char *line = strtok(buf, "\r\n"); line; line = strtok(NULL, "\r\n")) insert_line(at++, line);
    int ok = save(file);
    unload();
    return ok;
}
