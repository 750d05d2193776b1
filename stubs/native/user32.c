/* Stand-in for the Windows user32 MoveWindow that Print's BaseForm imports to place a template
   window: plain, it moves nothing (the form has already taken its size) and returns true.
   Built as libuser32.so beside each assembly that calls it. */
int MoveWindow(void *hWnd, int x, int y, int width, int height, int repaint)
{
    return 1;
}
