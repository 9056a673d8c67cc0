/* Stand-in for the seven calls of Windows' gdi32 with which ZedGraph's ReversibleFrame draws the
 * rectangle that follows the mouse during a chart's drag-zoom. Mono maps gdi32.dll to libgdiplus,
 * which has none of them, so the drag threw; ZedGraph.dll.config points ZedGraph at this
 * libgdi32.so instead. No frame is drawn: the zoom itself is done by ZedGraph on release. */
#include <stdint.h>

typedef intptr_t HANDLE;

HANDLE CreatePen(int style, int width, int color) { return 1; }
int DeleteObject(HANDLE obj) { return 1; }
HANDLE GetStockObject(int index) { return 1; }
int Rectangle(HANDLE hdc, int left, int top, int right, int bottom) { return 1; }
HANDLE SelectObject(HANDLE hdc, HANDLE obj) { return 1; }
int SetBkColor(HANDLE hdc, int color) { return 0; }
int SetROP2(HANDLE hdc, int mode) { return mode; }
