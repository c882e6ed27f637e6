/*
 * Stand-in for the Windows user32 call PostMessage, for Mono on Linux (mapped by the dllmap files
 * beside FenveDor.dll and Transport.dll).
 * Mono's WinForms (XplatUIX11) posts a message to a window as an X11 ClientMessage of the atom
 * "_SWF_PostMessageAtom", format 32, data.l[0..3] = hwnd, msg, wParam, lParam, and hands it to the
 * window's WndProc on the thread that owns the window. This sends the same event to the window id
 * that Control.Handle gives, over its own display connection, so any thread may call it.
 * Both managed overloads (int and IntPtr wParam/lParam) bind here; the callers pass int values.
 */
#include <X11/Xlib.h>
#include <pthread.h>
#include <string.h>

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *g_display;
static Atom g_post_atom;

int PostMessage(void *hWnd, int Msg, int wParam, int lParam) {
  XEvent ev;
  Status ok;
  pthread_mutex_lock(&g_lock);
  if (g_display == NULL) {
    g_display = XOpenDisplay(NULL);
    if (g_display != NULL) g_post_atom = XInternAtom(g_display, "_SWF_PostMessageAtom", False);
  }
  if (g_display == NULL) {
    pthread_mutex_unlock(&g_lock);
    return 0;
  }
  memset(&ev, 0, sizeof(ev));
  ev.xclient.type = ClientMessage;
  ev.xclient.display = g_display;
  ev.xclient.window = (Window)hWnd;
  ev.xclient.message_type = g_post_atom;
  ev.xclient.format = 32;
  ev.xclient.data.l[0] = (long)hWnd;
  ev.xclient.data.l[1] = Msg;
  ev.xclient.data.l[2] = wParam;
  ev.xclient.data.l[3] = lParam;
  ok = XSendEvent(g_display, (Window)hWnd, False, NoEventMask, &ev);
  XFlush(g_display);
  pthread_mutex_unlock(&g_lock);
  return ok != 0;
}
