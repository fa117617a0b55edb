/*
 * Stand-in for the Windows kernel32 functions that the project calls under Mono on Linux:
 * the INI profile functions (GetPrivateProfileString, GetPrivateProfileInt,
 * WritePrivateProfileString) on real INI files, and global memory handles (GlobalAlloc,
 * GlobalSize, GlobalLock, GlobalUnlock, GlobalFree) with CopyMemory. Handles are 32-bit
 * numbers, as the callers declare them; AtecIjl4Dotnet2 allocates through GlobalAlloc here.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* ---------------- INI files ---------------- */

typedef struct { char **line; int count; } Ini;

static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

static void ini_load(Ini *ini, const char *file)
{
    char buf[4096], *path = unix_path(file);
    FILE *f = fopen(path, "r");
    ini->line = NULL;
    ini->count = 0;
    free(path);
    if (!f) return;
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        ini->line = realloc(ini->line, (ini->count + 1) * sizeof(char *));
        ini->line[ini->count++] = strdup(buf);
    }
    fclose(f);
}

static int ini_save(Ini *ini, const char *file)
{
    char *path = unix_path(file);
    FILE *f = fopen(path, "w");
    int i;
    free(path);
    if (!f) return 0;
    for (i = 0; i < ini->count; i++)
        fprintf(f, "%s\r\n", ini->line[i]);
    fclose(f);
    return 1;
}

static void ini_free(Ini *ini)
{
    int i;
    for (i = 0; i < ini->count; i++) free(ini->line[i]);
    free(ini->line);
}

/* The line of section [app], or -1. */
static int find_section(Ini *ini, const char *app)
{
    char tmp[4096], *s, *e;
    int i;
    for (i = 0; i < ini->count; i++) {
        snprintf(tmp, sizeof tmp, "%s", ini->line[i]);
        s = trim(tmp);
        if (*s != '[' || !(e = strchr(s, ']'))) continue;
        *e = 0;
        if (strcasecmp(trim(s + 1), app) == 0) return i;
    }
    return -1;
}

static int is_section(const char *line)
{
    while (isspace((unsigned char)*line)) line++;
    return *line == '[';
}

static int is_blank(const char *line)
{
    while (isspace((unsigned char)*line)) line++;
    return *line == 0;
}

/* The line of key within the section that starts at line sec, or -1; *value gets its value. */
static int find_key(Ini *ini, int sec, const char *key, char *value, size_t size)
{
    char tmp[4096], *eq;
    int i;
    for (i = sec + 1; i < ini->count && !is_section(ini->line[i]); i++) {
        snprintf(tmp, sizeof tmp, "%s", ini->line[i]);
        if (!(eq = strchr(tmp, '='))) continue;
        *eq = 0;
        if (strcasecmp(trim(tmp), key) == 0) {
            if (value) snprintf(value, size, "%s", trim(eq + 1));
            return i;
        }
    }
    return -1;
}

static void remove_lines(Ini *ini, int from, int n)
{
    int i;
    for (i = from; i < from + n; i++) free(ini->line[i]);
    memmove(ini->line + from, ini->line + from + n, (ini->count - from - n) * sizeof(char *));
    ini->count -= n;
}

static void insert_line(Ini *ini, int at, const char *text)
{
    ini->line = realloc(ini->line, (ini->count + 1) * sizeof(char *));
    memmove(ini->line + at + 1, ini->line + at, (ini->count - at) * sizeof(char *));
    ini->line[at] = strdup(text);
    ini->count++;
}

/* Looks the key up; 1 and the value when it is there. */
static int read_value(const char *app, const char *key, const char *file, char *value, size_t size)
{
    Ini ini;
    int sec, found = 0;
    ini_load(&ini, file);
    sec = find_section(&ini, app);
    if (sec >= 0 && find_key(&ini, sec, key, value, size) >= 0) found = 1;
    ini_free(&ini);
    return found;
}

int GetPrivateProfileString(const char *app, const char *key, const char *def,
                            char *ret, uint32_t size, const char *file)
{
    char value[4096];
    size_t n;
    if (size == 0) return 0;
    if (!read_value(app, key, file, value, sizeof value))
        snprintf(value, sizeof value, "%s", def ? def : "");
    n = strlen(value);
    if (n > size - 1) n = size - 1;
    memcpy(ret, value, n);
    ret[n] = 0;
    return (int)n;
}

int GetPrivateProfileInt(const char *app, const char *key, int def, const char *file)
{
    char value[4096];
    if (!read_value(app, key, file, value, sizeof value)) return def;
    return (int)strtol(value, NULL, 10);
}

/* A null key removes the section, a null value removes the key. */
int WritePrivateProfileString(const char *app, const char *key, const char *value, const char *file)
{
    Ini ini;
    char line[4096];
    int sec, at, end, ok;
    ini_load(&ini, file);
    sec = find_section(&ini, app);
    if (key == NULL) {
        if (sec >= 0) {
            for (end = sec + 1; end < ini.count && !is_section(ini.line[end]); end++) ;
            remove_lines(&ini, sec, end - sec);
        }
    } else {
        if (sec < 0 && value != NULL) {
            snprintf(line, sizeof line, "[%s]", app);
            insert_line(&ini, ini.count, line);
            sec = ini.count - 1;
        }
        at = sec < 0 ? -1 : find_key(&ini, sec, key, NULL, 0);
        if (value == NULL) {
            if (at >= 0) remove_lines(&ini, at, 1);
        } else {
            snprintf(line, sizeof line, "%s=%s", key, value);
            if (at >= 0) {
                free(ini.line[at]);
                ini.line[at] = strdup(line);
            } else {
                for (end = sec + 1; end < ini.count && !is_section(ini.line[end]); end++) ;
                while (end > sec + 1 && is_blank(ini.line[end - 1])) end--;
                insert_line(&ini, end, line);
            }
        }
    }
    ok = ini_save(&ini, file);
    ini_free(&ini);
    return ok;
}

/* ---------------- global memory ---------------- */

#define GMEM_ZEROINIT 0x40
#define MAX_HANDLES 4096

typedef struct { void *ptr; uint32_t size; int locks; } Block;
static Block blocks[MAX_HANDLES];   /* handle h is blocks[h - 1] */

uint32_t GlobalAlloc(uint32_t flags, uint32_t size)
{
    uint32_t h;
    for (h = 0; h < MAX_HANDLES; h++) {
        if (blocks[h].ptr == NULL) {
            blocks[h].ptr = (flags & GMEM_ZEROINIT) ? calloc(1, size ? size : 1) : malloc(size ? size : 1);
            if (!blocks[h].ptr) return 0;
            blocks[h].size = size;
            blocks[h].locks = 0;
            return h + 1;
        }
    }
    return 0;
}

static Block *block(uint32_t h)
{
    return (h >= 1 && h <= MAX_HANDLES && blocks[h - 1].ptr) ? &blocks[h - 1] : NULL;
}

uint32_t GlobalSize(uint32_t h)
{
    Block *b = block(h);
    return b ? b->size : 0;
}

void *GlobalLock(uint32_t h)
{
    Block *b = block(h);
    if (!b) return NULL;
    b->locks++;
    return b->ptr;
}

int GlobalUnlock(uint32_t h)
{
    Block *b = block(h);
    if (b && b->locks > 0) b->locks--;
    return b ? b->locks > 0 : 0;
}

/* NULL on success, the handle when it is not one of ours. */
uint32_t GlobalFree(uint32_t h)
{
    Block *b = block(h);
    if (!b) return h;
    free(b->ptr);
    b->ptr = NULL;
    return 0;
}

void CopyMemory(void *dst, const void *src, uint32_t len)
{
    memmove(dst, src, len);
}
