/*
 * Stand-in for the Windows API entry points (kernel32.dll, user32.dll) that frmMain declares
 * with [DllImport]. Mono maps both names to this library through the <dllmap> lines of the
 * program's config. On a machine without Win32 each call does the plain thing: there is no
 * console window, the execution state is only remembered, and the Win32 clipboard holds no
 * data, so the program keeps to its managed clipboard path.
 */

#include <stdint.h>

#define ES_CONTINUOUS 0x80000000u

/* The state a continuous request set; a thread starts with none but the continuous bit. */
static __thread uint32_t execution_state = ES_CONTINUOUS;

/* Whether this process holds the (empty) clipboard open. */
static int clipboard_open = 0;

/* kernel32: remembers flags given with the continuous bit and returns the previous state. */
uint32_t SetThreadExecutionState(uint32_t flags)
{
    uint32_t previous = execution_state;
    if (flags & ES_CONTINUOUS)
    {
        execution_state = flags;
    }
    return previous;
}

/* kernel32: no console window is attached. */
void *GetConsoleWindow(void)
{
    return 0;
}

/* user32: the handle came from the managed drawing library, not from Win32; nothing to free. */
int DestroyIcon(void *handle)
{
    return 1;
}

/* user32: opens the clipboard unless this process holds it already. */
int OpenClipboard(void *owner)
{
    if (clipboard_open)
    {
        return 0;
    }
    clipboard_open = 1;
    return 1;
}

/* user32: closes the clipboard if it was open. */
int CloseClipboard(void)
{
    if (!clipboard_open)
    {
        return 0;
    }
    clipboard_open = 0;
    return 1;
}

/* user32: no format is ever on the Win32 clipboard. */
void *GetClipboardData(uint32_t format)
{
    return 0;
}

/* user32: no format is ever on the Win32 clipboard. */
int IsClipboardFormatAvailable(uint32_t format)
{
    return 0;
}
