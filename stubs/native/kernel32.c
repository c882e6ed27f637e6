/*
 * Stand-in for the Windows kernel32 profile (INI) calls GetPrivateProfileString and
 * WritePrivateProfileString, for Mono on Linux (mapped by the dllmap files beside the assemblies
 * that declare them: FenveDor ZJWinAPI, Transport Interop.IniFile).
 * It reads and writes the real INI file with the Windows rules: section and key names match
 * without regard to case, values are trimmed and lose one pair of enclosing quotes, a missing
 * key gives the default, a null section lists the sections and a null key lists the keys of a
 * section (each ended by a zero, the list by a second zero), a write creates the file and the
 * section, a null key deletes the section and a null value deletes the key.
 * Strings are the bytes Mono hands over (UTF-8); paths may use '\' or '/'.
 */
#include <ctype.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

typedef struct {
  char **lines;  /* without their line ends */
  int count;
  int crlf;      /* line end used when the file is written back */
  int bom;       /* the file starts with a UTF-8 byte-order mark */
} TIni;

static char *ini_path(const char *AFile) {
  char *p = strdup(AFile), *c;
  for (c = p; *c; c++)
    if (*c == '\\') *c = '/';
  return p;
}

static void ini_add(TIni *AIni, int AIndex, const char *AText) {
  AIni->lines = realloc(AIni->lines, sizeof(char *) * (AIni->count + 1));
  memmove(AIni->lines + AIndex + 1, AIni->lines + AIndex, sizeof(char *) * (AIni->count - AIndex));
  AIni->lines[AIndex] = strdup(AText);
  AIni->count++;
}

static void ini_delete(TIni *AIni, int AIndex) {
  free(AIni->lines[AIndex]);
  memmove(AIni->lines + AIndex, AIni->lines + AIndex + 1, sizeof(char *) * (AIni->count - AIndex - 1));
  AIni->count--;
}

/* Returns 0 when the file can't be read; AIni is then empty. */
static int ini_load(const char *APath, TIni *AIni) {
  FILE *f;
  long size;
  char *buf, *p, *e;
  memset(AIni, 0, sizeof(*AIni));
  AIni->crlf = 1;
  f = fopen(APath, "rb");
  if (!f) return 0;
  fseek(f, 0, SEEK_END);
  size = ftell(f);
  fseek(f, 0, SEEK_SET);
  buf = malloc(size + 1);
  size = (long)fread(buf, 1, size, f);
  fclose(f);
  buf[size] = 0;
  p = buf;
  if (size >= 3 && memcmp(p, "\xEF\xBB\xBF", 3) == 0) {
    AIni->bom = 1;
    p += 3;
  }
  if (strchr(p, '\n') && !strstr(p, "\r\n")) AIni->crlf = 0;
  while (*p) {
    e = strchr(p, '\n');
    if (e) *e = 0;
    if (e > p && e[-1] == '\r') e[-1] = 0;
    ini_add(AIni, AIni->count, p);
    if (!e) break;
    p = e + 1;
  }
  free(buf);
  return 1;
}

static int ini_save(const char *APath, TIni *AIni) {
  int i;
  FILE *f = fopen(APath, "wb");
  if (!f) return 0;
  if (AIni->bom) fputs("\xEF\xBB\xBF", f);
  for (i = 0; i < AIni->count; i++) {
    fputs(AIni->lines[i], f);
    fputs(AIni->crlf ? "\r\n" : "\n", f);
  }
  return fclose(f) == 0;
}

static void ini_free(TIni *AIni) {
  while (AIni->count > 0) ini_delete(AIni, AIni->count - 1);
  free(AIni->lines);
}

/* Copies the text between AStart and AEnd with blanks trimmed off both ends into ADest. */
static void trim_copy(const char *AStart, const char *AEnd, char *ADest) {
  while (AStart < AEnd && isspace((unsigned char)*AStart)) AStart++;
  while (AEnd > AStart && isspace((unsigned char)AEnd[-1])) AEnd--;
  memcpy(ADest, AStart, AEnd - AStart);
  ADest[AEnd - AStart] = 0;
}

/* A "[name]" line: copies the name into AName and returns 1. */
static int line_section(const char *ALine, char *AName) {
  const char *e;
  while (isspace((unsigned char)*ALine)) ALine++;
  if (*ALine != '[') return 0;
  e = strchr(ALine, ']');
  if (!e) return 0;
  trim_copy(ALine + 1, e, AName);
  return 1;
}

/* A key line ("key=value", or a plain word, which Windows lists as a key): copies the key into
   AKey and returns a pointer to the value (NULL when there is no '='). Blank lines and ';'
   comments are no keys. */
static const char *line_key(const char *ALine, char *AKey, int *AIsKey) {
  const char *s = ALine, *eq;
  while (isspace((unsigned char)*s)) s++;
  *AIsKey = (*s != 0 && *s != ';');
  if (!*AIsKey) return NULL;
  eq = strchr(s, '=');
  trim_copy(s, eq ? eq : s + strlen(s), AKey);
  return eq ? eq + 1 : NULL;
}

/* Index of the section's header line, or -1. */
static int find_section(TIni *AIni, const char *ASection) {
  int i;
  char *name;
  for (i = 0; i < AIni->count; i++) {
    name = malloc(strlen(AIni->lines[i]) + 1);
    if (line_section(AIni->lines[i], name) && strcasecmp(name, ASection) == 0) {
      free(name);
      return i;
    }
    free(name);
  }
  return -1;
}

/* The line after the section's last line (the next header, or the end). */
static int section_end(TIni *AIni, int AHeader) {
  int i;
  char *name;
  for (i = AHeader + 1; i < AIni->count; i++) {
    name = malloc(strlen(AIni->lines[i]) + 1);
    if (line_section(AIni->lines[i], name)) {
      free(name);
      break;
    }
    free(name);
  }
  return i;
}

/* Index of the key's line within the section, or -1. */
static int find_key(TIni *AIni, int AHeader, const char *AKey) {
  int i, isKey, end = section_end(AIni, AHeader);
  char *key;
  for (i = AHeader + 1; i < end; i++) {
    key = malloc(strlen(AIni->lines[i]) + 1);
    line_key(AIni->lines[i], key, &isKey);
    if (isKey && strcasecmp(key, AKey) == 0) {
      free(key);
      return i;
    }
    free(key);
  }
  return -1;
}

/* Appends AName and its zero to a list buffer; 0 once the buffer is full. */
static int list_add(char *ABuf, int ASize, int *APos, const char *AName) {
  int len = (int)strlen(AName);
  if (*APos + len + 2 > ASize) {
    /* Windows fills what fits, ends it with two zeros and returns ASize - 2. */
    int fit = ASize - 2 - *APos;
    if (fit > 0) {
      memcpy(ABuf + *APos, AName, fit);
      *APos += fit;
    }
    return 0;
  }
  memcpy(ABuf + *APos, AName, len + 1);
  *APos += len + 1;
  return 1;
}

long GetPrivateProfileString(const char *ASection, const char *AKey, const char *ADefault,
                             char *AReturned, int ASize, const char *AFileName) {
  TIni ini;
  char *path, *name, *value = NULL;
  const char *v;
  int i, pos = 0, header, end, isKey, full = 1;
  long len;
  if (AReturned == NULL || ASize <= 0) return 0;
  if (AFileName == NULL) AFileName = "win.ini";
  path = ini_path(AFileName);
  pthread_mutex_lock(&g_lock);
  ini_load(path, &ini);
  pthread_mutex_unlock(&g_lock);
  free(path);

  if (ASection == NULL || AKey == NULL) {
    /* The list of sections, or of the keys of one section. */
    if (ASize < 2) {
      AReturned[0] = 0;
      ini_free(&ini);
      return 0;
    }
    header = ASection ? find_section(&ini, ASection) : -1;
    end = ASection ? (header < 0 ? header : section_end(&ini, header)) : ini.count;
    for (i = header + 1; i < end && full; i++) {
      name = malloc(strlen(ini.lines[i]) + 1);
      if (ASection == NULL) {
        if (line_section(ini.lines[i], name)) full = list_add(AReturned, ASize, &pos, name);
      } else {
        line_key(ini.lines[i], name, &isKey);
        if (isKey) full = list_add(AReturned, ASize, &pos, name);
      }
      free(name);
    }
    AReturned[pos] = 0;
    if (pos > 0) AReturned[pos + 1] = 0;
    ini_free(&ini);
    return pos;
  }

  header = find_section(&ini, ASection);
  i = header < 0 ? -1 : find_key(&ini, header, AKey);
  if (i >= 0) {
    name = malloc(strlen(ini.lines[i]) + 1);
    v = line_key(ini.lines[i], name, &isKey);
    free(name);
    value = malloc(strlen(v ? v : "") + 1);
    trim_copy(v ? v : "", (v ? v : "") + strlen(v ? v : ""), value);
    len = (long)strlen(value);
    if (len >= 2 && (value[0] == '"' || value[0] == '\'') && value[len - 1] == value[0]) {
      memmove(value, value + 1, len - 2);
      value[len - 2] = 0;
    }
  } else {
    /* The default loses its trailing blanks, as on Windows. */
    v = ADefault ? ADefault : "";
    value = malloc(strlen(v) + 1);
    strcpy(value, v);
    len = (long)strlen(value);
    while (len > 0 && value[len - 1] == ' ') value[--len] = 0;
  }
  len = (long)strlen(value);
  if (len > ASize - 1) len = ASize - 1;
  memcpy(AReturned, value, len);
  AReturned[len] = 0;
  free(value);
  ini_free(&ini);
  return len;
}

long WritePrivateProfileString(const char *ASection, const char *AKey, const char *AValue,
                               const char *AFileName) {
  TIni ini;
  char *path, *line;
  int header, i, end, ok = 1, changed = 1;
  if (ASection == NULL) return 0; /* Windows only flushes its cache then */
  if (AFileName == NULL) AFileName = "win.ini";
  path = ini_path(AFileName);
  pthread_mutex_lock(&g_lock);
  ini_load(path, &ini);
  header = find_section(&ini, ASection);
  if (AKey == NULL) {
    /* Deletes the whole section. */
    if (header >= 0) {
      end = section_end(&ini, header);
      for (i = end - 1; i >= header; i--) ini_delete(&ini, i);
    } else {
      changed = 0;
    }
  } else if (AValue == NULL) {
    /* Deletes the key. */
    i = header < 0 ? -1 : find_key(&ini, header, AKey);
    if (i >= 0) ini_delete(&ini, i);
    else changed = 0;
  } else {
    line = malloc(strlen(AKey) + strlen(AValue) + 2);
    sprintf(line, "%s=%s", AKey, AValue);
    if (header < 0) {
      /* A new section goes at the end, after a blank line. */
      if (ini.count > 0 && ini.lines[ini.count - 1][0] != 0) ini_add(&ini, ini.count, "");
      ini_add(&ini, ini.count, "");
      free(ini.lines[ini.count - 1]);
      ini.lines[ini.count - 1] = malloc(strlen(ASection) + 3);
      sprintf(ini.lines[ini.count - 1], "[%s]", ASection);
      ini_add(&ini, ini.count, line);
    } else if ((i = find_key(&ini, header, AKey)) >= 0) {
      free(ini.lines[i]);
      ini.lines[i] = strdup(line);
    } else {
      /* A new key follows the last non-blank line of its section. */
      end = section_end(&ini, header);
      while (end > header + 1 && ini.lines[end - 1][strspn(ini.lines[end - 1], " \t")] == 0) end--;
      ini_add(&ini, end, line);
    }
    free(line);
  }
  if (changed) ok = ini_save(path, &ini);
  pthread_mutex_unlock(&g_lock);
  ini_free(&ini);
  free(path);
  return ok;
}
