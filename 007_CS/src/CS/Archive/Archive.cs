using System.IO;

namespace CS.Archive
{
    /// <summary>
    /// The field archive of the designer: the design folder (Field.FD, FieldA\, FieldB\, Entity\)
    /// packed with the map key, Field.FD at the archive's root, as the Rescue program unpacks a map
    /// into its Field_Design folder and the object library imports one. Only the designer has it:
    /// a CS.Archive namespace seen by other CS.* code would hide their BRASAREL.Archive.
    /// </summary>
    public static class Archive
    {
        /// <summary>
        /// Packs folder\Design\ into archiveFile.
        /// </summary>
        public static void SaveFolder(string folder, string archiveFile)
        {
            global::BRASAREL.Archive.ZipFolder(archiveFile, Path.Combine(folder, "Design"), global::BRASAREL.Archive.GetMap());
        }

        /// <summary>
        /// Replaces folder\Design\ with the contents of archiveFile.
        /// </summary>
        public static void LoadFolder(string folder, string archiveFile)
        {
            string design = Path.Combine(folder, "Design");
            if (Directory.Exists(design))
            {
                Directory.Delete(design, true);
            }
            global::BRASAREL.Archive.UnZipFolder(archiveFile, design, global::BRASAREL.Archive.GetMap());
        }
    }
}
