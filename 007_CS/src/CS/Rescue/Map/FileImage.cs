/*
 * Pairs a picture file name with a Bitmap loaded from that file, and finds an already loaded
 * bitmap in a list by its name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CS.Rescue.Map
{
    public class FileImage
    {
        public string FileName;
        public Bitmap bmp;
        public FileImage(string PicName)
        {
            // The file is opened through its full path, resolved against the current directory,
            // but the name is stored as given, so GetBitmap must be passed that same string.
            Bitmap b = new Bitmap(System.IO.Path.GetFullPath(PicName));
            FileName = PicName;
            bmp = b;
        }

        public static Bitmap GetBitmap(List<FileImage> fileIms, string IFile)
        {
            if (fileIms == null)
            {
                return null;
            }

            foreach (FileImage f in fileIms)
            {
                // The string comparison is ordinal and case-sensitive, and the first match wins; a
                // null list or an unmatched name gives null.
                if (f.FileName.Equals(IFile))
                {
                    return f.bmp;
                }
            }

            return null;
        }
    }
}
