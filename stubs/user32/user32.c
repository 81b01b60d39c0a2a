/*
 * Stand-in for Windows' user32.dll, which this machine lacks: a small shared library,
 * libuser32.so, that Mono loads for DllImport("user32.dll"). It holds only the entries the
 * helper reaches here.
 *  - SetWindowsHookEx (WH_KEYBOARD_LL): a thread watches every key pressed on the X display
 *    ($DISPLAY) through the RECORD extension and calls the hook procedure with WM_KEYDOWN and the
 *    Windows virtual-key code (F1-F24, letters, digits, Enter). Unlike Windows, the call comes on
 *    a short-lived thread of its own, not on the thread that set the hook: Mono would wait at exit
 *    for a long-lived native thread that had once called into managed code.
 *  - keybd_event, mouse_event: keyboard and mouse are devices; each call writes one line with
 *    its arguments to stderr.
 *  - UnhookWinEvent: there are no win-event hooks here (Mono never finds the game's window), so
 *    it only reports whether the handle names one.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>
#include <X11/extensions/record.h>

#define WH_KEYBOARD_LL 13
#define WM_KEYDOWN 0x0100

typedef intptr_t (*HOOKPROC)(int nCode, uintptr_t wParam, intptr_t lParam);

typedef struct {
    uint32_t vkCode, scanCode, flags, time;
    uintptr_t dwExtraInfo;
} KBDLLHOOKSTRUCT;

typedef struct {
    HOOKPROC proc;
    Display *keys;
    KBDLLHOOKSTRUCT key;
} Hook;

static int virtual_key(KeySym sym)
{
    if (sym >= XK_F1 && sym <= XK_F24) return 0x70 + (int)(sym - XK_F1);
    if (sym >= XK_a && sym <= XK_z) return 'A' + (int)(sym - XK_a);
    if (sym >= XK_A && sym <= XK_Z) return 'A' + (int)(sym - XK_A);
    if (sym >= XK_0 && sym <= XK_9) return '0' + (int)(sym - XK_0);
    if (sym == XK_Return || sym == XK_KP_Enter) return 0x0D;
    return 0;
}

static void *call_hook(void *arg)
{
    Hook *hook = (Hook *)arg;
    hook->proc(0, WM_KEYDOWN, (intptr_t)&hook->key);
    return NULL;
}

static void on_record(XPointer closure, XRecordInterceptData *data)
{
    Hook *hook = (Hook *)closure;
    if (data->category == XRecordFromServer && data->data[0] == KeyPress) {
        KBDLLHOOKSTRUCT key = {0};
        key.vkCode = virtual_key(XkbKeycodeToKeysym(hook->keys, data->data[1], 0, 0));
        key.scanCode = data->data[1];
        key.time = (uint32_t)data->server_time;
        if (key.vkCode) {
            pthread_t thread;
            hook->key = key;
            pthread_create(&thread, NULL, call_hook, hook);
            pthread_join(thread, NULL);
        }
    }
    XRecordFreeData(data);
}

static void *record_keys(void *arg)
{
    Hook *hook = (Hook *)arg;
    Display *records = XOpenDisplay(NULL);
    XRecordRange *range = XRecordAllocRange();
    XRecordClientSpec clients = XRecordAllClients;
    range->device_events.first = KeyPress;
    range->device_events.last = KeyPress;
    XRecordContext context = XRecordCreateContext(hook->keys, 0, &clients, 1, &range, 1);
    XSync(hook->keys, False);
    XRecordEnableContext(records, context, on_record, (XPointer)hook);
    return NULL;
}

void *SetWindowsHookEx(int idHook, HOOKPROC lpfn, void *hmod, uint32_t dwThreadId)
{
    Display *keys = idHook == WH_KEYBOARD_LL ? XOpenDisplay(NULL) : NULL;
    if (!keys)
        return NULL;
    Hook *hook = malloc(sizeof(Hook));
    hook->proc = lpfn;
    hook->keys = keys;
    pthread_t thread;
    pthread_create(&thread, NULL, record_keys, hook);
    pthread_detach(thread);
    return hook;
}

intptr_t CallNextHookEx(void *hhk, int nCode, uintptr_t wParam, intptr_t lParam)
{
    return 0;
}

void keybd_event(uint8_t bVk, uint8_t bScan, uint32_t dwFlags, uintptr_t dwExtraInfo)
{
    fprintf(stderr, "keybd_event vk=0x%02X scan=%u flags=%u\n", bVk, bScan, dwFlags);
}

void mouse_event(uint32_t dwFlags, uint32_t dx, uint32_t dy, uint32_t dwData, uintptr_t dwExtraInfo)
{
    fprintf(stderr, "mouse_event flags=0x%02X x=%u y=%u\n", dwFlags, dx, dy);
}

int UnhookWinEvent(void *hWinEventHook)
{
    return 0;
}
