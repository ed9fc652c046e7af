namespace FolderProtect
{
    /// <summary>
    /// What the main window offers the pipe server: closing itself when the uninstaller asks.
    /// </summary>
    public interface IMyWebCamCloseInterface
    {
        void CloseByUninstall();
    }
}
