using System;
using System.Windows.Forms;

namespace FolderDialog.dalmeTix
{
    /// <summary>
    /// Folder picker: starts at InitialDirectory, shows Title, and leaves the chosen folder in FileName.
    /// </summary>
    public class FolderSelectDialog
    {
        public string InitialDirectory { get; set; }
        public string Title { get; set; }
        public string FileName { get; set; }

        /// <summary>Shows the dialog modal to the window hWndOwner; true when a folder was chosen.</summary>
        public bool Show(IntPtr hWndOwner)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = Title ?? "";
                dlg.ShowNewFolderButton = true;
                if (!string.IsNullOrEmpty(InitialDirectory) && System.IO.Directory.Exists(InitialDirectory))
                    dlg.SelectedPath = InitialDirectory;
                Control owner = Control.FromHandle(hWndOwner);
                DialogResult result = owner != null ? dlg.ShowDialog(owner) : dlg.ShowDialog();
                if (result != DialogResult.OK || string.IsNullOrEmpty(dlg.SelectedPath))
                    return false;
                FileName = dlg.SelectedPath;
                return true;
            }
        }
    }
}
