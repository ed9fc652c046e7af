/*
 * Reports who the process runs as: whether its Windows token is in the built-in Administrators
 * role, and whether the operating system and the process are 64-bit.
 */
using System;
using System.Security.Principal;

namespace CSUACSelfElevation
{
    /// <summary>
    /// Who the program runs as: administrator group, elevation and bitness.
    /// </summary>
    public class Main
    {
        public bool IsUserInAdminGroup()
        {
            return IsRunAsAdmin();
        }

        public bool IsRunAsAdmin()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            // IsInRole tests the token the process actually runs with, so a non-elevated UAC
            // session gets false here.
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        public bool Is64BitOperatingSystem()
        {
            return Environment.Is64BitOperatingSystem;
        }

        public bool Is64BitApplication()
        {
            return Environment.Is64BitProcess;
        }
    }
}
