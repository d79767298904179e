/*
 * Stand-in for the four user32.dll functions that the screensaver's preview calls
 * (SetParent, GetWindowLong, SetWindowLong, GetClientRect), for machines without Windows.
 * Under Mono's X11 driver a window handle is an X window id. The build compiles this file
 * into libuser32.so, which Mono loads for DllImport("user32.dll").
 */
#include <stdint.h>
#include <X11/Xlib.h>

typedef struct
{
    int32_t left, top, right, bottom;
} RECT;

/* The style values set through SetWindowLong, one for each window and index. */
#define MAX_LONGS 64
static struct
{
    uintptr_t window;
    int32_t index, value;
} longs[MAX_LONGS];
static int longCount;

static Display *display;

static int findLong(void *hWnd, int32_t nIndex)
{
    for (int i = 0; i < longCount; i++)
        if (longs[i].window == (uintptr_t)hWnd && longs[i].index == nIndex)
            return i;
    return -1;
}

/* Answers the previous parent, none. The window is not reparented: Mono's X11 driver unmaps a
 * form whose window another client reparents, so the preview stays a window of its own. */
void *SetParent(void *hWndChild, void *hWndNewParent)
{
    return 0;
}

int32_t GetWindowLong(void *hWnd, int32_t nIndex)
{
    int i = findLong(hWnd, nIndex);
    return i < 0 ? 0 : longs[i].value;
}

/* Keeps the new value and answers the old one. */
int32_t SetWindowLong(void *hWnd, int32_t nIndex, intptr_t dwNewLong)
{
    int i = findLong(hWnd, nIndex);
    int32_t old = i < 0 ? 0 : longs[i].value;
    if (i < 0 && longCount < MAX_LONGS)
    {
        i = longCount++;
        longs[i].window = (uintptr_t)hWnd;
        longs[i].index = nIndex;
    }
    if (i >= 0)
        longs[i].value = (int32_t)dwNewLong;
    return old;
}

/* The client area of an X window is all of it: left and top 0, right and bottom its size. */
int32_t GetClientRect(void *hWnd, RECT *lpRect)
{
    XWindowAttributes attributes;
    if (!display)
        display = XOpenDisplay(0);
    if (!display || !XGetWindowAttributes(display, (Window)hWnd, &attributes))
        return 0;
    lpRect->left = 0;
    lpRect->top = 0;
    lpRect->right = attributes.width;
    lpRect->bottom = attributes.height;
    return 1;
}
