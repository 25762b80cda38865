/*
 * Stand-in for Windows' user32.dll hotkey calls (RegisterHotKey, UnregisterHotKey)
 * under Mono on X11. Built into libuser32.so; Mono loads it for "user32.dll" when
 * this folder is on LD_LIBRARY_PATH.
 *
 * A hotkey becomes a key grab on the root window, made on this library's own X
 * connection. A thread waits for the grabbed key presses and posts WM_HOTKEY to
 * the window that registered the key, the way Mono's Windows Forms X11 driver
 * takes a posted message: a ClientMessage of type _SWF_PostMessageAtom sent to
 * that window, data.l = {hwnd, msg, wParam, lParam}.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <poll.h>
#include <pthread.h>

#define WM_HOTKEY 0x0312
#define MAX_HOTKEYS 64

struct hotkey { Window hwnd; int id; KeyCode code; unsigned int mods; };

static struct hotkey hotkeys[MAX_HOTKEYS];
static int count;
static Display *display;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int refused;
static XErrorHandler previous;

/* The grab also holds with Caps Lock or Num Lock on. */
static const unsigned int lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static int on_error(Display *d, XErrorEvent *e)
{
    if (d != display)
        return previous(d, e);
    if (e->error_code == BadAccess)
        refused = 1;
    return 0;
}

static void post_hotkey(const struct hotkey *k)
{
    XEvent ev = { 0 };
    ev.xclient.type = ClientMessage;
    ev.xclient.window = k->hwnd;
    ev.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)k->hwnd;
    ev.xclient.data.l[1] = WM_HOTKEY;
    ev.xclient.data.l[2] = k->id;
    ev.xclient.data.l[3] = 0;
    XSendEvent(display, k->hwnd, False, NoEventMask, &ev);
    XFlush(display);
}

static void *wait_for_keys(void *unused)
{
    struct pollfd fd = { ConnectionNumber(display), POLLIN, 0 };
    for (;;) {
        poll(&fd, 1, 100);
        pthread_mutex_lock(&lock);
        while (XPending(display)) {
            XEvent ev;
            XNextEvent(display, &ev);
            if (ev.type != KeyPress)
                continue;
            unsigned int mods = ev.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask);
            for (int i = 0; i < count; i++)
                if (hotkeys[i].code == ev.xkey.keycode && hotkeys[i].mods == mods)
                    post_hotkey(&hotkeys[i]);
        }
        pthread_mutex_unlock(&lock);
    }
    return unused;
}

static KeySym keysym_of(int vk)
{
    if (vk == 0x2C)                 /* Keys.Snapshot */
        return XK_Print;
    if (vk >= 0x70 && vk <= 0x87)   /* Keys.F1 .. Keys.F24 */
        return XK_F1 + (vk - 0x70);
    return NoSymbol;
}

static unsigned int mods_of(int fsModifiers)
{
    return (fsModifiers & 1 ? Mod1Mask : 0) | (fsModifiers & 2 ? ControlMask : 0)
         | (fsModifiers & 4 ? ShiftMask : 0) | (fsModifiers & 8 ? Mod4Mask : 0);
}

static void ungrab(const struct hotkey *k)
{
    for (int i = 0; i < 4; i++)
        XUngrabKey(display, k->code, k->mods | lock_masks[i], DefaultRootWindow(display));
}

int RegisterHotKey(void *hwnd, int id, int fsModifiers, int vk)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (!display && (display = XOpenDisplay(NULL))) {
        pthread_t thread;
        pthread_create(&thread, NULL, wait_for_keys, NULL);
    }
    KeySym sym = keysym_of(vk);
    KeyCode code = display && sym != NoSymbol ? XKeysymToKeycode(display, sym) : 0;
    if (code && count < MAX_HOTKEYS) {
        struct hotkey k = { (Window)hwnd, id, code, mods_of(fsModifiers) };
        ok = 1;
        for (int i = 0; i < count; i++)
            if (hotkeys[i].code == k.code && hotkeys[i].mods == k.mods)
                ok = 0;    /* already registered */
        if (ok) {
            previous = XSetErrorHandler(on_error);
            refused = 0;
            for (int i = 0; i < 4; i++)
                XGrabKey(display, code, k.mods | lock_masks[i], DefaultRootWindow(display),
                         False, GrabModeAsync, GrabModeAsync);
            XSync(display, False);
            XSetErrorHandler(previous);
            if (refused) {
                ungrab(&k);
                XSync(display, False);
                ok = 0;
            } else {
                hotkeys[count++] = k;
            }
        }
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int UnregisterHotKey(void *hwnd, int id)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < count; i++) {
        if (hotkeys[i].hwnd == (Window)hwnd && hotkeys[i].id == id) {
            ungrab(&hotkeys[i]);
            XFlush(display);
            hotkeys[i] = hotkeys[--count];
            ok = 1;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return ok;
}
