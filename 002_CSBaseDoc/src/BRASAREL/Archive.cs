using System;
using System.IO;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;

namespace BRASAREL
{
    /// <summary>
    /// Files of the programs: plain XML objects, keyed object files (the XML inside a zip that
    /// needs the key to open), and password zips of folders.
    /// </summary>
    public static class Archive
    {
        const string ObjEntry = "obj.xml";

        /// <summary>
        /// The key of the programs' own keyed files and archives.
        /// </summary>
        public static string GetMap()
        {
            return "DRANEBEX.MAP";
        }

        /// <summary>
        /// Cuts or pads the key to the given length.
        /// </summary>
        public static void InitString(ref string s, int len)
        {
            s = (s ?? "").PadRight(len, '0').Substring(0, len);
        }

        public static object Load_XMLObj(string path, Type t)
        {
            using (FileStream fs = File.OpenRead(path))
            {
                return new XmlSerializer(t).Deserialize(fs);
            }
        }

        public static bool Save_XMLObj(object obj, Type t, string path)
        {
            try
            {
                using (FileStream fs = File.Create(path))
                {
                    new XmlSerializer(t).Serialize(fs, obj);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log(ex.Message);
                return false;
            }
        }

        public static object LoadObj(string path, Type t, string key)
        {
            using (ZipFile zf = new ZipFile(path))
            {
                zf.Password = key;
                ZipEntry e = zf.GetEntry(ObjEntry);
                using (Stream s = zf.GetInputStream(e))
                {
                    return new XmlSerializer(t).Deserialize(s);
                }
            }
        }

        public static bool SaveObj(object obj, Type t, string path, string key)
        {
            try
            {
                using (ZipOutputStream zs = new ZipOutputStream(File.Create(path)))
                {
                    zs.Password = key;
                    zs.PutNextEntry(new ZipEntry(ObjEntry));
                    new XmlSerializer(t).Serialize(zs, obj);
                    zs.CloseEntry();
                }
                return true;
            }
            catch (Exception ex)
            {
                Log(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Zips a folder and everything below it into one password zip.
        /// </summary>
        public static void ZipFolder(string zip, string folder, string key)
        {
            FastZip fz = new FastZip();
            fz.Password = key;
            fz.CreateZip(zip, folder, true, null);
        }

        public static void UnZipFolder(string zip, string destDir, string key)
        {
            FastZip fz = new FastZip();
            fz.Password = key;
            fz.ExtractZip(zip, destDir, null);
        }

        /// <summary>
        /// Unzips into the zip's own folder; false when it cannot.
        /// </summary>
        public static bool UnZipFile(string zip, string key)
        {
            try
            {
                UnZipFolder(zip, Path.GetDirectoryName(Path.GetFullPath(zip)), key);
                return true;
            }
            catch (Exception ex)
            {
                Log(ex.Message);
                return false;
            }
        }

        public static void Log(string text)
        {
            try
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "Archive.log"), DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
