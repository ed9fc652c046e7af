using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElevatedDrop
{
    /// <summary>
    /// Files dropped on a control enabled by ElevatedDragDropManager.EnableDragDrop; HWnd is that control's handle.
    /// </summary>
    public class ElevatedDragDropArgs : EventArgs
    {
        public IntPtr HWnd { get; private set; }
        public IEnumerable<string> Files { get; private set; }

        public ElevatedDragDropArgs(IntPtr hWnd, string[] files)
        {
            HWnd = hWnd;
            Files = files;
        }
    }

    /// <summary>
    /// Takes file drops on the enabled controls and raises ElevatedDragDrop with the control's handle.
    /// </summary>
    public class ElevatedDragDropManager
    {
        public static readonly ElevatedDragDropManager Instance = new ElevatedDragDropManager();

        public event EventHandler<ElevatedDragDropArgs> ElevatedDragDrop;

        private readonly HashSet<Control> enabled = new HashSet<Control>();

        private ElevatedDragDropManager() { }

        public void EnableDragDrop(IntPtr hWnd)
        {
            Control target = Control.FromHandle(hWnd);
            if (target != null)
                Enable(target, target);
        }

        // The control and the children that cover it take the drop; each reports the enabled control.
        private void Enable(Control control, Control target)
        {
            if (!enabled.Add(control))
                return;
            control.AllowDrop = true;
            control.DragEnter += OnDragEnter;
            control.DragOver += OnDragEnter;
            control.DragDrop += (s, e) => OnDragDrop(target, e);
            foreach (Control child in control.Controls)
                Enable(child, target);
        }

        private static void OnDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void OnDragDrop(Control target, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null && files.Length > 0 && ElevatedDragDrop != null)
                ElevatedDragDrop(target, new ElevatedDragDropArgs(target.Handle, files));
        }
    }
}
