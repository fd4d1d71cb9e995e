/*
 * Places this marker above and left of the next level on the map, hiding it once the current level
 * number reaches 50.
 */
using UnityEngine;
using UnityEngine.UI;

public class PointNextLevel : MonoBehaviour
{
    public GameObject Levels;
    public Transform NextLockLevel;
    public static PointNextLevel Share;
	// Use this for initialization
	void Awake()
	{
		Share = this;
	}
	void Start ()
    {
   
       
    pointNextLevel();
    }
	
	// Update is called once per frame
	void Update ()
    {

    }
    public void pointNextLevel()
    {
        // Must run first: the check and the child index below both read currentLevelNumber.
        BridgeMapListener.CheckUnlockedLevel();
        if (BridgeMapListener.currentLevelNumber < 50) 
        {
            // A currentLevelNumber of 3 selects the fourth child of Levels.
            NextLockLevel = Levels.transform.GetChild(BridgeMapListener.currentLevelNumber);
            transform.localPosition = new Vector3(NextLockLevel.transform.position.x - 2.69f, NextLockLevel.transform.position.y + 4.25f, NextLockLevel.transform.position.z);
        }
        else
        {
            transform.gameObject.SetActive(false);
        }
    }
}
