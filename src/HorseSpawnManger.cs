using UnityEngine;

public class HorseSpawnManger : MonoBehaviour
{
    public GameObject[] horse;
    public Transform[] spawnPoints;
    public float spawnTime = 3f;



    // Use this for initialization
    void awake(){
                
    }
    void Start () {
		if(GameObject.FindGameObjectWithTag("Stage")!= null)
        {
            // Runs Spawn after spawnTime seconds and then every spawnTime seconds, but only if an
            // object tagged Stage exists at start.
            InvokeRepeating("Spawn", spawnTime, spawnTime);
        }
        
        else
        {
            // With no Stage present, it destroys one object found with the Horse tag instead.
            Destroy(GameObject.FindGameObjectWithTag("Horse"));    
        }
	}

    void Spawn()
    {
        // Integer Random.Range excludes its upper bound, so each index stays inside its array;
        // both arrays must be non-empty.
        int spawnPointIndex = Random.Range (0, spawnPoints.Length);
        int enemyIndex = Random.Range(0, horse.Length);
        Instantiate(horse[enemyIndex], spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);
    }
}
