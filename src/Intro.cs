/*
 * Shows how many endings are unlocked and loads the main scene on Space. An ending counts when
 * PlayerPrefs holds 1 under its endName, which StoryTeller writes on reaching a final step. In the
 * editor, the first run wipes all prefs and sets FirstPlay so that later runs keep them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Intro : MonoBehaviour
{
    [SerializeField] public List<Action> ending;
    [SerializeField] private Text txt;

    private void Awake()
    {
        if(Application.isEditor && PlayerPrefs.GetInt("FirstPlay") == 0)
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("FirstPlay", 1);
            PlayerPrefs.Save();
        }

        // The total of 20 is fixed text and does not follow the size of the ending list.
        txt.text = string.Format("{0} of 20 endings collected", GetLevels());
    }

    int GetLevels()
    {
        int collected = 0;
        foreach (Action level in ending)
        {
            // A missing key reads as 0 and StoryTeller stores 1, so the sum counts unlocked
            // endings; an endName listed twice counts twice.
            collected += PlayerPrefs.GetInt(level.endName);
        }
        return collected;
    }

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene("MainGame");
        }
    }
}
