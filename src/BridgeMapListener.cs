/*
 * Counts how many levels in a row, from Level1 upward, are marked unlocked in PlayerPrefs.
 */
using UnityEngine;

public class BridgeMapListener
{
    public static int currentLevelNumber;

    public static void CheckUnlockedLevel()
    {
        currentLevelNumber = 0;
        // A missing key reads 0, so Level1 and Level2 set with Level3 absent gives 2.
        while (PlayerPrefs.GetInt("Level" + (currentLevelNumber + 1)) == 1)
        {
            currentLevelNumber++;
        }
    }
}
