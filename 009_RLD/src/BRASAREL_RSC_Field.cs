/*
 * Builds a field from network messages. Command 2 names a background material inside a map bundle
 * and lists coloured boxes, which are cloned from an RSC_Cube template under the same parent. The
 * entity ID is 6020 plus FieldID_Off. The field reports itself through the base SendMSG on each
 * fixed step.
 */
using BRASAREL.MSG;
using UnityEngine;

internal class BRASAREL_RSC_Field : BRASAREL_Entity
{
    private Material Mat_Background;

    private GameObject GO_Background;

    private GameObject GO_Cube;

    public int FieldID_Off;

    private void FindAllGOs(Transform tr)
    {
        GameObject gameObject = tr.gameObject;
        // The search covers the whole subtree; if several objects share a name, the last one
        // visited wins.
        if (gameObject.name.Equals("RSC_BG"))
        {
            GO_Background = gameObject;
        }

        if (gameObject.name.Equals("RSC_Cube"))
        {
            GO_Cube = gameObject;
        }

        for (int i = 0; i < tr.transform.childCount; i++)
        {
            Transform tr2 = tr.transform.GetChild(i);
            FindAllGOs(tr2);
        }
    }

    private void Awake()
    {
        FindAllGOs(base.transform);
    }

    private void setGOColor(GameObject go, Vector4 c4)
    {
        Color color = new Color(c4.x, c4.y, c4.z, c4.w);
        Renderer component = go.GetComponent<Renderer>();
        if (component == null)
        {
            return;
        }

        // A copied material per object stops one box's colour from changing the others.
        Material material = new Material(component.sharedMaterial);
        material.color = color;
        component.sharedMaterial = material;
    }

    protected override int ReceiveMSG(byte[] msg, ref int msgCmdID)
    {
        int num = base.ReceiveMSG(msg, ref msgCmdID);
        if (msgCmdID != 2)
        {
            return num;
        }

        int start = 12;
        // The active flag, position and rotation come before the strings and are read only to
        // advance start.
        MSG_Manager.ReadBool(msg, ref start);
        MSG_Manager.ReadVector3D(msg, ref start);
        MSG_Manager.ReadVector4D(msg, ref start);
        string text = MSG_Manager.ReadString(msg, ref start);
        string assetPath = MSG_Manager.ReadString(msg, ref start);
        // An empty material name rejects the message before any bundle is loaded.
        if (text == null || text.Length == 0)
        {
            return -1;
        }

        // Loading is skipped when a bundle is already held, so a second map path reuses the first
        // bundle.
        BRASAREL_AssetBundle.Load(assetPath);
        AssetBundle myLoadedAssetBundle = BRASAREL_AssetBundle.Get();
        if (myLoadedAssetBundle == null)
        {
            return -1;
        }

        Mat_Background = myLoadedAssetBundle.LoadAsset<Material>(text);
        if (Mat_Background != null)
        {
            GO_Background.GetComponent<Renderer>().sharedMaterial = Mat_Background;
        }

        int num2 = MSG_Manager.ReadInt(msg, ref start);
        int num3 = 0;
        // Clones from earlier messages are named RSC_Cube0, RSC_Cube1 and so on, which differ from
        // the template name, so they are removed here. Destroy takes effect at the end of the
        // frame, so child indices stay stable during the loop.
        for (int i = 0; i < GO_Cube.transform.parent.childCount; i++)
        {
            GameObject gameObject = GO_Cube.transform.parent.GetChild(i).gameObject;
            if (!gameObject.name.Equals("RSC_BG") && !gameObject.name.Equals("RSC_Cube"))
            {
                Destroy(gameObject);
            }
        }

        for (int j = 0; j < num2; j++)
        {
            // After the first message the template is inactive, so each clone also starts inactive
            // until the SetActive below.
            GameObject gameObject2 = Instantiate(GO_Cube);
            gameObject2.transform.parent = GO_Cube.transform.parent;
            gameObject2.transform.localPosition = MSG_Manager.ReadVector3D(msg, ref start);
            // Each box reads a local position, a size multiplied by ten, then an RGBA colour.
            gameObject2.transform.localScale = MSG_Manager.ReadVector3D(msg, ref start) * 10f;
            GameObject obj = gameObject2;
            string name = GO_Cube.name;
            Vector4 c = MSG_Manager.ReadVector4D(msg, ref start);
            obj.name = name + num3++;
            setGOColor(gameObject2, c);
            gameObject2.SetActive(value: true);
        }

        GO_Cube.SetActive(value: false);
        return num;
    }

    private void FixedUpdate()
    {
        SendMSG();
    }

    private void MSG_Manager_ReceiveMsgEvent(byte[] msg)
    {
        int msgCmdID = 0;
        ReceiveMSG(msg, ref msgCmdID);
    }

    private void Start()
    {
        mEntityID = 6020 + FieldID_Off;
        MSG_Manager.AddMsgHandler(MSG_Manager_ReceiveMsgEvent);
    }
}
