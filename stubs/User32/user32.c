/* Stand-in for Windows' User32: there is no Windows here. It keeps the one window that the host
 * opens at start (open_window, a stand-in call of its own), and the calls that the game's scripts
 * make on it through DllImport. Built with gcc as User32.dll.so and user32.dll.so beside the game. */
#include <string.h>

#define GWL_STYLE (-16)
#define SWP_NOSIZE 0x0001

typedef struct { int left, top, right, bottom; } RECT;

static struct {
    int open;
    char title[256];
    int style, x, y, width, height;
} window;

#define HANDLE ((void *)1)

void *open_window(const char *title, int style, int x, int y, int width, int height)
{
    window.open = 1;
    strncpy(window.title, title, sizeof window.title - 1);
    window.title[sizeof window.title - 1] = '\0';
    window.style = style;
    window.x = x;
    window.y = y;
    window.width = width;
    window.height = height;
    return HANDLE;
}

/* By its exact title; 0 otherwise. */
void *FindWindow(const char *class_name, const char *window_name)
{
    (void)class_name;
    return window.open && window_name && strcmp(window_name, window.title) == 0 ? HANDLE : 0;
}

int GetWindowLong(void *hwnd, int index)
{
    return hwnd == HANDLE && window.open && index == GWL_STYLE ? window.style : 0;
}

/* Keeps the new style and gives the old one. */
int SetWindowLong(void *hwnd, int index, long long value)
{
    if (hwnd != HANDLE || !window.open || index != GWL_STYLE) return 0;
    int old = window.style;
    window.style = (int)value;
    return old;
}

int SetWindowPos(void *hwnd, int insert_after, int x, int y, int cx, int cy, int flags)
{
    (void)insert_after;
    if (hwnd != HANDLE || !window.open) return 0;
    window.x = x;
    window.y = y;
    if (!(flags & SWP_NOSIZE)) {
        window.width = cx;
        window.height = cy;
    }
    return 1;
}

int GetWindowRect(void *hwnd, RECT *rect)
{
    if (hwnd != HANDLE || !window.open) return 0;
    rect->left = window.x;
    rect->top = window.y;
    rect->right = window.x + window.width;
    rect->bottom = window.y + window.height;
    return 1;
}
