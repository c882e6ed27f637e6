/*
 * Plain stand-in for the maker's native ngiJJFunc.dll (its about box and language id), for Mono
 * on Linux (mapped by the dllmap in SOLNONEX.exe.config). It keeps the language id it is given
 * (0 Chinese, 1 English, 2 Russian, as CPub's TNLangEN.GetLangID counts them), prints the about
 * text built from the title, version, info and soft flag to the standard output, and shows it in
 * a small window until a key or a mouse button is pressed there, when a display can be opened.
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <stdio.h>
#include <string.h>

static int g_lang_id;

int ngiJJFunc_DLL_PutLanguageID(int AValue) {
  g_lang_id = AValue;
  return 1;
}

static void show_window(const char *ACaption, char ALines[][512], int ACount) {
  Display *d = XOpenDisplay(NULL);
  Window w;
  XEvent ev;
  Atom wmDelete;
  int i, done = 0;
  if (d == NULL) return;
  w = XCreateSimpleWindow(d, DefaultRootWindow(d), 100, 100, 420, 40 + 20 * ACount, 1,
                          BlackPixel(d, DefaultScreen(d)), WhitePixel(d, DefaultScreen(d)));
  Xutf8SetWMProperties(d, w, ACaption, ACaption, NULL, 0, NULL, NULL, NULL);
  wmDelete = XInternAtom(d, "WM_DELETE_WINDOW", False);
  XSetWMProtocols(d, w, &wmDelete, 1);
  XSelectInput(d, w, ExposureMask | KeyPressMask | ButtonPressMask);
  XMapWindow(d, w);
  while (!done) {
    XNextEvent(d, &ev);
    if (ev.type == Expose) {
      for (i = 0; i < ACount; i++)
        XDrawString(d, w, DefaultGC(d, DefaultScreen(d)), 20, 30 + 20 * i, ALines[i],
                    (int)strlen(ALines[i]));
    } else if (ev.type == KeyPress || ev.type == ButtonPress ||
               (ev.type == ClientMessage && (Atom)ev.xclient.data.l[0] == wmDelete)) {
      done = 1;
    }
  }
  XDestroyWindow(d, w);
  XCloseDisplay(d);
}

int ngiJJFunc_DLL_ShowDlgAbout(const char *AppTitle, const char *AppVersion, const char *AInfo,
                               int ASoftFlag) {
  static const char *captions[] = {"\xE5\x85\xB3\xE4\xBA\x8E", "About",
                                   "\xD0\x9E \xD0\xBF\xD1\x80\xD0\xBE\xD0\xB3\xD1\x80\xD0\xB0\xD0\xBC\xD0\xBC\xD0\xB5"};
  const char *caption = captions[(g_lang_id >= 0 && g_lang_id <= 2) ? g_lang_id : 1];
  char lines[4][512];
  int i, count = 0;
  snprintf(lines[count++], 512, "%s", AppTitle ? AppTitle : "");
  snprintf(lines[count++], 512, "%s", AppVersion ? AppVersion : "");
  if (AInfo && *AInfo) snprintf(lines[count++], 512, "%s", AInfo);
  snprintf(lines[count++], 512, "SoftFlag: %d", ASoftFlag);
  printf("%s\n", caption);
  for (i = 0; i < count; i++) printf("%s\n", lines[i]);
  fflush(stdout);
  show_window(caption, lines, count);
  return 1;
}

int ngiJJFunc_DLL_ShowDlgAbout_Shanghai(const char *AppTitle, const char *AppVersion,
                                        const char *AInfo, int ASoftFlag) {
  return ngiJJFunc_DLL_ShowDlgAbout(AppTitle, AppVersion, AInfo, ASoftFlag);
}
