/* Stand-in for the Windows API (user32, kernel32, gdi32, winmm), which these machines lack.
 * Mono maps the code's DllImports of those libraries to this library through the <dllmap>
 * entries that WinApi.targets writes into each assembly's .config. It holds each entry point
 * the code imports and does the plain thing: there is no window manager to move, enumerate or
 * message windows of, so every window call finds no window and returns zero; there is no
 * console window; MCI plays nothing. GetDeviceCaps reports the X display's size, the one
 * answer here that a real screen gives. */
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>

typedef void *HWND;

/* user32 */
int MoveWindow(HWND hWnd, int x, int y, int width, int height, int repaint)
{
    return 0;
}

int EnumChildWindows(HWND hWndParent, void *enumFunc, intptr_t lParam)
{
    /* No child windows: the callback is never called. */
    return 0;
}

intptr_t SendMessage(HWND hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

int DeleteMenu(void *hMenu, int position, int flags)
{
    return 0;
}

void *GetSystemMenu(HWND hWnd, int revert)
{
    return 0;
}

int ShowWindow(HWND hWnd, int cmdShow)
{
    return 0;
}

int ReleaseCapture(void)
{
    return 0;
}

HWND FindWindow(const char *className, const char *windowName)
{
    return 0;
}

int GetWindowRect(HWND hWnd, int rect[4])
{
    /* No such window: the rectangle is empty. */
    memset(rect, 0, 4 * sizeof(int));
    return 0;
}

/* kernel32 */
HWND GetConsoleWindow(void)
{
    return 0;
}

/* gdi32: HORZRES/DESKTOPHORZRES and VERTRES/DESKTOPVERTRES are the default screen's width and
 * height (libX11 is loaded when first needed); other indexes and no display give 0. */
enum { HORZRES = 8, VERTRES = 10, DESKTOPVERTRES = 117, DESKTOPHORZRES = 118 };

int GetDeviceCaps(void *hdc, int index)
{
    static void *(*openDisplay)(const char *);
    static int (*displayWidth)(void *, int), (*displayHeight)(void *, int), (*defaultScreen)(void *);
    static void *display;
    if (index != HORZRES && index != VERTRES && index != DESKTOPVERTRES && index != DESKTOPHORZRES)
        return 0;
    if (!display)
    {
        void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
        if (!x11)
            return 0;
        openDisplay = (void *(*)(const char *))dlsym(x11, "XOpenDisplay");
        displayWidth = (int (*)(void *, int))dlsym(x11, "XDisplayWidth");
        displayHeight = (int (*)(void *, int))dlsym(x11, "XDisplayHeight");
        defaultScreen = (int (*)(void *))dlsym(x11, "XDefaultScreen");
        if (!openDisplay || !displayWidth || !displayHeight || !defaultScreen || !(display = openDisplay(0)))
            return 0;
    }
    if (index == HORZRES || index == DESKTOPHORZRES)
        return displayWidth(display, defaultScreen(display));
    return displayHeight(display, defaultScreen(display));
}

/* winmm: no sound device; every command does nothing and reports success (0). */
int64_t mciSendString(const char *command, char *returnString, int returnLength, HWND callback)
{
    return 0;
}
