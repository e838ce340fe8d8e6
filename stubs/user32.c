/* Plain stand-in for Windows' user32.dll under Mono: SetWindowsHookEx takes the hook and
   hands back a non-zero handle, but never calls it, since Mono's message boxes are no Win32
   dialogs to be moved; UnhookWindowsHookEx releases it again. Built as libuser32.so beside
   the exe where the OS is not Windows. */
typedef void *(*HookProcedure)(int code, void *wParam, void *lParam);

static HookProcedure hook;

void *SetWindowsHookEx(int idHook, HookProcedure procedure, void *instance, unsigned int threadId)
{
    hook = procedure;
    return &hook;
}

int UnhookWindowsHookEx(void *handle)
{
    hook = 0;
    return 1;
}
