using System;
using Microsoft.Win32;

namespace CS.Base.Doc
{
    /// <summary>
    /// Whether a program is registered for a file extension (HKEY_CLASSES_ROOT\&lt;ext&gt;). Under
    /// Mono the registry is Mono's file-backed one.
    /// </summary>
    public static class FileAssociation
    {
        public static bool IsAssociated(string ext)
        {
            try
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(ext, false))
                {
                    return key != null;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
