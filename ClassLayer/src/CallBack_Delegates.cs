/*
 * Declares delegate signatures for Win32-style window enumeration and message callbacks.
 */
using System.Windows.Forms;

public delegate int CallBack_EnumWinProc(int hWnd, int lParam);

public delegate int CallBack_WinProc(int uMsg, int wParam, int lParam);
