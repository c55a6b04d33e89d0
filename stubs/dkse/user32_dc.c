/* Stand-in for the two device-context calls of the Windows user32.dll that the editor view control
 * (Fensarex.DialogsBase Controls/EditorViewControl) makes before it hands a window to the host's renderer. The renderer and the
 * Windows device context are not rebuilt: GetDC answers the window handle itself as the device context, and
 * ReleaseDC reports it released. Built into out/user32.dll, the name Mono looks for beside the assemblies.
 * The focus calls of Fensarex.DialogsBase's FocusRestorer keep the window last given the focus (none at first), and kernel32's
 * GetLastError, which it reads when SetFocus answers no previous window, reports no error; the same file is built
 * into out/kernel32.dll for that. The low-level mouse hook of Fensarex.StrakonDialogs' MouseInterceptor (the floating preview) has no
 * X11 counterpart: it is set and removed without ever being called, and kernel32's GetModuleHandle answers none
 * (Fensarex.StrakonDialogs' Fensarex.StrakonDialogs.dll.config maps kernel32.dll here: Mono's own configuration sends it to the runtime). */
#include <stdint.h>

intptr_t GetDC(intptr_t hWnd) { return hWnd; }

int ReleaseDC(intptr_t hWnd, intptr_t hdc) { (void)hWnd; (void)hdc; return 1; }

static intptr_t focus;

intptr_t GetFocus(void) { return focus; }

intptr_t SetFocus(intptr_t hWnd) { intptr_t previous = focus; focus = hWnd; return previous; }

uint32_t GetLastError(void) { return 0; }

intptr_t SetWindowsHookEx(int id, void *proc, intptr_t module, uint32_t thread) { (void)id; (void)proc; (void)module; (void)thread; return 1; }

int UnhookWindowsHookEx(intptr_t hook) { (void)hook; return 1; }

intptr_t CallNextHookEx(intptr_t hook, int code, intptr_t wParam, intptr_t lParam) { (void)hook; (void)code; (void)wParam; (void)lParam; return 0; }

int ReleaseCapture(void) { return 1; }

int SetForegroundWindow(intptr_t hWnd) { (void)hWnd; return 1; }

intptr_t WindowFromPoint(int64_t point) { (void)point; return 0; }

intptr_t GetModuleHandle(const void *name) { (void)name; return 0; }
