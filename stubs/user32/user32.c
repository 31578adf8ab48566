/*
 * Stand-in for Windows' user32.dll under Mono on X11: only the functions that HotKey and KeyHook
 * call. Built as libuser32.so beside WelbeZo.exe, where Mono finds it for "user32.dll".
 * RegisterHotKey grabs the key combination on the X display; a thread waits for it and posts
 * WM_HOTKEY to the window as Mono's Windows Forms posts its own messages: a ClientMessage of type
 * _SWF_PostMessageAtom holding hwnd, message, wParam and lParam. keybd_event presses and releases
 * keys through XTest; VkKeyScan maps a character to its key and Shift state on a US keyboard.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>
#include <poll.h>
#include <pthread.h>

#define WM_HOTKEY 0x0312
#define MOD_ALT 1
#define MOD_CONTROL 2
#define MOD_SHIFT 4
#define KEYEVENTF_KEYUP 2
#define MAX_HOTKEYS 64

struct hotkey { long hwnd; int id; unsigned int mods; KeyCode code; };

static Display *dpy;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct hotkey hotkeys[MAX_HOTKEYS];
static int hotkey_count;
static int grab_failed;
static XErrorHandler previous_handler;

/* Windows' US layout: the keys whose virtual key code is not the character itself */
static const struct { unsigned char vk; char plain, shifted; } oem_keys[] = {
    {0xBA, ';', ':'}, {0xBB, '=', '+'}, {0xBC, ',', '<'}, {0xBD, '-', '_'}, {0xBE, '.', '>'},
    {0xBF, '/', '?'}, {0xC0, '`', '~'}, {0xDB, '[', '{'}, {0xDC, '\\', '|'}, {0xDD, ']', '}'},
    {0xDE, '\'', '"'}};
static const char shifted_digits[] = ")!@#$%^&*(";

static KeySym vk_to_keysym(unsigned int vk)
{
    static const KeySym nav[] = {XK_Prior, XK_Next, XK_End, XK_Home, XK_Left, XK_Up, XK_Right, XK_Down};
    unsigned int i;
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 0x70 && vk <= 0x7B) return XK_F1 + (vk - 0x70);
    if (vk >= 0x21 && vk <= 0x28) return nav[vk - 0x21];
    for (i = 0; i < sizeof oem_keys / sizeof oem_keys[0]; i++)
        if (oem_keys[i].vk == vk) return (KeySym)(unsigned char)oem_keys[i].plain;
    switch (vk) {
    case 0x09: return XK_Tab;
    case 0x0D: return XK_Return;
    case 0x10: return XK_Shift_L;
    case 0x20: return XK_space;
    }
    return NoSymbol;
}

/* a refused grab fails the registration; errors on Mono's own connection go to Mono's handler */
static int on_x_error(Display *d, XErrorEvent *e)
{
    if (d != dpy) return previous_handler ? previous_handler(d, e) : 0;
    grab_failed = 1;
    return 0;
}

static unsigned int x_modifiers(unsigned int mods)
{
    return ((mods & MOD_ALT) ? Mod1Mask : 0) | ((mods & MOD_CONTROL) ? ControlMask : 0) |
           ((mods & MOD_SHIFT) ? ShiftMask : 0);
}

/* the grab must also hold with Caps Lock and Num Lock on */
static int grab(struct hotkey *k, int on)
{
    static const unsigned int locks[] = {0, LockMask, Mod2Mask, LockMask | Mod2Mask};
    Window root = DefaultRootWindow(dpy);
    unsigned int i;
    grab_failed = 0;
    for (i = 0; i < 4; i++) {
        if (on) XGrabKey(dpy, k->code, k->mods | locks[i], root, False, GrabModeAsync, GrabModeAsync);
        else XUngrabKey(dpy, k->code, k->mods | locks[i], root);
    }
    XSync(dpy, False);
    return !grab_failed;
}

static void post_hotkey(struct hotkey *k)
{
    XEvent ev = {0};
    ev.xclient.type = ClientMessage;
    ev.xclient.window = (Window)k->hwnd;
    ev.xclient.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = k->hwnd;
    ev.xclient.data.l[1] = WM_HOTKEY;
    ev.xclient.data.l[2] = k->id;
    ev.xclient.data.l[3] = 0;
    XSendEvent(dpy, (Window)k->hwnd, False, NoEventMask, &ev);
    XFlush(dpy);
}

static void *watch(void *arg)
{
    struct pollfd pfd;
    (void)arg;
    pfd.fd = ConnectionNumber(dpy);
    pfd.events = POLLIN;
    for (;;) {
        poll(&pfd, 1, 100);
        pthread_mutex_lock(&lock);
        while (XPending(dpy)) {
            XEvent ev;
            int i;
            XNextEvent(dpy, &ev);
            if (ev.type != KeyPress) continue;
            for (i = 0; i < hotkey_count; i++)
                if (hotkeys[i].code == ev.xkey.keycode &&
                    hotkeys[i].mods == (ev.xkey.state & (Mod1Mask | ControlMask | ShiftMask)))
                    post_hotkey(&hotkeys[i]);
        }
        pthread_mutex_unlock(&lock);
    }
    return NULL;
}

/* opens this library's own display connection; call with the lock held */
static int open_display(void)
{
    pthread_t thread;
    if (dpy) return 1;
    dpy = XOpenDisplay(NULL);
    if (!dpy) return 0;
    previous_handler = XSetErrorHandler(on_x_error);
    pthread_create(&thread, NULL, watch, NULL);
    pthread_detach(thread);
    return 1;
}

static int find(long hwnd, int id)
{
    int i;
    for (i = 0; i < hotkey_count; i++)
        if (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) return i;
    return -1;
}

int RegisterHotKey(void *hwnd, int id, unsigned int mods, unsigned int vk)
{
    struct hotkey k;
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (open_display() && find((long)hwnd, id) < 0 && hotkey_count < MAX_HOTKEYS) {
        k.hwnd = (long)hwnd;
        k.id = id;
        k.mods = x_modifiers(mods);
        k.code = XKeysymToKeycode(dpy, vk_to_keysym(vk));
        if (k.code != 0 && grab(&k, 1)) {
            hotkeys[hotkey_count++] = k;
            ok = 1;
        } else if (k.code != 0) {
            grab(&k, 0);
        }
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int UnregisterHotKey(void *hwnd, int id)
{
    int i, ok = 0;
    pthread_mutex_lock(&lock);
    if (dpy && (i = find((long)hwnd, id)) >= 0) {
        grab(&hotkeys[i], 0);
        hotkeys[i] = hotkeys[--hotkey_count];
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, void *extra)
{
    KeyCode code;
    (void)scan;
    (void)extra;
    pthread_mutex_lock(&lock);
    if (open_display() && (code = XKeysymToKeycode(dpy, vk_to_keysym(vk))) != 0) {
        XTestFakeKeyEvent(dpy, code, !(flags & KEYEVENTF_KEYUP), CurrentTime);
        XFlush(dpy);
    }
    pthread_mutex_unlock(&lock);
}

short VkKeyScan(unsigned short ch)
{
    unsigned int i;
    if (ch >= 'a' && ch <= 'z') return (short)(ch - 'a' + 'A');
    if (ch >= 'A' && ch <= 'Z') return (short)(0x100 | ch);
    if (ch >= '0' && ch <= '9') return (short)ch;
    for (i = 0; i < 10; i++)
        if (shifted_digits[i] == ch) return (short)(0x100 | ('0' + i));
    for (i = 0; i < sizeof oem_keys / sizeof oem_keys[0]; i++) {
        if (oem_keys[i].plain == ch) return oem_keys[i].vk;
        if (oem_keys[i].shifted == ch) return (short)(0x100 | oem_keys[i].vk);
    }
    switch (ch) {
    case ' ': return 0x20;
    case '\t': return 0x09;
    case '\r': return 0x0D;
    }
    return -1;
}
