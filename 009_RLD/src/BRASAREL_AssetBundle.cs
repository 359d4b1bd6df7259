/*
 * Loads map asset bundles from a CSRS_Map folder under the working directory and keeps them in
 * static fields, so any scene code can fetch prefabs by name. Load checks the path.
 * LoadAssetBundle then opens the main bundle, plus an optional companion bundle stored at the same
 * path with a SAB_ prefix. LoadGameObjct sends each name to one of the two bundles by that same
 * prefix. Only one map is held at a time, so Unload must run before a different map can load.
 */
using System;
using System.IO;
using UnityEngine;

public static class BRASAREL_AssetBundle
{
    private static AssetBundle myLoadedAssetBundle_SAB;

    private static AssetBundle myLoadedAssetBundle;

    private static string MyAssetPath;

    public static void Load(string assetPath)
    {
        string path = "CSRS_Map/" + assetPath;
        // GetFullPath resolves ".." against the current directory, so "../x.ab" ends up outside
        // CSRS_Map and is refused here.
        if (!IsInsideFolder("CSRS_Map/", path))
        {
            Debug.Log("Failed to load AssetBundle : " + path);
            return;
        }

        MyAssetPath = path;
        LoadAssetBundle();
    }

    private static bool IsInsideFolder(string baseDir, string path)
    {
        try
        {
            string baseFull = Path.GetFullPath(baseDir);
            // The trailing separator stops a sibling folder such as CSRS_Map2 from passing the
            // prefix test.
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFull += Path.DirectorySeparatorChar;
            }

            string full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception)
        {
            // Paths that make GetFullPath throw are treated as outside the folder.
            return false;
        }
    }

    public static AssetBundle Get()
    {
        return myLoadedAssetBundle;
    }

    public static GameObject LoadGameObjct(string objName)
    {
        if (objName == null)
        {
            return null;
        }

        if (objName.Length < 4 || !objName.Substring(0, 4).Equals("SAB_", StringComparison.CurrentCultureIgnoreCase))
        {
            return myLoadedAssetBundle.LoadAsset<GameObject>(objName);
        }

        return myLoadedAssetBundle_SAB.LoadAsset<GameObject>(objName);
    }

    public static void Unload(bool unloadAllLoadedObjects)
    {
        if (myLoadedAssetBundle == null)
        {
            return;
        }

        myLoadedAssetBundle.Unload(unloadAllLoadedObjects);
        myLoadedAssetBundle = null;
        MyAssetPath = null;
        if (myLoadedAssetBundle_SAB != null)
        {
            myLoadedAssetBundle_SAB.Unload(unloadAllLoadedObjects);
        }

        myLoadedAssetBundle_SAB = null;
    }

    private static void LoadAssetBundle()
    {
        // A second Load while a bundle is held changes MyAssetPath but keeps the old bundle.
        if (myLoadedAssetBundle != null)
        {
            return;
        }

        if (MyAssetPath == null || MyAssetPath.Length == 0)
        {
            return;
        }

        myLoadedAssetBundle = AssetBundle.LoadFromFile(MyAssetPath);
        if (myLoadedAssetBundle == null)
        {
            Debug.Log("Failed to load AssetBundle : " + MyAssetPath);
            // The fixed text file is overwritten only when it already exists; it receives either
            // this error or the asset name list.
            if (File.Exists("C:\\CoSpace\\BRASAREL_OBJS.txt"))
            {
                File.WriteAllText("C:\\CoSpace\\BRASAREL_OBJS.txt", "Failed to load AssetBundle : " + MyAssetPath);
            }

            return;
        }

        Debug.Log("Load AssetBundle : " + MyAssetPath);
        string[] allAssetNames = myLoadedAssetBundle.GetAllAssetNames();
        string path = "";
        string[] array = allAssetNames;
        foreach (string text in array)
        {
            path = path + text + "\r\n";
        }

        // The companion path becomes "SAB_CSRS_Map/...", a parallel SAB_CSRS_Map folder.
        if (File.Exists("SAB_" + MyAssetPath))
        {
            myLoadedAssetBundle_SAB = AssetBundle.LoadFromFile("SAB_" + MyAssetPath);
        }

        if (myLoadedAssetBundle_SAB != null)
        {
            array = myLoadedAssetBundle_SAB.GetAllAssetNames();
            foreach (string text2 in array)
            {
                // Companion names get the SAB_ prefix here, matching the routing in LoadGameObjct.
                path = path + "SAB_" + text2 + "\r\n";
            }
        }

        if (File.Exists("C:\\CoSpace\\BRASAREL_OBJS.txt"))
        {
            File.WriteAllText("C:\\CoSpace\\BRASAREL_OBJS.txt", path);
        }
        Debug.Log(path);
    }
}
