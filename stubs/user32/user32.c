/* Stand-in for Windows' user32.dll under Mono: only the two calls that SkinEx's FrmMessageBox
   declares. On X11, Mono's WinForms raises and activates a shown form by itself, so these only
   remember the window last brought to the front and report it. Built by SkinEx.csproj into
   libuser32.so, which Mono loads for [DllImport("user32.dll")]. */
static void *foreground;

int SetForegroundWindow(void *hwnd)
{
    foreground = hwnd;
    return hwnd != 0;
}

void *GetForegroundWindow(void)
{
    return foreground;
}
