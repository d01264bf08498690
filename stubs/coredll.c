/* Stand-in for coredll.dll, the phone's system library. grafika.SetThemeStyle sends list-view
   style messages through its SendMessage; there is no such window system here, so the message
   changes nothing and 0 is returned. The build compiles this file into libcoredll.so. */
int SendMessage(void *hWnd, unsigned int Msg, int wParam, int lParam)
{
    return 0;
}
