using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Matches typed text against Action assets, plays their outcome and scene logic, and records
/// endings.
/// </summary>
public class StoryTeller : MonoBehaviour
{
    //arrays of things //you are not supposed to understand anything
    [SerializeField] private List<Action> starterPack;
    [SerializeField] private InputField field;
    /// <summary>
    /// One-off lines that print and act without advancing the story.
    /// </summary>
    [SerializeField] private List<Action> cosmetics;


    /// <summary>
    /// Delay in seconds between typed characters; 0 still waits one frame per character.
    /// </summary>
    [SerializeField][Range(0,1)]private float textSpeed;
    Action current = null;
    Action currentCosmetic = null;

    [SerializeField] private Text txt;

    /// <summary>
    /// The last step shown; a step is printed and acted out only when it differs from this.
    /// </summary>
    Action prev = null;

    /// <summary>
    /// Every accepted step in order; required checks look here.
    /// </summary>
    List<Action> StoryLine;
    private AudioSource audio;
    bool contains = false;

    Action elseAction = null;

    //intro stuff

    bool end = false;

    /// <summary>
    /// Saves endings before loading the title scene, so its counter sees them.
    /// </summary>
    public void Restart()
    {
        PlayerPrefs.Save();
        Cursor.visible = true;
        SceneManager.LoadScene("Intro");
    }


    //intro handleing
    void Start()
    {
        // Places characters directly; the friend move repeats GameControl.Start.
        GameControl.inst.player.Move(Location.Middle);
        GameControl.inst.friend.Move(Location.MiddleBlack);
        GameControl.inst.cop.Move(Location.BehindDoor);

        audio = gameObject.GetComponent<AudioSource>();
        Cursor.visible = false;
        //clear input feild
        field.Select();
        field.ActivateInputField();
        //clear endings
        {
            // A fresh list each run; the state reset matters because the scene is reloaded on
            // restart.
            StoryLine = new List<Action>();
            current = null;
            currentCosmetic = null;
            prev = null;
            StoryLine.Clear();
            contains = false;
            elseAction = null;
            end = false;
        }

        //first text
        txt.text = "Your homie came home with a dead body. HIDE IT!!!";
        field.enabled = true;
    }

    void Update()
    {
        // After a final step only Space and R are handled; the input field is disabled.
        if(end) 
        { 
            if(Input.GetKeyDown(KeyCode.Space))
            {
                // current is the final step here, so its endName is the one unlocked.
                txt.text = "Your ending: " + current.endName + ". Press r to restart";
            }

            //restart crpps
            if(Input.GetKeyDown(KeyCode.R))
            {
                Restart();
            }
        }
    }


    //called everytime inputfeild enter gets pressed
    public void onEnter(string answer)
    {
        //focus textbox
        TextBoxFocus();

        //check if not empty
        if (!string.IsNullOrWhiteSpace(answer))
        {
            CheckCosmetics(answer);

            // A matched cosmetic takes the whole turn; the story step is not evaluated.
            if (currentCosmetic == null)
            {
                //if its lookinh for the very first one
                if (current == null)
                {
                    FirstTimeAction(answer);
                }
                else
                {
                    GetAction(answer);
                }
            }
        }

        // Runs even for blank input, which only reprints nothing because current equals prev.
        PrintAction();

    }

    //focus textbox
    void TextBoxFocus()
    {
        field.Select();
        field.ActivateInputField();
    }

    /// <summary>
    /// Prints and runs a step only when it changed, then shows any cosmetic on top.
    /// </summary>
    void PrintAction()
    {
        //found a right ending
        if (current != null)
        {
            //if not printed
            if (prev == null || current != prev)
            {
                //remove what's on text box
                txt.text = "";
                //type out text, stopping the last step's typing first
                StopAllCoroutines();
                StartCoroutine(PrintableText());
                //call the actions' logic
                current.Call(audio);
            }

            prev = current;

            //add the previously accepteed action to story line
            StoryLine.Add(prev);

            //stop the game
            if (current.final == true)
            {
                // Ending names are the PlayerPrefs keys that Intro adds up; unlocking twice keeps
                // the value 1.
                PlayerPrefs.SetInt(current.endName, 1);

                field.enabled = false;
                end = true;
            }
        }
        

        //cosmetics
        if(currentCosmetic != null )
        {
            // The cosmetic overwrites the text box and stops any typing of the story step.
            StopAllCoroutines();
            txt.text = currentCosmetic.outcome;
            currentCosmetic.Call(audio);
        }
        // Cleared every turn so a cosmetic lasts one entry only.
        currentCosmetic = null;

        //focus textbox
        TextBoxFocus();
    }

    IEnumerator PrintableText()
    {
        // Reads current on each step; a new step stops this typing before its own starts.
        for(int i = 0; i< current.outcome.Length; i++)
        {
            txt.text += current.outcome[i];
            yield return new WaitForSeconds(textSpeed);
        }
    }


    /// <summary>
    /// Looks only in the current step's follow-ups; an exact lowercase match wins over an else
    /// entry.
    /// </summary>
    void GetAction(string answer)
    {
        //search for action in compatable list with affirmed
        foreach (Action a in current.compatable)
        {
            foreach (string c in a.action)
            {
                // The typed text is lowercased but not trimmed, so stored words must be lowercase
                // with no extra spaces.
                if (c == answer.ToLower())
                {
                    contains = true;
                    //handle consequence
                    current = a;

                    // required must be assigned; an empty outcome marks it as "no requirement".
                    if (!string.IsNullOrEmpty(a.required.outcome))
                    {
                        if(!StoryLine.Contains(a.required))
                        {
                            // Requirement not met yet: play the consequence step instead.
                            current = a.concequence;
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else if(c.Contains("else"))
                {
                    // An else entry seen before the match is kept only as a fallback; a later
                    // exact match wins.
                    elseAction = a;
                }
            }
            if (contains)
            {
                break;
            }
        }


        // No match and no else leaves current as it was, so nothing new prints.
        if(!contains)
        {
            if(elseAction != null)
            {
                current = elseAction;

            }
        }
        // Cleared so the next turn does not reuse this turn's fallback.
        elseAction = null;
        contains = false;
    }



    void CheckCosmetics(string answer)
    {

        //search for cosmetics
        foreach (Action s in cosmetics)
        {
            foreach (string f in s.action)
            {
                // Compared as typed, without lowercasing, unlike story steps; the last matching
                // cosmetic wins.
                if (answer == f)
                {
                    currentCosmetic = s;
                }
            }
        }
    }

    /// <summary>
    /// Search over the starter steps; every entry is checked, so a later match overrides an earlier
    /// one or an else, and an else never overrides a match.
    /// </summary>
    void FirstTimeAction(string answer)
    {
        //search for first time actiona
        foreach (Action action in starterPack)
        {
            foreach (string act in action.action)
            {
                //if found
                if (act == answer.ToLower())
                {
                    if (!string.IsNullOrEmpty(action.required.outcome))
                    {
                        // An empty story line means nothing is met yet, so the consequence plays.
                        if (StoryLine.Count == 0 || !StoryLine.Contains(action.required))
                        {
                            current = action.concequence;
                        }
                        else
                        {
                            current = action;
                        }
                    }
                    else
                    {
                        current = action;
                    }
                }
                //if else was found and no match has set current yet
                else if (act == "else" && current == null)
                {
                    current = action;
                }
            }
        }
    }
}
