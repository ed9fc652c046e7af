namespace FolderProtect
{
    /// <summary>
    /// Window messages of user32 that the main form handles.
    /// </summary>
    public static class User32_N
    {
        // A process hands data (COPYDATASTRUCT in lParam) to this window.
        public const int WM_COPYDATA = 0x004A;
    }
}
