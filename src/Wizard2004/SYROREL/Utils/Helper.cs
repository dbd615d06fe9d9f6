/*
 * Static utilities for the application. They cover showing a dialog with retries, integer digit
 * counting and rounding, logging process memory, stripping text to ASCII, reading Windows and .NET
 * versions from the environment and registry, and getting or setting properties by name through
 * reflection. Failures in the memory, registry and reflection helpers are logged or swallowed
 * rather than thrown.
 */
using System;
using System.Data;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using SYROREL.Utils.Debugging;
using Microsoft.Win32;

namespace SYROREL.Utils
{
    public static class Helper
    {
     /// <summary>
     /// Extension method that shows the form modally. While it closes with Retry, the form is shown
     /// again up to five more times, logging each retry. The last result is returned, which can
     /// still be Retry after six showings.
     /// </summary>
     public static DialogResult SecurityShowForm(this Form f)
     {
      DialogResult retval = f.ShowDialog();
      for (int i = 0; retval == DialogResult.Retry && i < 5; ++i, retval = f.ShowDialog())
          Logger.LogInfo("Security check", "Unexpected closing dialog " + f.Name);

      return retval;
     }
     public static int CountNumberOfDigits(int number)
     {
         int count = 0;
         // The do-while runs at least once, so 0 counts as one digit; for 12345, five divisions
         // reach 0 and the result is 5.
         do
         {
             number /= 10;
             ++count;
         } while (number > 0);
         return count;
     }

     public static int RoundToNearestMultiple(int num, int multiple, bool roundUp = true)
     {
         // A zero multiple returns num unchanged, which avoids dividing by zero.
         if (multiple == 0)
             return num;
         if (roundUp)
         {
             // Integer division truncates toward zero, so for a negative num plain truncation
             // already rounds up: -17 with multiple 5 gives -3*5 = -15.
             if (multiple < 0 || num < 0)
                 return (num / multiple) * multiple;
             // Adding multiple-1 before dividing makes any remainder push to the next multiple: 17
             // with 5 gives 21/5 = 4, then 20; an exact 20 gives 24/5 = 4, then 20.
             return ((num + multiple - 1) / multiple) * multiple;
         }
         else
         {
             if (num < 0)
                 return ((num - multiple + 1) / multiple) * multiple;
             return (num / multiple) * multiple;
         }
     }
     public static void LogMemoryUsage()
        {
            System.Diagnostics.Process p = null;
            try
            {
                p = System.Diagnostics.Process.GetCurrentProcess();
                if (p.HasExited == false)
                {
                    // Refresh discards the process values cached by GetCurrentProcess so the
                    // working set is current; integer division by 1048576 reports whole megabytes.
                    p.Refresh();
                    Logger.LogInfo("Memory Usage", string.Format("Physical memory usage: {0} MB", p.WorkingSet64 / 1048576));
                    if (p.Responding)
                        Logger.LogInfo("Memory Usage", "Status = Running");
                    else
                        Logger.LogInfo("Memory Usage", "Status = Not Responding");
                }
            }
            catch (System.Exception ex)
            {
             Logger.LogError("Memory Usage Error", ex);
            }
        }

     public static string StrToASCII(string value)
     {
       if (string.IsNullOrEmpty(value))
         return string.Empty;

       // FormD splits accented letters into a base letter plus combining marks. Dropping every
       // char above 127 then keeps the base letter, so "é" becomes "e". Characters with no ASCII
       // base are removed entirely.
       var normalized = value.Normalize(NormalizationForm.FormD);
       var filtered = normalized.ToCharArray().Where(c => c <= 127).ToArray();

       return new string(filtered);
     }

        public static string GetWindowsVersion()
        {
            System.OperatingSystem osinfo = System.Environment.OSVersion;

            Version v = osinfo.Version;
            bool modern = false;
            string retval = string.Empty;

            // Win9x-family systems are told apart by minor version and NT-family systems by major
            // version. An unmatched platform or minor value leaves retval empty, and the empty
            // string is returned.
            switch (osinfo.Platform)
            {
                case PlatformID.Win32Windows:
                    switch (v.Minor)
                    {
                        case 0:
                            retval = "95";
                            break;
                        case 10:
                            if (v.Revision.ToString() == "2222A")
                            {
                                retval = "98SE";
                                break;
                            }
                            retval = "98";
                            break;
                        case 90:
                            retval = "Me";
                            break;
                    }
                    break;
                case PlatformID.Win32NT:
                    switch (v.Major)
                    {
                        case 3:
                            retval = "NT 3.51";
                            break;
                        case 4:
                            retval = "NT 4.0";
                            break;
                        case 5:
                            if (v.Minor == 0)
                                retval = "2000";
                            else
                                retval = "XP";
                            break;
                        case 6:
                            switch (v.Minor)
                            {
                                case 0:
                                    retval = "Vista";
                                    break;
                                case 1:
                                    retval = "7";
                                    break;
                                default:
                                    // For 6.2 and above, and for unknown majors, the name comes
                                    // from the registry ProductName or its default text. The
                                    // modern flag keeps "Windows " from being prefixed to it.
                                    modern = true;
                                    retval = GetRegistryKeyValue(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "Windows 8/8.1/10");
                                    break;
                            }
                            break;
                        case 10:
                            retval = "10";
                            break;
                        default:
                            modern = true;
                            retval = GetRegistryKeyValue(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "Windows 8/8.1/10");
                            break;
                    }
                    break;
            }

            if (retval != "")
            {
                if (modern == false)
                    retval = "Windows " + retval;
                // Appends major.minor.build, then the service pack string when it is not empty.
                retval = retval + "  (" + v.ToString(3) + ") ";
                if (osinfo.ServicePack != "")
                {
                    // append the service pack
                    retval = retval + " " + osinfo.ServicePack;
                }
               
            }
            return retval;
        }
        public static string GetDotNetVersion()
        {
            // Reads the 32-bit registry view. When the Release value exists, it is cast to int and
            // mapped to a version name; otherwise the running CLR version from Environment.Version
            // is returned.
            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).
                OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                if (ndpKey != null && ndpKey.GetValue("Release") != null)
                    return CheckFor45PlusVersion((int)ndpKey.GetValue("Release"));
            }
            return Environment.Version.ToString();
        }

        private static string CheckFor45PlusVersion(int releaseKey)
        {
            // Thresholds are tested from highest to lowest, so the first match is the newest
            // version the key reaches. For example, 394300 skips the 4.6.2 threshold and returns
            // "4.6.1".
            if (releaseKey >= 460798)
                return "4.7 or later";
            if (releaseKey >= 394802)
                return "4.6.2";
            if (releaseKey >= 394254)
                return "4.6.1";
            if (releaseKey >= 393295)
                return "4.6";
            if (releaseKey >= 379893)
                return "4.5.2";
            if (releaseKey >= 378675)
                return "4.5.1";
            if (releaseKey >= 378389)
                return "4.5";
            // This code should never execute. A non-null release key should mean
            // that 4.5 or later is installed.
            return "4.0";
        }

        // to retrieve reg info
        public static string GetRegistryKeyValue(string regPath, string regField, string defaultValue)
        {
            string info = defaultValue;
            try
            {
                // A missing subkey makes OpenSubKey return null, and the exception from using it
                // is caught below, giving defaultValue. A missing field falls back to info through
                // GetValue. A non-string value becomes null through the as cast.
                using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(regPath))
                {
                    info = ndpKey.GetValue(regField, info) as string;
                }
            }
            catch
            {
                info = defaultValue;
            }
            return info;
        }

        public static object GetProperty(object obj, string property)
        {
            // Any failure, including a null obj or a missing property, is logged and returns null,
            // so a null result can mean either a real null value or a failure.
            try
            {
                return obj.GetType().InvokeMember(property, BindingFlags.GetProperty, null, obj, null);
            }
            catch (Exception ex)
            {
                Logger.LogError("InvokeMember: GetProperty", ex);
                return null;
            }
        }

        /// <summary>
        /// Wraps value in the single-element argument array that InvokeMember passes to the
        /// property setter; failures are logged and swallowed, so the caller gets no signal.
        /// </summary>
        public static void SetProperty(object obj, string property, object value)
        {
            object[] param = new object[] { value };
            try
            {
                obj.GetType().InvokeMember(property, BindingFlags.SetProperty, null, obj, param);
            }
            catch (Exception ex)
            {
                Logger.LogError("InvokeMember: SetProperty", ex);
            }
        }

    }
}
