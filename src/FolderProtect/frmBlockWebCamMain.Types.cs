/*
 * Declares the helper types used by frmBlockWebCamMain and its item lists. Three enums name index
 * positions that count up from zero. A sequential-layout struct mirrors the Win32 LASTINPUTINFO
 * record. A plain struct groups the main option flags, the idle-time value and the hotkey
 * settings. Two item classes compare equal by Name alone.
 */
using Telerik.WinControls.UI;
using System;
using System.Windows.Forms;

namespace FolderProtect {
    public partial class frmBlockWebCamMain : RadForm, IMyWebCamCloseInterface {
        /// <summary>
        /// Values follow declaration order, so SeqNo is 0 and Language is 6; inserting a member
        /// shifts every later index.
        /// </summary>
        private enum PreDefined_Idx {
            SeqNo = 0,
            Apply,
            TypeCode,
            TypeName,
            Name,
            Description,
            Language
        }

        private enum UserDefined_Idx {
            TypeCode = 0,
            TypeName,
            Name,
            TargetName
        }

        private enum ViewLog_Idx {
            RowID = 0,
            TypeCode,
            TypeName,
            Date,
            ProcessName,
            ProcessPath
        }

        /// <summary>
        /// Sequential layout keeps cbSize before dwTime as two 32-bit fields, the Win32
        /// LASTINPUTINFO shape, whose cbSize must hold the struct size of 8 bytes before use.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct LASTINPUTINFO {
            public uint cbSize;
            public uint dwTime;
        }

        private struct MainOptionType {
            public bool bBlockWebCam;
            public bool bBlockMicrophone;

            public bool bDisplayPopup;
            public bool bDenyPopup;

            public bool bKillProcess;

            public bool bAutoRun;

            public bool bUsingIdleTime;
            public int iIdleTime;

            public bool bHotKey;
            public bool bHotKey_Ctrl;
            public bool bHotKey_Alt;
            public bool bHotKey_Shift;
            public int HotKey_Index;
        }
    }

    public class PreDefinedType : IEquatable<PreDefinedType> {
        public string TypeCode { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Only Name is compared, with an ordinal, case-sensitive string match, so items that
        /// differ only in TypeCode or Description count as equal; a null Name on this instance
        /// throws.
        /// </summary>
        public bool Equals(PreDefinedType other) {
            if (other == null) {
                return false;
            }
            return (this.Name.Equals(other.Name));
        }
    }

    public class UserDefinedType : IEquatable<UserDefinedType> {
        public string TypeCode { get; set; }
        public string Name { get; set; }
        public string TargetName { get; set; }
        /// <summary>
        /// As with PreDefinedType, TargetName and TypeCode are ignored and only Name decides
        /// equality.
        /// </summary>
        public bool Equals(UserDefinedType other) {
            if (other == null) {
                return false;
            }
            return (this.Name.Equals(other.Name));
        }
    }
}
