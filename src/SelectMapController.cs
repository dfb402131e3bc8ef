/*
 * Controls the map selection screen. On start it reads the highest unlocked level from
 * PlayerPrefs, where a missing key reads as 0, and exposes itself through Instance so a finished
 * level can raise levelUnlocked. Buttons toggle the forest map panel and return to the main menu.
 */
using UnityEngine;

public class SelectMapController : MonoBehaviour
{
    public static SelectMapController Instance;

    public int levelUnlocked;

    public GameObject mapForest;



    void Start()
    {
        Instance = this;
        levelUnlocked = PlayerPrefs.GetInt("levelUnlock");
    }

    void Update()
    {

    }

    public void Forest()
    {
        mapForest.SetActive(true);
    }

    public void disForest()
    {
        mapForest.SetActive(false);
    }


    public void backMainMenu()
    {
        Application.LoadLevel("MainMenu");
    }
}
