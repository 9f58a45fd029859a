// The host's side of the User32 stand-in (stubs/User32): it opens the one game window and reads it back.
using System;
using System.Runtime.InteropServices;

public static class Window
{
    // What the scripts look for: Title.cs, blshoot_enemy.cs and bullet_lz_B1.cs find the window by this title.
    public const string title = "Random-chan's bullet hell dojo";
    const int WS_CAPTION = 0x00C00000;
    const int WS_OVERLAPPEDWINDOW = 0x00CF0000;

    [StructLayout(LayoutKind.Sequential)]
    struct RECT
    {
        public int left, top, right, bottom;
    }

    [DllImport("User32.dll")]
    static extern IntPtr open_window(string title, int style, int x, int y, int width, int height);

    [DllImport("User32.dll")]
    static extern IntPtr FindWindow(string className, string windowName);

    [DllImport("User32.dll")]
    static extern int GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("User32.dll")]
    static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

    public static void open(int x, int y)
    {
        open_window(title, WS_OVERLAPPEDWINDOW, x, y, 1280, 960);
    }

    public static (int x, int y) position()
    {
        GetWindowRect(FindWindow(null, title), out RECT rect);
        return (rect.left, rect.top);
    }

    public static bool borderless() => (GetWindowLong(FindWindow(null, title), -16) & WS_CAPTION) == 0;
}
