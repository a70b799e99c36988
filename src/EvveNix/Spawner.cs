/*
 * Keeps a population of prefab copies near this object topped up. Each physics step it counts
 * every scene object sharing the prefab's tag, and while that count is below maxAmount it spawns
 * one copy once a random wait has passed. New copies land at a random horizontal offset, may get a
 * random uniform scale, and become children of this spawner.
 */
using UnityEngine;

namespace EvveNix
{
    public class Spawner : MonoBehaviour
    {
        public GameObject prefab;
        public int maxAmount;
        public float maxInterval;
        public float maxRadius;
        public int maxScale = 1;

        float lastSpawnTime;
        float tempInterval;

        public int count;

        void FixedUpdate()
        {
            if (prefab)
            {
                // The count covers every object with the tag anywhere in the scene, not only this
                // spawner's children.
                count = GameObject.FindGameObjectsWithTag(prefab.tag).Length;
                if (count < maxAmount)
                {
                    // tempInterval starts at zero, so the first spawn comes on the first step
                    // after the game clock moves.
                    if (Time.time > lastSpawnTime + tempInterval)
                    {
                        RandomSpawn();
                    }
                }
            }
        }

        void RandomSpawn()
        {
            lastSpawnTime = Time.time;
            // The next wait is a float between 1 and maxInterval seconds.
            tempInterval = Random.Range(1f, maxInterval);

            // The offset falls on X and Z within a square of side 2 × maxRadius; Y stays at the
            // spawner's height.
            Vector3 pos = transform.position + new Vector3(Random.Range(-maxRadius, maxRadius), 0, Random.Range(-maxRadius, maxRadius));
            GameObject obj = Instantiate(prefab, pos, prefab.transform.localRotation);

            if (maxScale > 1)
            {
                // The integer overload leaves out its upper bound, so maxScale 3 gives a scale of
                // 1 or 2.
                float rnd = Random.Range(1, maxScale);
                obj.transform.localScale = new Vector3(rnd, rnd, rnd);
            }

            obj.transform.parent = transform;
        }
    }
}
