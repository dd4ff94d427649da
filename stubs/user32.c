/*
 * Stand-in for Windows' user32.dll under Mono, built as libuser32.dll.so beside RFLauncher.exe.
 * It defines only the two calls of frmMain's window drag. ReleaseCapture reports success and
 * SendMessage does nothing, so a press on the form leaves the program running but the window
 * does not move. On Windows the real user32 is used and the window moves.
 */
int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    return 0;
}
