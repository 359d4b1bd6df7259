/*
 * Loads an asset bundle from MyAssetPath once at Start and spawns a fixed set of prefabs from it
 * at set world positions, recording the name of each prefab that was found. Update counts frames,
 * and that count drives the timed steps. At frame 400 it looks up each recorded name's "(Clone)"
 * instance, hides it and schedules its destruction. At frame 680 it spawns the same prefabs again
 * from the still-loaded bundle.
 */
using System.Collections.Generic;
using UnityEngine;

public class EntityManager : MonoBehaviour
{
    public string MyAssetPath = "";

    private AssetBundle myLoadedAssetBundle;

    /// <summary>
    /// Prefab names appended by LoadField and used by UnLoadField to find the spawned clones; the
    /// list is never cleared, so after the reload each name appears twice.
    /// </summary>
    private List<string> MyEntities = new List<string>();

    /// <summary>
    /// Frame counter for the unload/reload timing; it only increases, so frames 400 and 680 each
    /// match once.
    /// </summary>
    int i = 0;

    /// <summary>
    /// Walks the hierarchy depth-first, scheduling destruction of every descendant that has
    /// children of its own, then the object itself.
    /// </summary>
    void DestroyOBJ(GameObject GO)
    {
        for (int i = 0; i < GO.transform.childCount; i++)
        {
            Transform childGO = GO.transform.GetChild(i);
            if (childGO != null && childGO.childCount > 0)
            {
                DestroyOBJ(childGO.gameObject);
            }
        }
        // The one-second delay leaves the object in the scene briefly, which is why UnLoadField
        // deactivates it first.
        Object.Destroy(GO, 1.0f);
    }
    void UnLoadField()
    {
        foreach (string str in MyEntities)
        {
            // Instantiate names copies "<prefab>(Clone)", so this finds the spawned instance by
            // name; GameObject.Find only returns active objects.
            GameObject go = GameObject.Find(str + "(Clone)");
            if (go == null)
                continue;

            // Hides the object at once, since destruction is delayed, and stops a later Find from
            // matching it again.
            go.SetActive(false);
            DestroyOBJ(go);
        }
    }

    void LoadField()
    {
        if (myLoadedAssetBundle == null)
        {
            return;
        }

        //Board AssetBundle
        GameObject Board = myLoadedAssetBundle.LoadAsset<GameObject>("Board");
        if (Board != null)
        {
            Instantiate(Board, new Vector3(49.928f, -2f, 56.419f), Quaternion.identity);
            MyEntities.Add("Board");
        }

        //BRASAREL-1
        GameObject BRASAREL_Station1 = myLoadedAssetBundle.LoadAsset<GameObject>("BRASAREL_Station1");
        if (BRASAREL_Station1 != null)
        {
            Instantiate(BRASAREL_Station1, new Vector3(44.48f, 6f, 61.89f), Quaternion.Euler(0f, 60f, 0f));
            MyEntities.Add("BRASAREL_Station1");
        }

        //BRASAREL-2
        GameObject BRASAREL_Station2 = myLoadedAssetBundle.LoadAsset<GameObject>("BRASAREL_Station2");
        if (BRASAREL_Station2 != null)
        {
            // Station2 and Station3 are placed at the same position.
            Instantiate(BRASAREL_Station2, new Vector3(-5f, 1.01f, 1f), Quaternion.identity);
            MyEntities.Add("BRASAREL_Station2");
        }

        //BRASAREL-3
        GameObject BRASAREL_Station3 = myLoadedAssetBundle.LoadAsset<GameObject>("BRASAREL_Station3");
        if (BRASAREL_Station3 != null)
        {
            Instantiate(BRASAREL_Station3, new Vector3(-5f, 1.01f, 1f), Quaternion.identity);
            MyEntities.Add("BRASAREL_Station3");
        }

        // CSBot
        GameObject CSBot = myLoadedAssetBundle.LoadAsset<GameObject>("CSBot");
        if (CSBot != null)
        {
            Instantiate(CSBot, new Vector3(32.81f, 0.83f, 83.59f), Quaternion.Euler(0f, 180f, 0f));
            MyEntities.Add("CSBot");
        }
    }

    // Use this for initialization
    void Start()
    {
        // Synchronous load; a null result means the path could not be loaded, and nothing is
        // spawned.
        myLoadedAssetBundle = AssetBundle.LoadFromFile(MyAssetPath);
        if (myLoadedAssetBundle == null)
        {
            Debug.Log("Failed to load AssetBundle!");
            return;
        }

        Debug.Log("Load AssetBundle");

        LoadField();
    }

    // Update is called once per frame
    public void Update()
    {
        i++;
        if (i == 400)
            UnLoadField();

        if (i == 680)
            LoadField();
    }

    public void FixedUpdate()
    {
        bool isEnabled = Physics.autoSimulation;
    }
}
