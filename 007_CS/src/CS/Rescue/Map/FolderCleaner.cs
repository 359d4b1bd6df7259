/*
 * Deletes the files in one folder that a caller has not asked to keep. CleanFolder first builds a
 * case-insensitive set of full paths to keep: each existing obj file, the .mtl and _T.png in the
 * folder that share its base name, the textures named inside that .mtl, and the desp files. It
 * then deletes every other file directly in the folder and logs each deletion or failure to the
 * console. KeepOnlyBmp instead deletes every file that isn't a .bmp. Subfolders and their contents
 * are left alone.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace CS.Rescue.Map
{
    public class FolderCleaner
    {
        public static void CleanFolder(string folderPath, List<string> objFiles, List<string> despFiles)
        {
            if (!Directory.Exists(folderPath))
            {
                Console.WriteLine("Folder does not exist.");
                return;
            }

            // Resolved to a full path so that the companion paths built from it match the full
            // paths of the folder's files in the deletion pass.
            folderPath = Path.GetFullPath(folderPath);

            // 用来存放要保留的文件完整路径
            var filesToKeep = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (string objFile in objFiles)
            {
                // An obj file that doesn't exist is skipped entirely, so its .mtl and textures are
                // not kept on its account.
                if (!File.Exists(objFile))
                {
                    continue;
                }

                string fullObjPath = Path.GetFullPath(objFile);
                filesToKeep.Add(fullObjPath);

                string objName = Path.GetFileNameWithoutExtension(fullObjPath);
                // The material file is looked for in the cleaned folder by the obj's base name,
                // not beside the obj; for example, models\tree.obj keeps <folder>\tree.mtl.
                string mtlPath = Path.Combine(folderPath, objName + ".mtl");

                if (File.Exists(mtlPath))
                {
                    filesToKeep.Add(mtlPath);

                    // 继续解析mtl里的贴图文件名
                    KeepTexturesFromMtl(mtlPath, folderPath, filesToKeep);
                }

                // For tree.obj this keeps tree_T.png if it is present in the folder.
                string transPath = Path.Combine(folderPath, objName + "_T.png");
                if (File.Exists(transPath))
                {
                    filesToKeep.Add(transPath);
                }
            }

            // 加入所有Desp文件
            foreach (string despFile in despFiles)
            {
                // Normalized like the obj paths, so the set lookup below finds them.
                filesToKeep.Add(Path.GetFullPath(despFile));
            }

            // 删除不在保留列表中的文件
            foreach (string filePath in Directory.GetFiles(folderPath))
            {
                // The set compares without regard to case, so a kept path matches whatever casing
                // the file system returns.
                string fullPath = Path.GetFullPath(filePath);
                if (!filesToKeep.Contains(fullPath))
                {
                    // A failed delete is logged and the loop goes on with the next file.
                    try
                    {
                        File.Delete(fullPath);
                        Console.WriteLine("Deleted: " + Path.GetFileName(fullPath));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Failed to delete: " + fullPath);
                        Console.WriteLine(ex.Message);
                    }
                }
            }

            Console.WriteLine("Clean completed.");
        }

        // 解析MTL文件里的贴图文件，保留它们
        private static void KeepTexturesFromMtl(string mtlPath, string folderPath, HashSet<string> filesToKeep)
        {
            // The whole file is read at once; a read error leaves CleanFolder before its deletion
            // pass, so nothing is deleted.
            string[] lines = File.ReadAllLines(mtlPath);

            foreach (string rawLine in lines)
            {
                string line = rawLine.Trim();

                // The prefix tests are case-sensitive, and they also match any keyword that begins
                // with one of these prefixes.
                if (line.StartsWith("map_Kd") ||
                    line.StartsWith("map_Ka") ||
                    line.StartsWith("map_Ks") ||
                    line.StartsWith("map_Bump") ||
                    line.StartsWith("bump") ||
                    line.StartsWith("map_d"))
                {
                    string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length >= 2)
                    {
                        // Options such as -s come before the file name, so the last token is
                        // taken; for example, map_Kd -s 2 2 1 bark.png gives bark.png.
                        string textureFile = parts[parts.Length - 1]; // 最后一个是贴图文件名
                        string textureFullPath = Path.Combine(folderPath, textureFile);

                        // Only textures found at that path, resolved against the folder, are kept.
                        if (File.Exists(textureFullPath))
                        {
                            filesToKeep.Add(textureFullPath);
                        }
                    }
                }
            }
        }

        public static void KeepOnlyBmp(string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                Console.WriteLine("Folder does not exist.");
                return;
            }

            foreach (string filePath in Directory.GetFiles(folderPath))
            {
                // The extension test ignores case, so .BMP files stay; files with no extension are
                // deleted.
                if (!Path.GetExtension(filePath).Equals(".bmp", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        File.Delete(filePath);
                        Console.WriteLine("Deleted: " + Path.GetFileName(filePath));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Failed to delete: " + filePath);
                        Console.WriteLine(ex.Message);
                    }
                }
            }

            Console.WriteLine("Finished cleaning.");
        }

    }
}
