/*
 * Builds fixed lists of Vector3 points once, when Unity calls Start on this component, and
 * publishes them through two dictionaries keyed by integer. Start fills a 31-point list into
 * LaneRoutes under key 0, then a 7-point list into AltRoutes under key 0. A reader looks a list up
 * by key and reads its points in order.
 */
using UnityEngine;
using System.Collections.Generic;

public class WaypointStore : MonoBehaviour {
	/// <summary>
	/// Maps a route key to an ordered point list, and Start fills only key 0. The field stays null
	/// until Start runs, so another component reading it earlier, for example in its own Awake,
	/// gets null.
	/// </summary>
	public Dictionary<int, List<Vector3>> LaneRoutes;
	/// <summary>
	/// Same shape as LaneRoutes and also null until Start runs. Start fills only key 0, with the
	/// seven-point list.
	/// </summary>
	public Dictionary<int, List<Vector3>> AltRoutes;

	/// <summary>
	/// Scratch references used only inside Start, where tmp1 is reused for both stored lists.
	/// </summary>
	List<Vector3> tmp1;
	List<Vector3> tmp2;
	
	// Use this for initialization
	void Start () {
			tmp2 =    new List<Vector3>(){
														new Vector3 (145.57f,56.86f,-2.62f),
														new Vector3 (160.21f,56.86f,30.44f),
														new Vector3 (167.93f,56.86f,56.34f),
														new Vector3 (170.12f,56.86f,77.49f),
														new Vector3 (169.55f,50.86f,106.739f),
														new Vector3 (166.66f,50.86f,123.87f),
														new Vector3 (170.03f,50.86f,136.37f),
														new Vector3 (172.16f,50.86f,148.89f),
														new Vector3 (178.84f,50.86f,173.01f),
														new Vector3 (173.75f,50.86f,193.54f),
														new Vector3 (169.65f,50.86f,268.74f),
														new Vector3 (173.44f,50.86f,317.15f),
														new Vector3 (207.45f,56f,368.25f),
														new Vector3 (210.88f,56f,377.55f),
														new Vector3 (305.64f,9.86f,379.41f),
														
														new Vector3 (433.44f,125.98f,370.09f),
														new Vector3 (439.24f,140.07f,358.17f),
														new Vector3 (433.32f,155.33f,358.03f),
														new Vector3 (430.48f,165.33f,359.65f),
													    new Vector3 (430.41f,167.25f,360.59f)
														};
													

	// Thirty-one points whose height rises from 0 at the first point to about 523 at the last.
	tmp1 = new List<Vector3>(){
													new Vector3 (113.99f,0.0f, 1.69f),
													new Vector3 (135.987f,-0.0f, 83.41f),
													new Vector3 (157.36f,6f, 132.395f),
													new Vector3 (182.09f,50f, 180.53f),
													new Vector3 (177.01f,56f, 234.09f),
													new Vector3 (185.33f,56f, 296.15f),
													new Vector3 (193.44f,56f, 316.80f),
													new Vector3 (205.98f,56f, 333.72f),
													new Vector3 (222f,125f, 346.84f),		
													new Vector3 (275.68f,152.99f, 334.97f),			
													new Vector3 (329.14f,153.61f, 351.37f),		
													new Vector3 (361.86f,156.87f, 337.14f),
													new Vector3 (386.98f,169.77f, 353.788f),		
													new Vector3 (416.17f,206f, 373.33f),
													new Vector3 (437.85f,215.21f, 379.25f),
													 new Vector3 (436.23f,219.24f, 373.385f),
													new Vector3 (436.71f,235.81f, 350.69f),
													new Vector3 (433.19f,247.26f, 327.94f),
													new Vector3 (436.51f,255.15f, 278.89f),
													new Vector3 (429.72f,285.8f, 181.39f),
													new Vector3 (395.34f,304.64f, 167.16f),
													new Vector3 (355.64f,327.09f, 130.71f),
													new Vector3 (338.25f,337.96f, 124.08f),
													new Vector3 (322.34f,347.77f, 122.53f),
													new Vector3 (291.28f,383.22f, 146.42f),
													new Vector3 (273.99f,411.28f, 162.79f),
													new Vector3 (262.89f,440.45f, 160.82f),
													new Vector3 (256.64f,447.35f, 146.73f),
													new Vector3 (233.37f,487.05f, 137.88f),
													new Vector3 (219.99f,511.94f, 139.99f),
													new Vector3 (209.48f,523.34f, 138.26f)
													};

	// The dictionary keeps a reference to the list object, not to the variable tmp1. Reassigning
	// tmp1 below therefore leaves this entry pointing at the 31-point list.
	LaneRoutes = new Dictionary<int, List<Vector3>>(){
		{0,tmp1}
		};
		// A new list object whose first point (214.67, 519.75, 134.15) lies a few units from the
		// lane list's last point (209.48, 523.34, 138.26).
		tmp1 = new List<Vector3>(){
													new Vector3 (214.67f,519.75f,134.15f),
													new Vector3 (227.39f,509.36f,127.95f),
													new Vector3 (240.81f,484.31f, 120.58f),
													new Vector3 (246.64f,473.36f, 122.24f),
													new Vector3 (252.34f,464.76f, 125.77f),
													new Vector3 (256.36f,454.97f, 134.56f),
													new Vector3 (257.87f,446.44f, 137.92f)
													};
													
		AltRoutes = new Dictionary<int, List<Vector3>>(){
		{0,tmp1}
		};
	}
}
