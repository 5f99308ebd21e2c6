using UnityEngine;

/// <summary>
/// Turns on one environment and one road section from static choices made before this scene loads.
/// Start applies the environment once. Update re-enables the section every frame.
/// </summary>
public class LevelsManagement : MonoBehaviour {

    public GameObject[] Levels; // an array to add 11 levels
    public GameObject[] FinishLines; //	an array to add 11 finish line gameobject
    public int rand; //	an empty integer variable to store random numbers
    public GameObject city; //	an empty gameobject variable named city (city environment)
    public GameObject desert; // an empty gameobject variable named desert (desert environment)
    public GameObject jungle; // an empty gameobject variable named jungle (jungle environment)

    void Awake () //	awake function
    {
        // The integer Random.Range excludes its upper bound, so rand is 1, 2 or 3, one per
        // environment branch. Awake runs before Start, so rand is set before Start reads it.
        rand = Random.Range (1, 4); //	generate a random number from 1 to 3
    }

    void Start ()
    { //	unity start returns void
        // When GameMode.SelectedMode is 1, the random pick overwrites the stored environment choice.
        // For any other mode the earlier selection is kept.
        if (GameMode.SelectedMode == 1) { //	if condition to set random environment on the play of game mode
            EnvironmentSelection.SelectedEnvironment = rand;
        }
        // Only values 1 to 3 change anything. Any other value leaves city, jungle and desert as
        // they are in the scene.
        if (EnvironmentSelection.SelectedEnvironment == 1) { //	if environment is city activate city environment
            city.SetActive (true);
            jungle.SetActive (false);
            desert.SetActive (false);
        }

        if (EnvironmentSelection.SelectedEnvironment == 2) { //	if environment is jungle activate jungle environment
            city.SetActive (false);
            jungle.SetActive (true);
            desert.SetActive (false);
        }

        if (EnvironmentSelection.SelectedEnvironment == 3) { //if environment is desert activate desert environment
            city.SetActive (false);
            jungle.SetActive (false);
            desert.SetActive (true);
        }

        // These are the middle level of each group of three (3n - 1), e.g. level 5 is the second
        // level served by Levels[1]. FinishLines needs at least 11 entries, or this throws
        // IndexOutOfRangeException.
        if (TrafficDriverLevelSelection.levelNumber == 2 || TrafficDriverLevelSelection.levelNumber == 5 || TrafficDriverLevelSelection.levelNumber == 8 || TrafficDriverLevelSelection.levelNumber == 11 || TrafficDriverLevelSelection.levelNumber == 14 || TrafficDriverLevelSelection.levelNumber == 17 || TrafficDriverLevelSelection.levelNumber == 20 || TrafficDriverLevelSelection.levelNumber == 23 || TrafficDriverLevelSelection.levelNumber == 26 || TrafficDriverLevelSelection.levelNumber == 29 || TrafficDriverLevelSelection.levelNumber == 32) { //	if level number is 2, 5, 8, 11, 14, 17, 20, 23, 26, 29 or 32 disable finish lines
            FinishLines [0].SetActive (false);
            FinishLines [1].SetActive (false);
            FinishLines [2].SetActive (false);
            FinishLines [3].SetActive (false);
            FinishLines [4].SetActive (false);
            FinishLines [5].SetActive (false);
            FinishLines [6].SetActive (false);
            FinishLines [7].SetActive (false);
            FinishLines [8].SetActive (false);
            FinishLines [9].SetActive (false);
            FinishLines [10].SetActive (false);
        }
    }

    void Update ()
    { //	unity update returns void
     
        // Each run of three level numbers maps to section (levelNumber - 1) / 3, e.g. level 14
        // uses Levels[4]. Levels needs 11 entries. Numbers outside 1 to 33 activate no section.
        // Sections are only switched on here, never off.
        if (TrafficDriverLevelSelection.levelNumber == 1 || TrafficDriverLevelSelection.levelNumber == 2 || TrafficDriverLevelSelection.levelNumber == 3) { //if level number is 1,2 or 3
            Levels [0].SetActive (true); // activate first level
        }

        if (TrafficDriverLevelSelection.levelNumber == 4 || TrafficDriverLevelSelection.levelNumber == 5 || TrafficDriverLevelSelection.levelNumber == 6) { //	if level number is 4,5 or 6
            Levels [1].SetActive (true); // activate second level
        }

        if (TrafficDriverLevelSelection.levelNumber == 7 || TrafficDriverLevelSelection.levelNumber == 8 || TrafficDriverLevelSelection.levelNumber == 9) { //	if level number is 7,8 or 9
            Levels [2].SetActive (true); // activate third level
        }

        if (TrafficDriverLevelSelection.levelNumber == 10 || TrafficDriverLevelSelection.levelNumber == 11 || TrafficDriverLevelSelection.levelNumber == 12) { //	if level number is 10,11 or 12
            Levels [3].SetActive (true); // activate fourth level
        }

        if (TrafficDriverLevelSelection.levelNumber == 13 || TrafficDriverLevelSelection.levelNumber == 14 || TrafficDriverLevelSelection.levelNumber == 15) { //	if level number is 13,14 or 15
            Levels [4].SetActive (true); // activate fifth level
        }

        if (TrafficDriverLevelSelection.levelNumber == 16 || TrafficDriverLevelSelection.levelNumber == 17 || TrafficDriverLevelSelection.levelNumber == 18) { //	if level number is 16,17 or 18
            Levels [5].SetActive (true); // activate sixth level
        }

        if (TrafficDriverLevelSelection.levelNumber == 19 || TrafficDriverLevelSelection.levelNumber == 20 || TrafficDriverLevelSelection.levelNumber == 21) { //	if level number is 19,20 or 21
            Levels [6].SetActive (true); // activate seventh level
        }

        if (TrafficDriverLevelSelection.levelNumber == 22 || TrafficDriverLevelSelection.levelNumber == 23 || TrafficDriverLevelSelection.levelNumber == 24) { //	if level number is 22,23 or 24
            Levels [7].SetActive (true); // activate eighth level
        }

        if (TrafficDriverLevelSelection.levelNumber == 25 || TrafficDriverLevelSelection.levelNumber == 26 || TrafficDriverLevelSelection.levelNumber == 27) { //	if level number is 25,26 or 27
            Levels [8].SetActive (true); // activate ninth level
        }

        if (TrafficDriverLevelSelection.levelNumber == 28 || TrafficDriverLevelSelection.levelNumber == 29 || TrafficDriverLevelSelection.levelNumber == 30) { //	if level number is 28,29 or 30
            Levels [9].SetActive (true); // activate tenth level
        }

        if (TrafficDriverLevelSelection.levelNumber == 31 || TrafficDriverLevelSelection.levelNumber == 32 || TrafficDriverLevelSelection.levelNumber == 33) { //	if level number is 31,32 or 33
            Levels [10].SetActive (true); // activate eleventh level
        }

    }
}
