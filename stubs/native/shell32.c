/*
 * Stand-in for the Windows shell32 call ShellExecute, for Mono on Linux (mapped by the dllmap
 * files beside FenveDor.dll and Transport.dll).
 * An executable file is started with the given parameters; any other file, folder or URL is
 * handed to the desktop opener (xdg-open). As on Windows the result is above 32 on success and
 * an error code of 32 or less otherwise: 2 (file not found) or 31 (no opener for it).
 * Paths may use '\' or '/'. The started program is not waited for.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>

#define SE_ERR_FNF 2
#define SE_ERR_NOASSOC 31
#define SE_OK 42

static char *slashes(const char *AText) {
  char *p, *c;
  if (AText == NULL) return NULL;
  p = strdup(AText);
  for (c = p; *c; c++)
    if (*c == '\\') *c = '/';
  return p;
}

/* Full path of AName found on PATH, or NULL. */
static char *which(const char *AName) {
  const char *env = getenv("PATH");
  char *path, *dir, *save, *full;
  if (env == NULL) return NULL;
  path = strdup(env);
  for (dir = strtok_r(path, ":", &save); dir; dir = strtok_r(NULL, ":", &save)) {
    full = malloc(strlen(dir) + strlen(AName) + 2);
    strcpy(full, dir);
    strcat(full, "/");
    strcat(full, AName);
    if (access(full, X_OK) == 0) {
      free(path);
      return full;
    }
    free(full);
  }
  free(path);
  return NULL;
}

/* Splits a Windows-style parameter string on blanks, keeping "quoted parts" together. */
static int split_params(char *AText, char **AArgv, int AMax) {
  int n = 0;
  char *s = AText, *d;
  while (s && *s && n < AMax) {
    while (*s == ' ' || *s == '\t') s++;
    if (!*s) break;
    AArgv[n++] = d = s;
    while (*s && *s != ' ' && *s != '\t') {
      if (*s == '"') {
        s++;
        while (*s && *s != '"') *d++ = *s++;
        if (*s) s++;
      } else {
        *d++ = *s++;
      }
    }
    if (*s) s++;
    *d = 0;
  }
  return n;
}

/* Starts AArgv in ADir without waiting: the child starts it and ends at once. */
static void spawn(char **AArgv, const char *ADir) {
  pid_t pid = fork();
  if (pid == 0) {
    if (fork() == 0) {
      setsid();
      if (ADir && *ADir && chdir(ADir) != 0) _exit(127);
      execv(AArgv[0], AArgv);
      _exit(127);
    }
    _exit(0);
  }
  if (pid > 0) waitpid(pid, NULL, 0);
}

void *ShellExecute(void *hwnd, const char *AOperation, const char *AFile, const char *AParameters,
                   const char *ADirectory, int AShowCmd) {
  char *file = slashes(AFile), *dir = slashes(ADirectory), *params = NULL, *opener = NULL;
  char *argv[66];
  struct stat st;
  int isUrl, result = SE_OK;
  if (file == NULL || !*file) {
    free(file);
    free(dir);
    return (void *)(intptr_t)SE_ERR_FNF;
  }
  isUrl = strstr(AFile, "://") != NULL || strncmp(AFile, "mailto:", 7) == 0;
  if (!isUrl && stat(file, &st) != 0 && strchr(file, '/') == NULL) {
    /* A bare program name is looked up on PATH. */
    opener = which(file);
    if (opener) {
      free(file);
      file = opener;
      opener = NULL;
    }
  }
  if (!isUrl && stat(file, &st) != 0) {
    result = SE_ERR_FNF;
  } else if (!isUrl && S_ISREG(st.st_mode) && access(file, X_OK) == 0) {
    params = AParameters ? strdup(AParameters) : NULL;
    argv[0] = file;
    argv[1 + split_params(params, argv + 1, 64)] = NULL;
    spawn(argv, dir);
  } else if ((opener = which("xdg-open")) != NULL) {
    argv[0] = opener;
    argv[1] = file;
    argv[2] = NULL;
    spawn(argv, dir);
  } else {
    result = SE_ERR_NOASSOC;
  }
  free(params);
  free(opener);
  free(file);
  free(dir);
  return (void *)(intptr_t)result;
}
