/* Stand-in for the Windows window manager (user32) and process calls (kernel32) that the program imports:
   there are no windows of other programs here, so nothing is found, messages are accepted, and the memory
   calls answer as for a process with nothing to read. Built as libuser32.so and libkernel32.so.
   While FIGDEF8_RUNNING is set, it stands for the windows of FigDef8, the part-definition program that oaForm
   drives: its frame, confirmation, open dialog and part dialog are found, each child asked for under them gets a
   handle of its own (each next sibling a new one), and text set in one of them is printed with its class. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

static const char *figdef8[] = { "新设计图 - FigDef8 Ver1", "KPDraw", "打开", "d2k_part_diag_Class" };
static struct { int parent, after, nth; char label[64]; } kids[256];
static int nkids;

/* The class (and title) of a FigDef8 window: tops are 1..4, children 0x1000 on. */
static const char *label(int h)
{
    return h >= 1 && h <= 4 ? figdef8[h - 1] : h >= 0x1000 && h < 0x1000 + nkids ? kids[h - 0x1000].label : NULL;
}

typedef struct { int left, top, right, bottom; } RECT;

/* user32 */
int FindWindowA(const char *lpClassName, const char *lpWindowName)
{
    for (int i = 0; i < 4 && getenv("FIGDEF8_RUNNING"); i++)
        if ((lpClassName && !strcmp(lpClassName, figdef8[i])) || (lpWindowName && !strcmp(lpWindowName, figdef8[i])))
            return i + 1;
    return 0;
}

int FindWindowExA(int hWnd1, int hWnd2, const char *lpsz1, const char *lpsz2)
{
    char l[64];
    snprintf(l, sizeof l, "%s%s%s", lpsz1 ? lpsz1 : "", lpsz2 ? " " : "", lpsz2 ? lpsz2 : "");
    if (!label(hWnd1) || (hWnd2 && !label(hWnd2)))
        return 0;
    for (int i = 0; i < nkids; i++)
        if (kids[i].parent == hWnd1 && kids[i].after == hWnd2 && !strcmp(kids[i].label, l))
            return 0x1000 + i;
    if (nkids == 256)
        return 0;
    kids[nkids].parent = hWnd1;
    kids[nkids].after = hWnd2;
    kids[nkids].nth = hWnd2 >= 0x1000 ? kids[hWnd2 - 0x1000].nth + 1 : 1;
    strcpy(kids[nkids].label, l);
    return 0x1000 + nkids++;
}

int SendMessageA(int hWnd, int wMsg, int wParam, void *lParam)
{
    if (wMsg == 0x0C && hWnd >= 0x1000 && label(hWnd)) /* WM_SETTEXT */
    {
        printf("FigDef8 %s > %s %d: %s\n", label(kids[hWnd - 0x1000].parent), label(hWnd), kids[hWnd - 0x1000].nth, (const char *)lParam);
        fflush(stdout);
    }
    return 0;
}
int PostMessageA(int hWnd, int wMsg, int wParam, void *lParam) { return hWnd != 0; }
int GetWindowThreadProcessId(int hWnd, int *lpdwProcessId) { if (lpdwProcessId) *lpdwProcessId = 0; return 0; }
int GetClientRect(int hWnd, RECT *rect) { if (rect) memset(rect, 0, sizeof(RECT)); return 0; }

/* kernel32 */
int OpenProcess(int dwDesiredAccess, int bInheritHandle, int dwProcessId) { return 0; }
int CloseHandle(int hObject) { return hObject != 0; }
int VirtualAllocEx(int hProcess, int lpAddress, int *dwSize, int flAllocationType, int flProtect) { return 0; }
void *VirtualAllocExPtr(int hProcess, int lpAddress, int *dwSize, int flAllocationType, int flProtect) { return 0; }
int VirtualFreeEx(int hProcess, int lpAddress, int *dwSize, int dwFreeType) { return 0; }
int ReadProcessMemory(int hProcess, int lpBaseAddress, void *lpBuffer, int nSize, int lpNumberOfBytesWritten) { return 0; }
int WriteProcessMemory(int hProcess, int lpBaseAddress, void *lpBuffer, int nSize, int lpNumberOfBytesWritten) { return 0; }
int GetCurrentProcessId(void) { return (int)getpid(); }
