/* Stand-in for the two INI calls of Windows' kernel32 (GetPrivateProfileString and
 * WritePrivateProfileString) that every `ini` class of the suite imports with
 * [DllImport("kernel32")]. Built as libkernel32.so beside each program, where Mono finds it.
 * Section and key names match without regard to case; a backslash in the file path is read as '/'. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *fix_path(const char *path)
{
    char *p = strdup(path ? path : ""), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

/* Reads the whole file into memory, one string per line; returns the number of lines. */
static int read_lines(const char *file, char ***lines)
{
    FILE *f = fopen(file, "rb");
    char buf[4096];
    int n = 0, cap = 0;
    *lines = NULL;
    if (!f)
        return 0;
    while (fgets(buf, sizeof buf, f)) {
        char *l = buf;
        if (n == 0 && (unsigned char)l[0] == 0xEF && (unsigned char)l[1] == 0xBB && (unsigned char)l[2] == 0xBF)
            l += 3;
        l[strcspn(l, "\r\n")] = 0;
        if (n == cap)
            *lines = realloc(*lines, sizeof(char *) * (cap = cap ? cap * 2 : 32));
        (*lines)[n++] = strdup(l);
    }
    fclose(f);
    return n;
}

static void free_lines(char **lines, int n)
{
    while (n--)
        free(lines[n]);
    free(lines);
}

/* Is this line the header of `section`? A NULL section matches any header. */
static int is_section(const char *line, const char *section, char *name, size_t size)
{
    char tmp[4096], *t, *e;
    strncpy(tmp, line, sizeof tmp - 1);
    tmp[sizeof tmp - 1] = 0;
    t = trim(tmp);
    if (*t != '[' || !(e = strchr(t, ']')))
        return 0;
    *e = 0;
    t = trim(t + 1);
    if (name) {
        strncpy(name, t, size - 1);
        name[size - 1] = 0;
    }
    return section == NULL || strcasecmp(t, section) == 0;
}

/* Splits "key = value" in place; returns 0 for comments and lines with no '='. */
static int split_key(char *line, char **key, char **value)
{
    char *eq, *t = trim(line);
    if (*t == ';' || *t == '#' || *t == '[' || !(eq = strchr(t, '=')))
        return 0;
    *eq = 0;
    *key = trim(t);
    *value = trim(eq + 1);
    if (**value == '"' && strlen(*value) > 1 && (*value)[strlen(*value) - 1] == '"') {
        (*value)[strlen(*value) - 1] = 0;
        (*value)++;
    }
    return 1;
}

/* Copies a list of NUL-separated names, ending with a double NUL, as Windows does in list mode. */
static int append_name(char *buf, int size, int used, const char *name)
{
    int len = (int)strlen(name);
    if (used + len + 2 > size)
        len = size - used - 2;
    if (len <= 0)
        return used;
    memcpy(buf + used, name, len);
    used += len;
    buf[used++] = 0;
    buf[used] = 0;
    return used;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buf, int size, const char *file)
{
    char **lines, *path = fix_path(file), name[4096];
    int n = read_lines(path, &lines), i, in = 0, used = 0;
    const char *found = NULL;
    char *k, *v, copy[4096];
    free(path);
    if (size <= 0)
        return 0;
    buf[0] = 0;
    if (size > 1)
        buf[1] = 0;
    for (i = 0; i < n; i++) {
        if (is_section(lines[i], NULL, name, sizeof name)) {
            in = section && strcasecmp(name, section) == 0;
            if (!section)
                used = append_name(buf, size, used, name);
            continue;
        }
        if (!in)
            continue;
        strncpy(copy, lines[i], sizeof copy - 1);
        copy[sizeof copy - 1] = 0;
        if (!split_key(copy, &k, &v))
            continue;
        if (!key) {
            used = append_name(buf, size, used, k);
        } else if (strcasecmp(k, key) == 0) {
            found = v;
            break;
        }
    }
    if (!section || !key) {
        free_lines(lines, n);
        return used;
    }
    if (!found)
        found = def ? def : "";
    strncpy(buf, found, size - 1);
    buf[size - 1] = 0;
    free_lines(lines, n);
    return (int)strlen(buf);
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char **lines, *path = fix_path(file), *k, *v, copy[4096];
    int n = read_lines(path, &lines), i, in = 0, done = 0, sect_found = 0;
    FILE *f;
    if (!section || !(f = fopen(path, "wb"))) {
        free(path);
        free_lines(lines, n);
        return 0;
    }
    free(path);
    for (i = 0; i < n; i++) {
        if (is_section(lines[i], NULL, NULL, 0)) {
            if (in && !done && key && value) {
                fprintf(f, "%s=%s\r\n", key, value);
                done = 1;
            }
            in = is_section(lines[i], section, NULL, 0);
            sect_found |= in;
            if (in && !key)
                continue;
        } else if (in) {
            if (!key)
                continue;
            strncpy(copy, lines[i], sizeof copy - 1);
            copy[sizeof copy - 1] = 0;
            if (split_key(copy, &k, &v) && strcasecmp(k, key) == 0) {
                if (value && !done)
                    fprintf(f, "%s=%s\r\n", key, value);
                done = 1;
                continue;
            }
        }
        fprintf(f, "%s\r\n", lines[i]);
    }
    if (!done && key && value) {
        /* a section that exists got the key before the next header; only the last one or a new one gets here */
        if (!sect_found)
            fprintf(f, "[%s]\r\n", section);
        fprintf(f, "%s=%s\r\n", key, value);
    }
    fclose(f);
    free_lines(lines, n);
    return 1;
}
