/*
 * Copies one named OBJ model from a source tree into a destination tree, along with the MTL
 * material files it references and the texture images those MTL files list. The OBJ keeps its
 * folder path relative to the source root. The MTL files and textures are placed flat beside it.
 * Files that already exist at the destination are left as they are. Any path that would resolve
 * outside the OBJ's destination folder is skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CS.Rescue.Map
{
    public static class ObjAssetCollector
    {
        public static bool CopyObjWithAssets(string sourceRoot, string objShortName, string destRoot)
        {
            try
            {
                // 查找符合名稱的OBJ檔案
                var objFile = Directory.EnumerateFiles(sourceRoot, "*.obj", SearchOption.AllDirectories)
                    .FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(objShortName, StringComparison.OrdinalIgnoreCase));
                // Returns false only when no OBJ with that base name exists anywhere under
                // sourceRoot. The first match found by the enumeration wins.
                if (objFile == null) return false;
                // 建立相對路徑並複製
                var relativePath = Path.GetDirectoryName(GetRelativePath(sourceRoot, objFile)) ?? "";
                var destDir = Path.Combine(destRoot, relativePath);
                Directory.CreateDirectory(destDir);
                var destObjPath = Path.Combine(destDir, Path.GetFileName(objFile));
                // The existence check means an earlier copy is kept, even though the overwrite
                // flag is true.
                if (!File.Exists(destObjPath)) File.Copy(objFile, destObjPath, true);
                // 複製 MTL 檔案
                var mtlFiles = FindMtlFilesFromObj(objFile);
                foreach (var mtlFile in mtlFiles)
                {
                    string objFileDir = Path.GetDirectoryName(objFile) ?? throw new InvalidOperationException("objFile has no directory.");
                    string mtlPath = Path.Combine(objFileDir, mtlFile);
                    if (!File.Exists(mtlPath)) continue;
                    var destMtlPath = Path.Combine(destDir, mtlFile);
                    // MTL names come straight from file text, so a name such as "..\x.mtl" would
                    // leave destDir; this guard drops such copies.
                    if (IsUnderDirectory(destDir, destMtlPath) && !File.Exists(destMtlPath)) File.Copy(mtlPath, destMtlPath, true);
                    // 複製材質貼圖檔案
                    var textures = FindTexturesFromMtl(mtlPath);
                    foreach (var tex in textures)
                    {
                        var currentTex = tex;
                        string objFileDir2 = Path.GetDirectoryName(objFile) ?? throw new InvalidOperationException("objFile has no directory.");
                        var texPath = Path.Combine(objFileDir2, currentTex);
                        if (!File.Exists(texPath))
                        {
                            // 嘗試以貼圖檔名（不含路徑）在 mtl 檔案同層查找
                            currentTex = Path.GetFileName(currentTex);
                            string mtlDir = Path.GetDirectoryName(mtlPath);
                            if (mtlDir == null) throw new InvalidOperationException("objFile has no directory.");
                            texPath = Path.Combine(mtlDir, currentTex);
                            if (!File.Exists(texPath)) continue;
                        }
                        // Textures always land directly in destDir, under their name as resolved
                        // above.
                        var destTexPath = Path.Combine(destDir, currentTex);
                        if (!IsUnderDirectory(destDir, destTexPath)) continue;
                        if (!File.Exists(destTexPath)) File.Copy(texPath, destTexPath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only shown to the user, and execution still reaches the return true
                // below.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return true;
        }

        // 將 path 轉成相對路徑（從 sourceRoot）
        public static string GetRelativePath(string basePath, string fullPath)
        {
            // The trailing separator makes MakeRelativeUri treat the base as a folder; without it,
            // the relative result would be computed from the base's parent.
            var pathUri = new Uri(AppendDirectorySeparatorChar(basePath));
            var fullUri = new Uri(fullPath);
            // Unescaping is needed because Uri encodes characters; for example, a space becomes
            // %20.
            return Uri.UnescapeDataString(pathUri.MakeRelativeUri(fullUri).ToString().Replace('/', Path.DirectorySeparatorChar));
        }

        private static string AppendDirectorySeparatorChar(string path) => path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;

        private static bool IsUnderDirectory(string directory, string path)
        {
            var baseFull = AppendDirectorySeparatorChar(Path.GetFullPath(directory));
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        private static IEnumerable<string> FindMtlFilesFromObj(string objPath)
        {
            var lines = File.ReadLines(objPath);
            foreach (var line in lines)
            {
                var trimmed = line.Trim();
                if (trimmed.StartsWith("mtllib ", StringComparison.OrdinalIgnoreCase))
                {
                    // 7 is the length of "mtllib ", so the rest of the line after the keyword is
                    // returned.
                    yield return trimmed.Substring(7).Trim();
                }
            }
        }

        private static IEnumerable<string> FindTexturesFromMtl(string mtlPath)
        {
            // No keyword plus space is a prefix of another, so each line yields at most one name.
            // For example, "map_Kd  wood.png" yields "wood.png".
            string[] textureKeywords = { "map_Kd", "map_Ks", "map_Ka", "map_Bump", "bump", "disp", "map_d" };
            var lines = File.ReadLines(mtlPath);
            foreach (var line in lines)
            {
                var trimmed = line.Trim();
                foreach (var keyword in textureKeywords)
                {
                    if (trimmed.StartsWith(keyword + " ", StringComparison.OrdinalIgnoreCase))
                    {
                        yield return trimmed.Substring(keyword.Length).Trim();
                    }
                }
            }
        }
    }
}
