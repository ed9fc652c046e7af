/*
 * Scans Windows Forms ListView items or Telerik RadGridView rows for a text, ignoring case under
 * the invariant culture. The duplicate checks compare a whole cell for equality. The direction
 * checks look for the text inside a target column and can show an error box naming the matching
 * row. Each method returns true at the first match, or false after every row is scanned.
 */
using System;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using clsCommon;
using clsLang;

namespace clsComTelerik
{
    public class clsComTelerik
    {
        public clsComTelerik()
        {
        }

        public bool IsDuplicateExist(
                            ListView lstControl,
                            int iSubItem,
                            string szText)
        {
            for (int iIndex = 0; iIndex < lstControl.Items.Count; iIndex++)
            {
                // szText must not be null, since Equals is called on it; a null subitem text just
                // compares unequal.
                if (szText.Equals(lstControl.Items[iIndex].SubItems[iSubItem].Text, System.StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }

            return false;
        }

        public bool IsDuplicateExist(
                            RadGridView gridControl,
                            int iSubItem,
                            string szText)
        {
            for (int iIndex = 0; iIndex < gridControl.Rows.Count; iIndex++)
            {
                // The cell value is cast to string, so a non-string value throws while a null
                // value simply compares unequal.
                if (szText.Equals((string)gridControl.Rows[iIndex].Cells[iSubItem].Value, System.StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }

            return false;
        }

        public bool IsIncludeTargetDirection(
                        Form parent,
                        RadGridView gridControl,
                        int iTargetItem,
                        int iNameItem,
                        bool bIsDisplayMessage,
                        string szText)
        {
            // The common helper is only needed to show the message box when a match is reported.
            clsCommon.main refCommon = new clsCommon.main();

            for (int iIndex = 0; iIndex < gridControl.Rows.Count; iIndex++)
            {
                // Every scanned target cell must hold a non-null string; with szText "temp", a
                // cell "C:\Temp\Data" matches at index 3.
                if (-1 != ((string)gridControl.Rows[iIndex].Cells[iTargetItem].Value).IndexOf(szText, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    if (bIsDisplayMessage)
                    {
                        string szDispVal = (string)gridControl.Rows[iIndex].Cells[iNameItem].Value;

                        // The localized text is followed by a blank line and the name column of
                        // the first matching row only.
                        string szMsg = clsLang.clsLang.msg_backup_need_not_include + "\n\n" + szDispVal;
                        refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    }

                    return true;
                }
            }

            return false;
        }

        public bool IsIncludeTargetDirectionWithApplyCheckBox(
                        Form parent,
                        RadGridView gridControl,
                        int iApply,
                        int iTargetItem,
                        int iNameItem,
                        bool bIsDisplayMessage,
                        string szText)
        {
            clsCommon.main refCommon = new clsCommon.main();

            for (int iIndex = 0; iIndex < gridControl.Rows.Count; iIndex++)
            {
                // The apply cell must hold a bool; because && short-circuits, unchecked rows never
                // have their target cell read.
                if ((bool)gridControl.Rows[iIndex].Cells[iApply].Value && -1 != ((string)gridControl.Rows[iIndex].Cells[iTargetItem].Value).IndexOf(szText, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    if (bIsDisplayMessage)
                    {
                        string szDispVal = (string)gridControl.Rows[iIndex].Cells[iNameItem].Value;

                        string szMsg = clsLang.clsLang.msg_backup_need_not_include + "\n\n" + szDispVal;
                        refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    }

                    return true;
                }
            }

            return false;
        }
    }
}
