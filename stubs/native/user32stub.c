/* Stand-in for the user32.dll calls of the ELMETRO e-Form Agent (FindWindow,
 * RegisterWindowMessage, SendMessage), used to show an already running broker.
 * Built as libuser32stub.so; belrinex.exe.config maps user32.dll to it. */
#include <stddef.h>
#include <stdint.h>

/* A nonzero dummy window handle. */
void *FindWindow(const char *className, const char *windowName)
{
    (void)className;
    (void)windowName;
    return (void *)(intptr_t)0x10010;
}

/* A message number in the registered range 0xC000-0xFFFF, the same for the same name. */
unsigned int RegisterWindowMessage(const char *name)
{
    unsigned int h = 5381;
    if (name != NULL)
    {
        while (*name)
        {
            h = h * 33 + (unsigned char)*name++;
        }
    }
    return 0xC000 + (h % 0x4000);
}

/* Nothing receives the message. */
int SendMessage(void *hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd;
    (void)msg;
    (void)wParam;
    (void)lParam;
    return 0;
}
