/*
 * Stand-in for Windows on Mono/X11: the user32, gdi32 and kernel32 calls that ScreenParts'
 * pInvokeHelper declares, doing the same work here. It is not part of the program; on Windows
 * the system's own DLLs answer these calls. mono.config (built by the Makefile) maps them here.
 *
 * - A screen DC reads the X screen; a bitmap is a libgdiplus bitmap, which Image.FromHbitmap
 *   takes as the HBITMAP; BitBlt copies the screen into the bitmap selected in a memory DC.
 * - Atoms are a table of this process's strings (Windows keeps one for the whole system).
 * - A hotkey is an X key grab on the root window, on a display connection and thread of its
 *   own, which posts WM_HOTKEY to the Mono window on each press.
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* libgdiplus */
typedef struct { int X, Y, Width, Height; } GpRect;
typedef struct { unsigned Width, Height; int Stride, PixelFormat; void *Scan0; void *Reserved; } BitmapData;
int GdipCreateBitmapFromScan0(int w, int h, int stride, int format, void *scan0, void **bitmap);
int GdipDisposeImage(void *image);
int GdipBitmapLockBits(void *bitmap, const GpRect *rect, unsigned flags, int format, BitmapData *data);
int GdipBitmapUnlockBits(void *bitmap, BitmapData *data);
#define FORMAT32BPPARGB 0x26200A
#define IMAGELOCKMODEWRITE 2

/* A DC is either the screen or a memory DC holding the selected bitmap. */
typedef struct { int screen; void *bitmap; } DC;

static Display *screen_display;

static Display *display(void)
{
    if (!screen_display)
        screen_display = XOpenDisplay(NULL);
    return screen_display;
}

void *GetDesktopWindow(void)
{
    return display() ? (void *)DefaultRootWindow(screen_display) : NULL;
}

void *GetDC(void *hwnd)
{
    DC *dc = calloc(1, sizeof(DC));
    dc->screen = 1;
    return dc;
}

void *GetWindowDC(void *hwnd)
{
    return GetDC(hwnd);
}

int ReleaseDC(void *hwnd, void *hdc)
{
    free(hdc);
    return 1;
}

void *CreateCompatibleDC(void *hdc)
{
    return calloc(1, sizeof(DC));
}

int DeleteDC(void *hdc)
{
    free(hdc);
    return 1;
}

void *CreateCompatibleBitmap(void *hdc, int width, int height)
{
    void *bitmap = NULL;
    GdipCreateBitmapFromScan0(width, height, 0, FORMAT32BPPARGB, NULL, &bitmap);
    return bitmap;
}

void *SelectObject(void *hdc, void *object)
{
    DC *dc = hdc;
    void *old = dc->bitmap;
    dc->bitmap = object;
    return old;
}

int DeleteObject(void *object)
{
    return object && GdipDisposeImage(object) == 0;
}

/* Copies the screen rectangle at (sx, sy) into the destination's bitmap at (x, y); the
   raster operation is always a plain copy. */
int BitBlt(void *hdest, int x, int y, int w, int h, void *hsrc, int sx, int sy, unsigned rop)
{
    DC *dest = hdest, *src = hsrc;
    Display *d = display();
    if (!d || !dest || !dest->bitmap || !src || !src->screen || w <= 0 || h <= 0)
        return 0;
    /* XGetImage fails for a rectangle outside the screen: clip to it. */
    int sw = DisplayWidth(d, DefaultScreen(d)), sh = DisplayHeight(d, DefaultScreen(d));
    if (sx < 0) { x -= sx; w += sx; sx = 0; }
    if (sy < 0) { y -= sy; h += sy; sy = 0; }
    if (sx + w > sw) w = sw - sx;
    if (sy + h > sh) h = sh - sy;
    if (w <= 0 || h <= 0)
        return 1;
    XImage *image = XGetImage(d, DefaultRootWindow(d), sx, sy, w, h, AllPlanes, ZPixmap);
    if (!image)
        return 0;
    GpRect rect = { x, y, w, h };
    BitmapData data;
    int ok = GdipBitmapLockBits(dest->bitmap, &rect, IMAGELOCKMODEWRITE, FORMAT32BPPARGB, &data) == 0;
    if (ok) {
        for (int j = 0; j < h; j++) {
            unsigned *row = (unsigned *)((char *)data.Scan0 + j * data.Stride);
            for (int i = 0; i < w; i++)
                row[i] = 0xFF000000u | (XGetPixel(image, i, j) & 0xFFFFFF);
        }
        GdipBitmapUnlockBits(dest->bitmap, &data);
    }
    XDestroyImage(image);
    return ok;
}

/* Global atoms: string atoms run from 0xC000, compared without case as Windows does. */
#define ATOMS 0x3FFF
static char *atom_names[ATOMS];
static int atom_refs[ATOMS];

unsigned short GlobalAddAtom(const char *name)
{
    int i, empty = -1;
    if (!name || !*name)
        return 0;
    for (i = 0; i < ATOMS; i++) {
        if (atom_names[i] && strcasecmp(atom_names[i], name) == 0) {
            atom_refs[i]++;
            return 0xC000 + i;
        }
        if (!atom_names[i] && empty < 0)
            empty = i;
    }
    if (empty < 0)
        return 0;
    atom_names[empty] = strdup(name);
    atom_refs[empty] = 1;
    return 0xC000 + empty;
}

/* 0 on success; the atom itself when it is not there. */
unsigned short GlobalDeleteAtom(int atom)
{
    int i = atom - 0xC000;
    if (i < 0 || i >= ATOMS || !atom_names[i])
        return atom;
    if (--atom_refs[i] == 0) {
        free(atom_names[i]);
        atom_names[i] = NULL;
    }
    return 0;
}

/* Hotkeys */
#define WM_HOTKEY 0x0312
typedef struct {
    Display *d;
    void *hwnd;
    int id, modifiers, vk;
    KeyCode code;
    Window stop;
    pthread_t thread;
} HotKey;
static HotKey hotkeys[16];
static int grab_failed;

static int on_grab_error(Display *d, XErrorEvent *e)
{
    grab_failed = 1;
    return 0;
}

/* With no event mask, a ClientMessage goes to the client that made the window. */
static void send_client_message(Display *d, Window w, Atom type, long a, long b, long c, long e)
{
    XEvent msg;
    memset(&msg, 0, sizeof msg);
    msg.xclient.type = ClientMessage;
    msg.xclient.window = w;
    msg.xclient.message_type = type;
    msg.xclient.format = 32;
    msg.xclient.data.l[0] = a;
    msg.xclient.data.l[1] = b;
    msg.xclient.data.l[2] = c;
    msg.xclient.data.l[3] = e;
    XSendEvent(d, w, False, NoEventMask, &msg);
    XFlush(d);
}

static void *listen_hotkey(void *arg)
{
    HotKey *k = arg;
    Atom post = XInternAtom(k->d, "_SWF_PostMessageAtom", False);
    XEvent ev;
    for (;;) {
        XNextEvent(k->d, &ev);
        if (ev.type == ClientMessage && ev.xclient.window == k->stop)
            break;
        if (ev.type == KeyPress && ev.xkey.keycode == k->code)
            send_client_message(k->d, (Window)k->hwnd, post, (long)k->hwnd, WM_HOTKEY, k->id,
                                (k->vk << 16) | k->modifiers);
    }
    XCloseDisplay(k->d);
    return NULL;
}

/* modifiers: MOD_ALT 1, MOD_CONTROL 2, MOD_SHIFT 4, MOD_WIN 8; vk: a letter or a digit. */
int RegisterHotKey(void *hwnd, int id, int modifiers, int vk)
{
    static const unsigned locks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
    HotKey *k = NULL;
    int i;
    for (i = 0; i < 16; i++) {
        if (hotkeys[i].d && hotkeys[i].hwnd == hwnd && hotkeys[i].id == id)
            return 0;
        if (!hotkeys[i].d && !k)
            k = &hotkeys[i];
    }
    if (!k || !((vk >= '0' && vk <= '9') || (vk >= 'A' && vk <= 'Z')))
        return 0;
    Display *d = XOpenDisplay(NULL);
    if (!d)
        return 0;
    unsigned mask = (modifiers & 1 ? Mod1Mask : 0) | (modifiers & 2 ? ControlMask : 0)
                  | (modifiers & 4 ? ShiftMask : 0) | (modifiers & 8 ? Mod4Mask : 0);
    KeyCode code = XKeysymToKeycode(d, vk);
    Window root = DefaultRootWindow(d);
    /* A key that another client holds gives BadAccess, which arrives with the XSync. */
    XSync(d, False);
    int (*old_handler)(Display *, XErrorEvent *) = XSetErrorHandler(on_grab_error);
    grab_failed = !code;
    for (i = 0; i < 4 && code; i++)
        XGrabKey(d, code, mask | locks[i], root, False, GrabModeAsync, GrabModeAsync);
    XSync(d, False);
    XSetErrorHandler(old_handler);
    if (grab_failed) {
        XCloseDisplay(d);
        return 0;
    }
    k->d = d;
    k->hwnd = hwnd;
    k->id = id;
    k->modifiers = modifiers;
    k->vk = vk;
    k->code = code;
    k->stop = XCreateSimpleWindow(d, root, 0, 0, 1, 1, 0, 0, 0);
    XFlush(d);
    pthread_create(&k->thread, NULL, listen_hotkey, k);
    return 1;
}

/* Ends the listener, whose closing connection lets the key go, and waits for it. */
int UnregisterHotKey(void *hwnd, int id)
{
    int i;
    for (i = 0; i < 16; i++) {
        HotKey *k = &hotkeys[i];
        if (k->d && k->hwnd == hwnd && k->id == id) {
            Display *d = XOpenDisplay(NULL);
            send_client_message(d, k->stop, None, 0, 0, 0, 0);
            XCloseDisplay(d);
            pthread_join(k->thread, NULL);
            memset(k, 0, sizeof *k);
            return 1;
        }
    }
    return 0;
}
