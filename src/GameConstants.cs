/*
 * Holds a static level number and marks items unlocked in PlayerPrefs with value 1.
 */
using UnityEngine;

public class GameConstants
{
    public static int MapLevelNo;

    public static void unlockItem(string item)
    {
        PlayerPrefs.SetInt(item, 1);
    }
}
