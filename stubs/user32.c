/* Stand-in for the two user32.dll calls of LibControls.CControlsStyle that CSetWindow makes to
 * let the user drag the borderless dialog. Mono's Windows Forms has no user32; LibControls.dll.config
 * maps "user32.dll" to this library. Window moves are the window manager's work here, so both
 * calls do nothing and report success. */
int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hwnd, int msg, int wParam, int lParam)
{
    return 1;
}
