/* Stand-in for the module's native half (CloudStoragePicker.Native): only the calls that
 * Module1's jobs make, for Linux. Pointer encoding with a per-process cookie, the C runtime's
 * exit work, and IsWindow answered by the X server that DISPLAY names. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <time.h>
#include <unistd.h>
#include <X11/Xlib.h>

static uintptr_t cookie;

__attribute__((constructor)) static void init_cookie(void)
{
    srand((unsigned)time(NULL) ^ (unsigned)getpid());
    cookie = ((uintptr_t)rand() << 32 | (uintptr_t)rand() << 8 | 1) ^ (uintptr_t)&cookie;
}

void *_encode_pointer(void *pointer)
{
    return (void *)((uintptr_t)pointer ^ cookie);
}

void *_decode_pointer(void *pointer)
{
    return (void *)((uintptr_t)pointer ^ cookie);
}

void _cexit(void)
{
    fflush(NULL);
}

static int window_error;

static int on_x_error(Display *display, XErrorEvent *error)
{
    (void)display;
    (void)error;
    window_error = 1;
    return 0;
}

int IsWindow(void *hwnd)
{
    static Display *display;
    XWindowAttributes attributes;
    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL)
    {
        return 0;
    }

    XErrorHandler previous = XSetErrorHandler(on_x_error);
    window_error = 0;
    int found = XGetWindowAttributes(display, (Window)(uintptr_t)hwnd, &attributes) != 0;
    XSync(display, False);
    XSetErrorHandler(previous);
    return found && !window_error;
}
