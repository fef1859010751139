/* Stand-in for the Windows window manager (user32) and process calls (kernel32) that the program imports:
   there are no windows of other programs here, so nothing is found, messages are accepted, and the memory
   calls answer as for a process with nothing to read. Built as libuser32.so and libkernel32.so. */
#include <string.h>
#include <unistd.h>

typedef struct { int left, top, right, bottom; } RECT;

/* user32 */
int FindWindowA(const char *lpClassName, const char *lpWindowName) { return 0; }
int FindWindowExA(int hWnd1, int hWnd2, const char *lpsz1, const char *lpsz2) { return 0; }
int SendMessageA(int hWnd, int wMsg, int wParam, void *lParam) { return 0; }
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
