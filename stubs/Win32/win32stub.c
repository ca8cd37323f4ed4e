/*
 * Stand-in for the Windows API libraries (user32, gdi32, dwmapi, msimg32, uxtheme, kernel32)
 * that the WinForms controls call by P/Invoke and that mono has no copy of on Linux. Mono maps
 * those library names onto this one (dllmap, see WinForms.dll.config). Each entry point does
 * nothing and answers as Windows does when there is nothing to do: no composition, no theme,
 * no window style bits, failure for handles it cannot give.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <string.h>
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>

typedef intptr_t HANDLE;
typedef struct { int32_t left, top, right, bottom; } RECT;

/* dwmapi */
int32_t DwmIsCompositionEnabled(int32_t *enabled) { if (enabled) *enabled = 0; return 0; }
int32_t DwmSetWindowAttribute(HANDLE hwnd, int32_t attr, void *value, int32_t size) { return 0x80004001; /* E_NOTIMPL */ }
int32_t DwmExtendFrameIntoClientArea(HANDLE hwnd, void *margins) { return 0x80004001; }

/* user32: windows */
int32_t GetWindowLong(HANDLE hwnd, int32_t index) { return 0; }
int32_t SetWindowLong(HANDLE hwnd, int32_t index, HANDLE value) { return 0; }
int32_t GetClassLong(HANDLE hwnd, int32_t index) { return 0; }
HANDLE GetClassLongPtr(HANDLE hwnd, int32_t index) { return 0; }
int32_t SetClassLong(HANDLE hwnd, int32_t index, int32_t value) { return 0; }

/* A pointer to the static method of class Win32Stub.<klass_name> in Win32Stub.Managed.dll beside this library, or 0. */
static void *resolve_managed(const char *klass_name, const char *name, int argc)
{
    void *(*domain_get)(void) = dlsym(RTLD_DEFAULT, "mono_domain_get");
    void *(*assembly_open)(void *, const char *) = dlsym(RTLD_DEFAULT, "mono_domain_assembly_open");
    void *(*assembly_image)(void *) = dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
    void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *(*unmanaged_thunk)(void *) = dlsym(RTLD_DEFAULT, "mono_method_get_unmanaged_thunk");
    Dl_info self;
    if (!domain_get || !assembly_open || !assembly_image || !class_from_name || !method_from_name || !unmanaged_thunk
        || !dladdr((void *)resolve_managed, &self) || !self.dli_fname)
        return 0;
    char dir[4096], path[4200];
    strncpy(dir, self.dli_fname, sizeof dir - 1);
    dir[sizeof dir - 1] = 0;
    snprintf(path, sizeof path, "%s/Win32Stub.Managed.dll", dirname(dir));
    void *assembly = assembly_open(domain_get(), path);
    void *klass = assembly ? class_from_name(assembly_image(assembly), "Win32Stub", klass_name) : 0;
    void *method = klass ? method_from_name(klass, name, argc) : 0;
    return method ? unmanaged_thunk(method) : 0;
}

/*
 * Messages to the list views, whose Windows control mono replaces by a managed one, are answered
 * by Win32Stub.Messages.Send in Win32Stub.Managed.dll beside this library; mono's embedding API
 * (the running mono exports it) gives a pointer to that method. Other messages get 0.
 */
typedef HANDLE (*managed_send)(HANDLE hwnd, int32_t msg, HANDLE wparam, HANDLE lparam, void **exception);
static managed_send send_to_managed;
static int send_resolved;

static managed_send resolve_send(void)
{
    if (!send_resolved)
    {
        send_to_managed = (managed_send)resolve_managed("Messages", "Send", 4);
        send_resolved = 1;
    }
    return send_to_managed;
}

HANDLE SendMessage(HANDLE hwnd, int32_t msg, HANDLE wparam, HANDLE lparam)
{
    if (msg < 0x1000 || msg >= 0x1100)
        return 0;
    managed_send send = resolve_send();
    void *exception = 0;
    HANDLE result = send ? send(hwnd, msg, wparam, lparam, &exception) : 0;
    return exception ? 0 : result;
}

int32_t PostMessage(HANDLE hwnd, int32_t msg, HANDLE wparam, HANDLE lparam) { return 1; }
int32_t GetWindowRect(HANDLE hwnd, RECT *rect) { if (rect) memset(rect, 0, sizeof(RECT)); return 0; }
int32_t GetClientRect(HANDLE hwnd, RECT *rect) { if (rect) memset(rect, 0, sizeof(RECT)); return 0; }
int32_t AdjustWindowRectEx(RECT *rect, int32_t style, int32_t menu, int32_t exstyle) { return 1; }
int32_t IsChild(HANDLE parent, HANDLE hwnd) { return 0; }
int32_t PtInRect(RECT *rect, int64_t pt)
{
	int32_t x = (int32_t)(pt & 0xffffffff), y = (int32_t)(pt >> 32);
	return rect && x >= rect->left && x < rect->right && y >= rect->top && y < rect->bottom;
}
int32_t SetWindowRgn(HANDLE hwnd, HANDLE rgn, int32_t redraw) { return 1; }
int32_t SetWindowPos(HANDLE hwnd, HANDLE after, int32_t x, int32_t y, int32_t cx, int32_t cy, int32_t flags) { return 1; }
int32_t RedrawWindow(HANDLE hwnd, void *rect, HANDLE rgn, int32_t flags) { return 1; }
int32_t LockWindowUpdate(HANDLE hwnd) { return 1; }
HANDLE GetWindowDC(HANDLE hwnd) { return 0; }
HANDLE GetWindow(HANDLE hwnd, uint32_t cmd) { return 0; }
HANDLE GetDCEx(HANDLE hwnd, HANDLE rgn, int32_t flags) { return 0; }
int32_t ReleaseDC(HANDLE hwnd, HANDLE hdc) { return 0; }
int32_t GetSystemMetrics(int32_t index) { return 0; }
int32_t SystemParametersInfo(int32_t action, int32_t param, void *value, int32_t winini) { return 0; }
HANDLE GetSystemMenu(HANDLE hwnd, int32_t revert) { return 0; }
int32_t TrackPopupMenu(HANDLE menu, uint32_t flags, int32_t x, int32_t y, int32_t reserved, HANDLE hwnd, void *rect) { return 0; }
int32_t TrackMouseEvent(void *event) { return 0; }
HANDLE SetCursor(HANDLE cursor) { return 0; }
int32_t DrawText(HANDLE hdc, const void *text, int32_t count, RECT *rect, int32_t format) { return 0; }
int32_t DrawEdge(HANDLE hdc, RECT *rect, int32_t edge, int32_t flags) { return 0; }
int32_t DrawState(HANDLE hdc, HANDLE brush, void *proc, HANDLE ldata, HANDLE wdata, int32_t x, int32_t y, int32_t cx, int32_t cy, int32_t flags) { return 0; }
HANDLE CopyImage(HANDLE image, int32_t type, int32_t cx, int32_t cy, int32_t flags) { return 0; }
int32_t DestroyIcon(HANDLE icon) { return 1; }
/* The localized captions of the message box buttons: none here, the callers keep their own. */
void *MB_GetString(int32_t id) { return 0; }

/* gdi32 */
HANDLE CreateCompatibleDC(HANDLE hdc) { return 0; }
HANDLE CreateCompatibleBitmap(HANDLE hdc, int32_t cx, int32_t cy) { return 0; }
int32_t DeleteDC(HANDLE hdc) { return 1; }
int32_t BitBlt(HANDLE hdc, int32_t x, int32_t y, int32_t cx, int32_t cy, HANDLE src, int32_t x1, int32_t y1, int32_t rop) { return 0; }
int32_t PatBlt(HANDLE hdc, int32_t x, int32_t y, int32_t w, int32_t h, int32_t rop) { return 0; }
HANDLE CreateBitmap(int32_t w, int32_t h, int32_t planes, int32_t bits, void *data) { return 0; }
HANDLE CreateBrushIndirect(void *logbrush) { return 0; }
HANDLE CreateFontIndirect(void *logfont) { return 0; }
HANDLE CreateRectRgn(int32_t x1, int32_t y1, int32_t x2, int32_t y2) { return 0; }
HANDLE CreateRoundRectRgn(int32_t x1, int32_t y1, int32_t x2, int32_t y2, int32_t w, int32_t h) { return 0; }
int32_t CombineRgn(HANDLE dst, HANDLE src1, HANDLE src2, int32_t mode) { return 0; /* ERROR */ }
int32_t FillRgn(HANDLE hdc, HANDLE rgn, HANDLE brush) { return 0; }
int32_t ExcludeClipRect(HANDLE hdc, int32_t left, int32_t top, int32_t right, int32_t bottom) { return 0; }
int32_t GetRegionData(HANDLE rgn, int32_t count, void *data) { return 0; }
HANDLE ExtCreateRegion(void *xform, int32_t count, void *data) { return 0; }
int32_t GetOutlineTextMetrics(HANDLE hdc, int32_t size, void *metrics) { return 0; }
int32_t GetDeviceCaps(HANDLE hdc, int32_t index) { return 0; }

/* msimg32 */

/* kernel32 */
HANDLE LoadLibrary(const void *name) { return 0; }

/*
 * Drawing on a device context (gdi32, and msimg32's GradientFill): under mono a device context
 * from Graphics.GetHdc is the drawing surface of that Graphics, so these calls are handed to
 * Win32Stub.Gdi in Win32Stub.Managed.dll, which draws through System.Drawing (brushes, pens, the
 * selected font, text colour and alignment, clip). Without the managed half they do nothing and
 * text measures 7 pixels a character and 15 a line.
 */

typedef struct { int32_t cx, cy; } SIZE;

#define MANAGED(ret, fallback, name, argc, decl, call) \
    ret name decl \
    { \
        static void *m; static int r; \
        if (!r) { m = resolve_managed("Gdi", #name, argc); r = 1; } \
        void *exception = 0; \
        if (!m) return (fallback); \
        ret result = call; \
        return exception ? (fallback) : result; \
    }

typedef HANDLE (*fn_h_i)(int32_t, void **);
typedef HANDLE (*fn_h_iii)(int32_t, int32_t, int32_t, void **);
typedef int32_t (*fn_i_h)(HANDLE, void **);
typedef HANDLE (*fn_h_hh)(HANDLE, HANDLE, void **);
typedef int32_t (*fn_i_hi)(HANDLE, int32_t, void **);
typedef int32_t (*fn_i_hh)(HANDLE, HANDLE, void **);
typedef int32_t (*fn_i_hiip)(HANDLE, int32_t, int32_t, void *, void **);
typedef int32_t (*fn_i_hii)(HANDLE, int32_t, int32_t, void **);
typedef int32_t (*fn_i_hiiii)(HANDLE, int32_t, int32_t, int32_t, int32_t, void **);
typedef int32_t (*fn_i_hph)(HANDLE, void *, HANDLE, void **);
typedef int32_t (*fn_i_hpi)(HANDLE, void *, int32_t, void **);
typedef int32_t (*fn_i_hpipii)(HANDLE, void *, int32_t, void *, int32_t, int32_t, void **);
typedef int32_t (*fn_i_hpip)(HANDLE, const void *, int32_t, void *, void **);
typedef int32_t (*fn_i_hpiippp)(HANDLE, const void *, int32_t, int32_t, void *, void *, void *, void **);
typedef int32_t (*fn_i_hiipi)(HANDLE, int32_t, int32_t, const void *, int32_t, void **);
typedef int32_t (*fn_i_hiiippip)(HANDLE, int32_t, int32_t, int32_t, void *, const void *, int32_t, void *, void **);

MANAGED(HANDLE, 0, CreateSolidBrush, 1, (int32_t color), ((fn_h_i)m)(color, &exception))
MANAGED(HANDLE, 0, CreatePen, 3, (int32_t style, int32_t width, int32_t color), ((fn_h_iii)m)(style, width, color, &exception))
MANAGED(int32_t, 1, DeleteObject, 1, (HANDLE object), ((fn_i_h)m)(object, &exception))
MANAGED(HANDLE, 0, SelectObject, 2, (HANDLE hdc, HANDLE object), ((fn_h_hh)m)(hdc, object, &exception))
MANAGED(int32_t, 0, SetTextColor, 2, (HANDLE hdc, int32_t color), ((fn_i_hi)m)(hdc, color, &exception))
MANAGED(int32_t, 0, SetBkMode, 2, (HANDLE hdc, int32_t mode), ((fn_i_hi)m)(hdc, mode, &exception))
MANAGED(int32_t, 0, SetTextAlign, 2, (HANDLE hdc, int32_t mode), ((fn_i_hi)m)(hdc, mode, &exception))
MANAGED(int32_t, 0, SelectClipRgn, 2, (HANDLE hdc, HANDLE rgn), ((fn_i_hh)m)(hdc, rgn, &exception))
MANAGED(int32_t, 0, FillRect, 3, (HANDLE hdc, RECT *rect, HANDLE brush), ((fn_i_hph)m)(hdc, rect, brush, &exception))
MANAGED(int32_t, 0, MoveToEx, 4, (HANDLE hdc, int32_t x, int32_t y, void *point), ((fn_i_hiip)m)(hdc, x, y, point, &exception))
MANAGED(int32_t, 0, LineTo, 3, (HANDLE hdc, int32_t x, int32_t y), ((fn_i_hii)m)(hdc, x, y, &exception))
MANAGED(int32_t, 0, Rectangle, 5, (HANDLE hdc, int32_t left, int32_t top, int32_t right, int32_t bottom), ((fn_i_hiiii)m)(hdc, left, top, right, bottom, &exception))
MANAGED(int32_t, 0, Polygon, 3, (HANDLE hdc, void *points, int32_t count), ((fn_i_hpi)m)(hdc, points, count, &exception))
MANAGED(int32_t, 0, TextOut, 5, (HANDLE hdc, int32_t x, int32_t y, const uint16_t *text, int32_t count), ((fn_i_hiipi)m)(hdc, x, y, text, count, &exception))
MANAGED(int32_t, 0, ExtTextOut, 8, (HANDLE hdc, int32_t x, int32_t y, uint32_t options, RECT *rect, const uint16_t *text, uint32_t count, int32_t *dx), ((fn_i_hiiippip)m)(hdc, x, y, (int32_t)options, rect, text, (int32_t)count, dx, &exception))

MANAGED(int32_t, 0, GradientFill, 6, (HANDLE hdc, void *vertex, uint32_t nvertex, void *mesh, uint32_t nmesh, uint32_t mode), ((fn_i_hpipii)m)(hdc, vertex, (int32_t)nvertex, mesh, (int32_t)nmesh, (int32_t)mode, &exception))
int32_t GdiGradientFill(HANDLE hdc, void *vertex, uint32_t nvertex, void *mesh, uint32_t nmesh, uint32_t mode) { return GradientFill(hdc, vertex, nvertex, mesh, nmesh, mode); }

int32_t GetTextExtentPoint32(HANDLE hdc, const uint16_t *text, int32_t count, SIZE *size)
{
    static void *m; static int r;
    if (!r) { m = resolve_managed("Gdi", "GetTextExtentPoint32", 4); r = 1; }
    void *exception = 0;
    if (m && ((fn_i_hpip)m)(hdc, text, count, size, &exception) && !exception)
        return 1;
    if (size) { size->cx = count > 0 ? count * 7 : 0; size->cy = 15; }
    return 1;
}

int32_t GetTextExtentExPoint(HANDLE hdc, const uint16_t *text, int32_t count, int32_t max_extent, int32_t *fit, int32_t *dx, SIZE *size)
{
    static void *m; static int r;
    if (!r) { m = resolve_managed("Gdi", "GetTextExtentExPoint", 7); r = 1; }
    void *exception = 0;
    if (m && ((fn_i_hpiippp)m)(hdc, text, count, max_extent, fit, dx, size, &exception) && !exception)
        return 1;
    int32_t i, n = 0;
    for (i = 0; i < count; i++)
    {
        if (dx) dx[i] = (i + 1) * 7;
        if ((i + 1) * 7 <= max_extent) n = i + 1;
    }
    if (fit) *fit = n;
    if (size) { size->cx = count > 0 ? count * 7 : 0; size->cy = 15; }
    return 1;
}

/* The spreadsheet's (031) other calls, which draw nothing here. */
int32_t SetBkColor(HANDLE hdc, int32_t color) { return 0; }
int32_t GdiAlphaBlend(HANDLE dst, int32_t x, int32_t y, int32_t w, int32_t h, HANDLE src, int32_t xs, int32_t ys, int32_t ws, int32_t hs, uint32_t blend) { return 1; }
int16_t GetKeyState(int32_t key) { return 0; }
int32_t GetGestureInfo(HANDLE info, void *gesture) { return 0; }
