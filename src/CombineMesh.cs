using UnityEngine;

public class CombineMesh : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    [ContextMenu("Combine")]
    public void CombineChildMeshes()
    {
        // This object's own MeshFilter is collected too and reused for the result, so this object
        // is deactivated with the sources and switched back on at the end.
        MeshFilter[] meshFilters = GetComponentsInChildren<MeshFilter>();
        CombineInstance[] combine = new CombineInstance[meshFilters.Length];

        int i = 0;
        while (i < meshFilters.Length)
        {
            combine[i].mesh = meshFilters[i].sharedMesh;
            // World matrices are used, so the merged mesh lines up only while this object sits at
            // the world origin with identity rotation and scale.
            combine[i].transform = meshFilters[i].transform.localToWorldMatrix;
            meshFilters[i].gameObject.SetActive(false);

            i++;
        }
        if (!GetComponent<MeshFilter>())
            transform.gameObject.AddComponent<MeshFilter>();
        transform.GetComponent<MeshFilter>().mesh = new Mesh();
        transform.GetComponent<MeshFilter>().mesh.CombineMeshes(combine);
        if (!GetComponent<MeshRenderer>())
            gameObject.AddComponent<MeshRenderer>();
        transform.gameObject.SetActive(true);
    }
}
