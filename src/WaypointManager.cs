using UnityEngine;

/// <summary>
/// Stores all the waypoints in a circuit, taken from the positions of the child transforms,
/// together with a marker object and a smoothing value for each corner.
/// </summary>
public class WaypointManager : MonoBehaviour
{
    public GameObject MarkerPrefab;

    // Stores a position and the smooth angle size directly after it.
    public struct WayNode {
        public float Radius;
        public float CornerSpeed;
        public Vector3 Position;
        public GameObject Marker;
    };

    public WayNode[] Nodes;

    // Start is called before the first frame update
    void Start(){
        //allocate array
        Nodes = new WayNode[this.transform.childCount];

        //create waypoint nodes
        for (int i = 0; i < Nodes.Length; i++)
        {
            WayNode newNode = new WayNode();
            newNode.Position = (this.transform.GetChild(i)).position;
            Nodes[i] = newNode;

            //instantiate the waypoint spheres
            GameObject marker = Instantiate(MarkerPrefab);
            // The collider is removed so the marker shows the route without getting in the way of
            // cars.
            Destroy(marker.GetComponent<Collider>());
            Nodes[i].Marker = marker;
            marker.transform.position = Nodes[i].Position;
        }

        //calculate the smoooth variables
        for (int i = 1; i < Nodes.Length - 1; i++)
        {
            //store the nodes
            WayNode prev = Nodes[i - 1];
            // WayNode is a struct, so these are copies; changes reach the array only when written
            // back below.
            WayNode current = Nodes[i];
            WayNode next = Nodes[i + 1];


            //adjective as: change in angle between nodes / distances * 15f
            Vector3 straight = current.Position - prev.Position;
            // A 90 degree turn over 15 units gives 90 / 15 * 15 = 90, so CornerSpeed becomes 1;
            // sharper turns or shorter gaps raise it.
            float nodeChange = Mathf.Abs(Vector3.Angle(straight, (next.Position - current.Position)))/ Vector3.Distance(current.Position, next.Position) * 15f;

            //write to the current node the the adjusted value,
            current.CornerSpeed =  nodeChange / 90;

            //remode small values (made per effectiveness testing)
            if (current.CornerSpeed < 0.3f)
            {
                // Values below 0.3 are treated as straight track.
                current.CornerSpeed = 0;
            }

            //copy back updated node
            Nodes[i] = current;
        }

        //clean up waypointManager
        foreach (Transform childTransform in transform)
            Destroy(childTransform.gameObject);
    }
}
