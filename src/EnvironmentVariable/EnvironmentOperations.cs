/*
 * Writes and deletes environment variables directly in the registry: SystemWide entries go in the
 * machine-wide Session Manager key, and the rest go in the current user's Environment key. A
 * broadcast message then lets running programs know about the change. Callers make all their
 * writes first and call broadcastmessage once afterwards.
 */
using Microsoft.Win32;
using System;

namespace EnvironmentVariable
{
    public class EnvironmentOperations
    {
        const int HWND_BROADCAST = 0xffff;
        const uint WM_SETTINGCHANGE = 0x001A;
        const uint BROADCAST_TIMEOUT = 0xffff;

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SendMessageTimeout(IntPtr hWnd, uint Msg, UIntPtr wParam, String lParam, uint fuFlags, uint uTimeout, out UIntPtr lpdwResult);

        public static void AddEnvironmentVariable(myEnvironmentVariable env)
        {
            RegistryKey root;
            if (env.VariableType == myEnvironmentVariable._VariableType.SystemWide) {                
                // CreateSubKey opens the key for writing and creates it if it is absent.
                root = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment");
            } else {
                root = Registry.CurrentUser.CreateSubKey("Environment");
            }
            // SetValue with a string stores a plain string value and replaces any existing value
            // of that name.
            root.SetValue(env.VariableName, env.VariableValue);
            root.Close();
        }

        public static void RemoveEnvironmentVariable(myEnvironmentVariable env)
        {
            RegistryKey root;
            if (env.VariableType == myEnvironmentVariable._VariableType.SystemWide)
            {
                root = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment");
            }
            else
            {
                root = Registry.CurrentUser.CreateSubKey("Environment");
            }
            // A variable that is already gone, such as a second entry of the same name, is skipped.
            root.DeleteValue(env.VariableName, false);
            root.Close();
        }

        public static void broadcastmessage()
        {
            UIntPtr result = UIntPtr.Zero;
            // WM_SETTINGCHANGE with the text "Environment" is sent to all top-level windows; the
            // call waits at most BROADCAST_TIMEOUT, 65535 ms.
            SendMessageTimeout((IntPtr)HWND_BROADCAST, WM_SETTINGCHANGE, UIntPtr.Zero, "Environment", 2, BROADCAST_TIMEOUT, out result);
        }

    }
}
