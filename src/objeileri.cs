/*
 * Lays road tiles in a row along x and recycles them as PlayerTarget moves, so the road never runs
 * out. Start clones TilePrefab TileCount times, one tile width apart. Update moves the end tile to
 * the front or back whenever the current tile drifts more than two widths from the player, then
 * shifts TileIndex and keeps the lit tile one ahead of it. Forward moves may also spawn an
 * obstacle, and the odds of that grow over time.
 */
using System.Collections.Generic;
using UnityEngine;

public class objeileri : MonoBehaviour {
    
    public enum YolType { Straight,Junction};
    public YolType RoadKind = YolType.Junction;
    public enum TurnDirection { Forward,Left,Mirrored};
    public TurnDirection Direction;
    public float LaneSpacing = 3;

    public GameObject TilePrefab;

    public GameObject[] ExtraPrefabs, ObstaclePrefabs;
   
    public Transform PlayerTarget;
    private float tileWidth;
    private Transform[] tiles;
    public int TileCount;
    public int TileIndex=0;
	// Use this for initialization
	void Start () {
		
        // Tile spacing comes from the prefab collider's width along x, so tiles sit edge to edge.
        tileWidth = TilePrefab.GetComponent<Collider>().bounds.size.x;
        tiles = new Transform[TileCount];
        for (int i = 0; i < TileCount; i++)
        {
            GameObject go = Instantiate(TilePrefab);
            go.transform.parent = transform;
            Vector3 p = go.transform.position;
            p.x = tileWidth * i;
            go.transform.position = p;
            // Only index 1 is lit, the tile after the starting TileIndex 0. Every tile prefab
            // needs an isiklar component.
            go.GetComponent<isiklar>().SetLightsEnabled(i == 1);
            tiles[i] = go.transform;
        }
	}

    [Tooltip("10000 de kaç üstünde olcağı")]
    public float SpawnThreshold = 9500;

    [Tooltip("saniyede kaç azalacağı")]
    public float ThresholdDecayPerSecond = 2;

    List<Transform> spawnedObjects = new List<Transform>();
   
    /// <summary>
    /// Wraps by one step only: -1 gives the last index and Length gives 0. Callers pass TileIndex ±
    /// 1.
    /// </summary>
    int WrapIndex(int index, object[] array)
    {
        if (index < 0)
        {
            return array.Length - 1;
        }
        if (index >= array.Length)
        {
            return 0;
        }
        return index;
    }

    int WrapTileIndex(int index)
    {
        if (index < 0)
        {
            return tiles.Length - 1;
        }
        if (index >= tiles.Length)
        {
            return 0;
        }
        return index;
    }
    void Update()
    {

        if (tiles.Length > 0)
        {

            // For example, with tileWidth 10, a tile at x 0 and the player at x 21, 0 - 21 = -21 <
            // -20. The tile left behind then goes to the previous tile's x + 10, which puts it at
            // the front.
            if ((tiles[TileIndex].position.x - PlayerTarget.position.x) < -tileWidth * 2)
            {
                Vector3 p = tiles[TileIndex].position;
                p.x = tiles[WrapIndex(TileIndex - 1, tiles)].position.x + tileWidth;
                tiles[TileIndex].position = p;
                tiles[WrapTileIndex(TileIndex + 1)].GetComponent<isiklar>().SetLightsEnabled(false);
                //Sectigimiz block bir sonrakı block'tur.
                TileIndex = WrapIndex(TileIndex + 1, tiles);
                tiles[WrapTileIndex(TileIndex + 1)].GetComponent<isiklar>().SetLightsEnabled(true);

                // Random.Range(0,10000) returns 0 to 9999, so a threshold of 9500 gives about a 5%
                // chance on each recycle.
                if (UnityEngine.Random.Range(0,10000)>SpawnThreshold)
                {
                    switch (RoadKind)
                    {
                        case YolType.Straight:
                            p.z = LaneSpacing / 2;
                            p.z *= UnityEngine.Random.Range(0, 2) == 1 ? 1 : -1;
                            break;
                        case YolType.Junction:
                            // With LaneSpacing 3, the lane centre is 1.5, 4.5 or 7.5, and the sign
                            // then picks the side.
                            p.z = (UnityEngine.Random.Range(0, 3) * LaneSpacing) + (LaneSpacing / 2);
                            p.z *= UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1;
                            break;
                    }

                    float alfa = 90;
                    switch (Direction)
                    {
                        case TurnDirection.Left:
                            alfa = -90;
                            break;
                        case TurnDirection.Mirrored:
                            // Mirrored turns obstacles on positive z to -90 and those on negative
                            // z to 90.
                            alfa = p.z > 0 ? -90 : 90;
                            break;
                    }

                    GameObject o = Instantiate(ObstaclePrefabs[Random.Range(0, ObstaclePrefabs.Length)], p, Quaternion.Euler(0, alfa, 0));
                    o.AddComponent<RemoveFarObject>().PlayerTransform = PlayerTarget;
                    
                    // The obstacle prefab is expected to carry an AICar component.
                    o.GetComponent<AICar>().prevCar = this;
                }
            }
            else if ((tiles[TileIndex].position.x - PlayerTarget.position.x) > (tileWidth * 2))
            {
                // Moving backward puts the previous tile one width behind the current one.
                Vector3 p = tiles[WrapIndex(TileIndex - 1, tiles)].position;
                p.x = tiles[TileIndex].position.x - tileWidth;
                tiles[WrapIndex(TileIndex - 1, tiles)].position = p;
                tiles[WrapTileIndex(TileIndex + 1)].GetComponent<isiklar>().SetLightsEnabled(false);
                TileIndex = WrapIndex(TileIndex - 1, tiles);
                tiles[WrapTileIndex(TileIndex + 1)].GetComponent<isiklar>().SetLightsEnabled(true);

            }

        }
        // The threshold drops per second whether or not tiles move. Below 0, every forward recycle
        // spawns an obstacle.
        SpawnThreshold -= ThresholdDecayPerSecond * Time.deltaTime;
    }
}
