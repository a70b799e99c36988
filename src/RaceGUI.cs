/*
 * Draws a top-down radar from world positions. Start finds every tagged target and gives each one
 * a marker under the radar's parent, and it looks up the player by tag when none is assigned. Each
 * frame Update maps world x and z to radar x and y through the scales and offset. It moves the
 * radar by the player's position and places each marker relative to it. The class also runs in
 * edit mode.
 */
using UnityEngine;
using UnityEngine.UI;
using App.Text;

[ExecuteInEditMode]
public class RaceGUI : MonoBehaviour
{
    public GameObject enemyPrefab;
    public Transform playerTarget;
    public RectTransform radarRect;
    public Vector2 radarOffset;
    // Multiplier for positions in the world
    public float scaleX = 0.1f;
    public float scaleY = 0.1f;
    public Vector3 radarPosition = Vector3.zero;

    // private
    private struct Enemy
    {
        public Transform target;
        public RectTransform marker;
    }
    private Enemy[] enemies;

    void Start()
    {
        // The array is sized once here, so objects tagged after Start get no marker.
        GameObject[] tempMarkerObjects = GameObject.FindGameObjectsWithTag(StringTable.GetString220());
        enemies = new Enemy[tempMarkerObjects.Length];
        for (int i = 0; i < tempMarkerObjects.Length; i++)
        {
            enemies[i].target = tempMarkerObjects[i].transform;
            enemies[i].marker = GameObject.Instantiate(enemyPrefab).GetComponent<RectTransform>();
            // Parenting the marker beside radarRect puts both localPositions in the same space.
            enemies[i].marker.parent = radarRect.parent;
            enemies[i].marker.localScale = Vector3.one;
        }

        if (!playerTarget) // you need to create a player object if you get here :)
        {
            playerTarget = GameObject.FindGameObjectWithTag(StringTable.GetString100()).transform;
        }
    }

    void Update()
    {
        // Set Map Pointer:
        radarPosition.x = playerTarget.position.x * scaleX - radarOffset.x;
        // World z feeds radar y because the map is viewed from above.
        radarPosition.y = playerTarget.position.z * scaleY - radarOffset.y;
        radarRect.localPosition = radarPosition;

        foreach (Enemy enemy in enemies)
        {
            Vector3 mapEnemyOffset = Vector3.zero;
            mapEnemyOffset.x = enemy.target.position.x * scaleX - radarOffset.x;
            mapEnemyOffset.y = enemy.target.position.z * scaleY - radarOffset.y;

            // The offset cancels out, leaving (player - enemy) * scale: a player at x 100 and an
            // enemy at x 120 with scaleX 0.1 gives -2.
            enemy.marker.localPosition = radarPosition - mapEnemyOffset;
        }
    }
}
