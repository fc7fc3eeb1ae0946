/*
 * Stand-in for Grid.dll, the native Win32 grid control that Frm_Grid (LED/FormGrid.cs)
 * hosts, and for the user32 calls Frm_Grid and GdiStruct drive it with (SetParent, SetFocus,
 * SendMessage). Built into libGrid.so beside LED.exe when not on Windows; App.config maps
 * Grid.dll and user32 to it.
 *
 * It has no window and draws no text: it keeps the grid's size, cell width and height, rows and
 * columns, merged ranges, line width and colours from the calls and messages Frm_Grid sends.
 * With no window there is no selection: the whole grid stands for it (merge, split), rows and
 * columns are added and taken at the end. Save writes the state to the bin path (text) and a
 * 24-bit BMP of the grid's lines, columns times cell width by rows times cell height, to the
 * bmp path; LoadFile reads the state back. Other messages answer 0.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define WM_COPYDATA 0x4A
#define WM_USER 0x400
#define MAX_MERGES 256

typedef struct { intptr_t dwData; int cbData; void *lpData; } COPYDATASTRUCT;
/* Frm_Grid.FontParam */
typedef struct { int mask; void *name; int size, bold, italic, underline, alignH, alignV, cellColor, gridLineColor; } FontParam;
typedef struct { int col, row, spanX, spanY; } Range;

static char binPath[4096], bmpPath[4096];
static int width, height;                                /* the control's window size (SetSize) */
static int cols, rows, cellWidth, cellHeight, lineWidth;
static int lineColor, cellColor;                         /* 0xRRGGBB, as Color.ToArgb gives them */
static Range merges[MAX_MERGES];
static int mergeCount;

/* The UTF-16 path from .NET in UTF-8, backslashes made slashes */
static void SetPath(char *dst, const uint16_t *src)
{
    char *end = dst + 4096 - 5;
    for (; *src && dst < end; src++) {
        uint32_t c = *src;
        if (c >= 0xD800 && c < 0xDC00 && src[1] >= 0xDC00 && src[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++src - 0xDC00);
        if (c == '\\') c = '/';
        if (c < 0x80) *dst++ = c;
        else if (c < 0x800) { *dst++ = 0xC0 | c >> 6; *dst++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *dst++ = 0xE0 | c >> 12; *dst++ = 0x80 | (c >> 6 & 0x3F); *dst++ = 0x80 | (c & 0x3F); }
        else { *dst++ = 0xF0 | c >> 18; *dst++ = 0x80 | (c >> 12 & 0x3F); *dst++ = 0x80 | (c >> 6 & 0x3F); *dst++ = 0x80 | (c & 0x3F); }
    }
    *dst = 0;
}

/* Ranges cut to the grid; those left outside it dropped */
static void ClipMerges(void)
{
    int n = 0;
    for (int i = 0; i < mergeCount; i++) {
        Range m = merges[i];
        if (m.col >= cols || m.row >= rows) continue;
        if (m.col + m.spanX > cols) m.spanX = cols - m.col;
        if (m.row + m.spanY > rows) m.spanY = rows - m.row;
        merges[n++] = m;
    }
    mergeCount = n;
}

/* Whether one merged range holds both cells */
static int Merged(int c0, int r0, int c1, int r1)
{
    for (int i = 0; i < mergeCount; i++)
        if (c0 >= merges[i].col && c1 < merges[i].col + merges[i].spanX && r0 >= merges[i].row && r1 < merges[i].row + merges[i].spanY)
            return 1;
    return 0;
}

/* A new grid: 3 by 3 cells of 50 pixels, lines 1 pixel wide, red as Frm_Grid's colour boxes start */
void *NewCtrl(void)
{
    cols = rows = 3;
    cellWidth = cellHeight = 50;
    lineWidth = 1;
    lineColor = cellColor = 0xFF0000;
    mergeCount = 0;
    return (void *)1;
}
void SetBinPath(const uint16_t *path) { SetPath(binPath, path); }
void SetBmpPath(const uint16_t *path) { SetPath(bmpPath, path); }
void SetSize(int w, int h) { width = w; height = h; }
void SetCellWidth(int w) { cellWidth = w > 0 ? w : 1; }
void SetCellHeight(int h) { cellHeight = h > 0 ? h : 1; }

/* A range made one cell; the ranges it overlaps are split, and the grid grows to hold it */
void MergeCells(int col, int row, int spanX, int spanY)
{
    int n = 0;
    for (int i = 0; i < mergeCount; i++) {
        Range m = merges[i];
        if (m.col >= col + spanX || col >= m.col + m.spanX || m.row >= row + spanY || row >= m.row + m.spanY)
            merges[n++] = m;
    }
    mergeCount = n;
    if (col + spanX > cols) cols = col + spanX;
    if (row + spanY > rows) rows = row + spanY;
    if ((spanX > 1 || spanY > 1) && mergeCount < MAX_MERGES)
        merges[mergeCount++] = (Range){ col, row, spanX, spanY };
}

void Save(void)
{
    FILE *f = fopen(binPath, "w");
    if (f) {
        fprintf(f, "%d %d %d %d %d %d %d\n", cols, rows, cellWidth, cellHeight, lineWidth, lineColor, cellColor);
        for (int i = 0; i < mergeCount; i++)
            fprintf(f, "%d %d %d %d\n", merges[i].col, merges[i].row, merges[i].spanX, merges[i].spanY);
        fclose(f);
    }

    /* Lines of lineWidth at each cell's left and top and at the grid's right and bottom, none inside a merged range */
    int w = cols * cellWidth, h = rows * cellHeight, stride = (w * 3 + 3) & ~3;
    unsigned char *pixels = calloc((size_t)stride * h, 1);
    for (int py = 0; py < h; py++)
        for (int px = 0; px < w; px++) {
            int c = px / cellWidth, r = py / cellHeight;
            if (px >= w - lineWidth || py >= h - lineWidth
                || (px % cellWidth < lineWidth && (c == 0 || !Merged(c - 1, r, c, r)))
                || (py % cellHeight < lineWidth && (r == 0 || !Merged(c, r - 1, c, r)))) {
                unsigned char *p = pixels + (size_t)(h - 1 - py) * stride + px * 3;
                p[0] = lineColor; p[1] = lineColor >> 8; p[2] = lineColor >> 16;
            }
        }
    f = fopen(bmpPath, "wb");
    if (f) {
        uint32_t size = 54 + stride * h;
        unsigned char head[54] = { 'B', 'M' };
        uint32_t fields[] = { size, 0, 54, 40, w, h };
        memcpy(head + 2, fields, sizeof fields);
        head[26] = 1;  /* planes */
        head[28] = 24; /* bits per pixel */
        fwrite(head, 1, 54, f);
        fwrite(pixels, 1, (size_t)stride * h, f);
        fclose(f);
    }
    free(pixels);
}

void LoadFile(void)
{
    FILE *f = fopen(binPath, "r");
    if (!f) return;
    if (fscanf(f, "%d %d %d %d %d %d %d", &cols, &rows, &cellWidth, &cellHeight, &lineWidth, &lineColor, &cellColor) == 7) {
        Range m;
        for (mergeCount = 0; mergeCount < MAX_MERGES && fscanf(f, "%d %d %d %d", &m.col, &m.row, &m.spanX, &m.spanY) == 4; )
            merges[mergeCount++] = m;
    }
    fclose(f);
}

/* user32 */
void *SetParent(void *child, void *parent) { return 0; }
void *SetFocus(void *wnd) { return 0; }

intptr_t SendMessage(void *wnd, int msg, int wParam, intptr_t lParam)
{
    switch (msg) {
    case WM_USER + 2: MergeCells(0, 0, cols, rows); break;          /* Msg_MergeCells */
    case WM_USER + 3: mergeCount = 0; break;                        /* Msg_SplitCells */
    case WM_USER + 4: rows++; break;                                /* Msg_AddRow */
    case WM_USER + 5: if (rows > 1) rows--; ClipMerges(); break;    /* Msg_DelRow */
    case WM_USER + 6: cols++; break;                                /* Msg_AddColumn */
    case WM_USER + 7: if (cols > 1) cols--; ClipMerges(); break;    /* Msg_DelColumn */
    case WM_USER + 8: lineWidth = wParam; break;                    /* Msg_LineWidth: 1, 2, 3 */
    case WM_USER + 9: lineColor = wParam & 0xFFFFFF; break;         /* Msg_LineColor */
    case WM_USER + 10: SetCellWidth(wParam); break;                 /* Msg_CellWidth */
    case WM_USER + 11: SetCellHeight(wParam); break;                /* Msg_CellHeight */
    case WM_COPYDATA: {                                             /* Frm_Grid.CellFontChange */
        FontParam *p = ((COPYDATASTRUCT *)lParam)->lpData;
        if (p->mask == 6) cellColor = p->cellColor & 0xFFFFFF;
        if (p->mask == 7) lineColor = p->gridLineColor & 0xFFFFFF;
        break;
    }
    }
    return 0;
}
