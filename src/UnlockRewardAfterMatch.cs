/*
 * Shows progress toward the next reward after a match. UpdateStatus, run from Start, reads the map
 * level, fills a slider and a counter for the current block of five levels, loads that block's
 * character under PlayerPosition, and unlocks an item when a block is complete. Closed plays the
 * dialog and next-player animations and removes the hierarchy this sits in. Share points to the
 * latest instance set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockRewardAfterMatch : MonoBehaviour {

    public Slider TotalAdds;
    public Text NumberOfAdds;
    public Image CharacterImage;
    public int NextPLayerNumber;
    public float LevelNumber;
    public float Division;
    public float Mode;
    public static UnlockRewardAfterMatch Share;

    public GameObject model, PlayerPosition;

    void Awake()
    {
        Share = this;
    }
    // Use this for initialization
    void Start()
    {
        UpdateStatus();
    }
   
    // Update is called once per frame
    void Update () {
	
	}

    //---------this is to load character function---------
    public void loadCharacter(int playerNumber)
    {
        Debug.Log("............................................. model ");
        // Each call makes a new instance from the Players resource folder, named by number; model
        // keeps only the newest.
        model = Instantiate(Resources.Load("Players/"+ playerNumber)) as GameObject;
        model.transform.parent = PlayerPosition.transform;
        model.transform.localPosition = new Vector3(0, 0, 0);
        model.transform.localScale = new Vector3(50, 50, 50);
        Animator anim = model.GetComponent<Animator>();
        // Every character gets the same controller, which must hold an Idle state for the Play
        // call below.
        anim.runtimeAnimatorController = Resources.Load("Players/Karatte") as RuntimeAnimatorController;
        model.transform.localRotation = Quaternion.Euler(0, 180, 0);
        anim.Play("Idle");
    }


    //--------Function of updaing status------
    public void UpdateStatus()
    {
        LevelNumber = GameConstants.MapLevelNo;
        // Level 7 gives 2 on the slider and 3 left; level 10 wraps to 5, leaving 0.
        Mode = LevelNumber % 5;
        if (Mode == 0)
        {
            Mode = 5;
        }
        TotalAdds.value = Mode;
        Mode = 5 - Mode;
        NumberOfAdds.text = "" + Mode;
        Debug.Log("levl issssss......... "+LevelNumber+ "mode iss..."+Mode);

        // Levels 1–5 load character 2, each later block of five the next number, up to 11 for
        // 46–50; other levels load none.
        if (LevelNumber > 0 && LevelNumber <= 5)
        {
            loadCharacter(2);
        }
        if (LevelNumber > 5 && LevelNumber <= 10)
        {
            loadCharacter(3);
        }
        if (LevelNumber > 10 && LevelNumber <= 15)
        {
            loadCharacter(4);
        }
        if (LevelNumber > 15 && LevelNumber <= 20)
        {
            loadCharacter(5);
        }
        if (LevelNumber > 20 && LevelNumber <= 25)
        {
            loadCharacter(6);
        }
        if (LevelNumber > 25 && LevelNumber <=30 )
        {
            loadCharacter(7);
         }
        if (LevelNumber > 30 && LevelNumber <= 35)
        {
            loadCharacter(8);
        }
        if (LevelNumber > 35 && LevelNumber <= 40)
        {
            loadCharacter(9);
        }
        if (LevelNumber > 40 && LevelNumber <= 45)
        {
            loadCharacter(10);
        }
        if (LevelNumber > 45 && LevelNumber <= 50)
        {
            loadCharacter(11);
        }

        // Level 10 gives Division 3 and unlocks Player16; level 5 unlocks Player15.
        if (LevelNumber%5 ==0 )
        {
            Division = LevelNumber / 5;
            Division = Division + 1;
            GameConstants.unlockItem("Player"+ (Division+13));
        }
    }

    //--------Closing and playing anim of closing---------
    public void Closed()
    {
        Animator BoardAnim = GameObject.FindGameObjectWithTag("DialogBox").GetComponent<Animator>();
        BoardAnim.Play("DialogBox");


        Animator NextPlayerAnim = GameObject.FindGameObjectWithTag("NextPlayerBg").GetComponent<Animator>();
        NextPlayerAnim.Play("NextPlayerBg");
        // Destroys the topmost parent, so everything under the same root, this object included,
        // goes too.
        Destroy(transform.root.gameObject);
    }
}
