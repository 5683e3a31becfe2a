/* Stand-in for Windows' user32.dll under Mono (built as libuser32.so beside PWSet.exe).
   Holds only HideCaret, which textBoxMsg_MouseDown calls; there is no Windows caret here,
   so it has nothing to hide and reports success. */
int HideCaret(void *hWnd)
{
    return 1;
}
