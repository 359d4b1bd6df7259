using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// Makes an object blink by swapping its renderers between their original materials and tinted
/// copies plus the outline mask and fill materials.
/// </summary>
[DisallowMultipleComponent]
public class ObjHighlight : MonoBehaviour
{
    public enum Mode
    {
        // Outlines overlap the object, results in the most prominent outline 
        OutlineAll,
        // Like OutlineAll, but doesn't overlap the parts of the outlines not visible 'inside' the object
        OutlineVisible,
        // Only show the outlines that are obscured by the object
        OutlineHidden,
        // Combines OutlineAll and SilhouetteOnly modes. Useful for outlining selections
        OutlineAndSilhouette,
        // Only show silhouette, doesn't use outlines
        SilhouetteOnly
    }

    // The mode for how outlines will be rendered
    [SerializeField]
    private Mode outlineMode;

    // The color of the outline
    [SerializeField]
    private Color outlineColor = Color.red;

    // The width of the outline in world units
    [SerializeField, Range(0f, 10f)]
    private float outlineWidth = 10f;

    [Header("Optional")]

    // When enabled, smoothed outline normals are baked in the editor and serialized with the object.
    [SerializeField, Tooltip("Precompute enabled: Per-vertex calculations are performed in the editor and serialized with the object. Precompute disabled: Per-vertex calculations are performed at runtime in Awake(). This may cause a pause for large meshes.")]
    private bool precomputeOutline;

    // Serialized Smooth Normals
    [SerializeField, HideInInspector]
    private List<Mesh> bakeKeys = new List<Mesh>();

    [SerializeField, HideInInspector]
    private List<ListVector3> bakeValues = new List<ListVector3>();



    // Cached renderers
    private Renderer[] renderers;

    // MATERIAL
    List<RendererMat> NewROBj = new List<RendererMat>();
    List<RendererMat> CurROBj = new List<RendererMat>();

    private Material outlineMaskMaterial;
    private Material outlineFillMaterial;
    /// <summary>
    /// Static, so each shared mesh gets its UV3 smoothed normals written only once per run, across
    /// all instances.
    /// </summary>
    static HashSet<Mesh> registeredMeshes = new HashSet<Mesh>();

    // Serializable class to wrap List so nested list is serializeable
    [System.Serializable]
    private class ListVector3
    {
        public List<Vector3> data;
    }
    private class RendererMat
    {
        public List<Material> Mats = new List<Material>();
    }

    public Mode OutlineMode { get { return outlineMode; } set { outlineMode = value; } }
    public Color OutlineColor { get { return outlineColor; } set { outlineColor = value; } }
    public float OutlineWidth { get { return outlineWidth; } set { outlineWidth = value; } }

    static int id = 0;
    void Awake()
    {
        // Cache renderers
        renderers = GetComponentsInChildren<Renderer>();

        // Instantiate outline materials
        outlineMaskMaterial = Instantiate(Resources.Load<Material>(@"Materials/OutlineMask"));
        outlineFillMaterial = Instantiate(Resources.Load<Material>(@"Materials/OutlineFill"));

        outlineMaskMaterial.name = "OutlineMask (Instance)";
        outlineFillMaterial.name = "OutlineFill (Instance)";


        //store original renderers
        foreach (Renderer r in renderers)
        {
            var sharedMaterials = r.sharedMaterials.ToList();
            //store new renderer
            RendererMat oldRender = new RendererMat();

            foreach (Material mat in sharedMaterials)
            {
                // The counter is shared by all instances, so each source material gets a distinct
                // suffix.
                ++id;
                if (mat != null)
                {
                    Material newMat = new Material(mat);

                    // This renames the shared source material itself, not the copy.
                    mat.name = newMat.name + id;
                    // Alpha 0 and brightened channels give the highlight tint. For example, a red
                    // of 0.5 becomes 0.9.
                    newMat.color = new Color(mat.color.r * 1.8f, mat.color.g * 1.4f, mat.color.b * 1.2f, 0f);

                    oldRender.Mats.Add(newMat);
                }
                else
                {
                    oldRender.Mats.Add(null);
                }
            }
            // The two outline passes are added as extra materials after the mesh's own materials.
            oldRender.Mats.Add(outlineMaskMaterial);
            oldRender.Mats.Add(outlineFillMaterial);

            NewROBj.Add(oldRender);

            var orgMats = new RendererMat();
            // Keeps the original shared materials in the same order as renderers, so index i
            // matches in HighLight and UnHighLight.
            orgMats.Mats = sharedMaterials;
            CurROBj.Add(orgMats);
        }

        // Retrieve or generate smooth normals
        LoadSmoothNormals();
    }

    void OnValidate()
    {
        // Clear cache when baking is disabled or corrupted
        if (!precomputeOutline && bakeKeys.Count != 0 || bakeKeys.Count != bakeValues.Count)
        {
            bakeKeys.Clear();
            bakeValues.Clear();
        }

        // Generate smooth normals when baking is enabled
        if (precomputeOutline && bakeKeys.Count == 0)
        {
            Bake();
        }
    }

    void Bake()
    {
        // Generate smooth normals for each mesh
        var bakedMeshes = new HashSet<Mesh>();

        foreach (MeshFilter meshFilter in GetComponentsInChildren<MeshFilter>())
        {
            // Skip duplicates
            if (!bakedMeshes.Add(meshFilter.sharedMesh))
            {
                continue;
            }

            // Serialize smooth normals
            var smoothNormals = SmoothNormals(meshFilter.sharedMesh);

            bakeKeys.Add(meshFilter.sharedMesh);
            bakeValues.Add(new ListVector3() { data = smoothNormals });
        }
    }

    void LoadSmoothNormals()
    {
        // Retrieve or generate smooth normals
        foreach (MeshFilter meshFilter in GetComponentsInChildren<MeshFilter>())
        {
            // Skip if smooth normals have already been adopted
            if (!registeredMeshes.Add(meshFilter.sharedMesh))
            {
                continue;
            }

            // Retrieve or generate smooth normals
            var index = bakeKeys.IndexOf(meshFilter.sharedMesh);
            // A baked entry is used when one exists; otherwise the normals are computed at
            // runtime.
            var smoothNormals = (index >= 0) ? bakeValues[index].data : SmoothNormals(meshFilter.sharedMesh);

            // Store smooth normals in UV3
            meshFilter.sharedMesh.SetUVs(3, smoothNormals);
        }

        // Clear UV3 on skinned mesh renderers
        foreach (SkinnedMeshRenderer skinnedMeshRenderer in GetComponentsInChildren<SkinnedMeshRenderer>())
        {
            if (registeredMeshes.Add(skinnedMeshRenderer.sharedMesh))
            {
                // Skinned meshes get their UV3 zeroed, one Vector2 per vertex, so they carry no
                // smoothed normals.
                skinnedMeshRenderer.sharedMesh.uv4 = new Vector2[skinnedMeshRenderer.sharedMesh.vertexCount];
            }
        }
    }

    // http://answers.unity.com/answers/1225919/view.html
    List<Vector3> SmoothNormals(Mesh mesh)
    {
        // Group vertices by location
        var groups = mesh.vertices.Select((vertex, index) => new KeyValuePair<Vector3, int>(vertex, index)).GroupBy(pair => pair.Key);

        // Copy normals to a new list
        var smoothNormals = new List<Vector3>(mesh.normals);

        // Average normals for grouped vertices
        foreach (var group in groups)
        {
            // Skip single vertices
            if (group.Count() == 1)
            {
                continue;
            }

            // Calculate the average normal
            var smoothNormal = Vector3.zero;

            foreach (var pair in group)
            {
                smoothNormal += mesh.normals[pair.Value];
            }

            smoothNormal.Normalize();

            // Assign smooth normal to each vertex
            foreach (var pair in group)
            {
                smoothNormals[pair.Value] = smoothNormal;
            }
        }

        return smoothNormals;
    }

    void OnDestroy()
    {
        // Destroy material instances
        foreach (var item in NewROBj)
        {
            int size = item.Mats.Count;
            for(int i=0;i<size;i++)
                Destroy(item.Mats[i]);
        }
    }

    private bool bSelected = false;
    public void SetSelected(bool val)
    {
        bSelected = val;
    }

    void HighLight()
    {
        // The flag guards against reassigning renderer.materials every frame, because doing so
        // instantiates new materials each time.
        if (bHighlighted)
            return;


        for (int i = 0; i < renderers.Length; i++)
        {
            var materials = renderers[i].sharedMaterials.ToList();

            // replace material
            renderers[i].materials = NewROBj[i].Mats.ToArray();

        }
        bHighlighted = true;
    }
    void UnHighLight()
    {
        if (!bHighlighted)
            return;


        for (int i = 0; i < renderers.Length; i++)
        {
            var materials = renderers[i].sharedMaterials.ToList();

            // replace material
            renderers[i].materials = CurROBj[i].Mats.ToArray();

        }
        bHighlighted = false;
    }

    bool bHighlighted = false;
    void Update()
    {
        if (bSelected)
        {
            // Uses the fractional part of the time: off for the second half of each second and on
            // for the first half, which blinks once per second.
            if (Time.realtimeSinceStartup - (int)Time.realtimeSinceStartup > 0.5f)
            {
                UnHighLight();
            }
            else
            {
                HighLight();
            }

        }
        else
        {
            UnHighLight();
        }
    }
}
