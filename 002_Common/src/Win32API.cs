/// <summary>
/// Win32 APIの定数
/// </summary>
public static class Win32API
{
    /// <summary>貼り付け</summary>
    public const int WM_PASTE = 0x0302;
}
