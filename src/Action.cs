using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One story step as an asset: the words that pick it, the text it prints, and its next steps.
/// </summary>
[CreateAssetMenu(fileName = "Action", menuName = "Mechanics/Action", order = 0)]
public class Action : ScriptableObject
{
    public GameObject caller;

    public string endName;
    //if its the endgame
    public bool final;
    //inputs for player
    public List<string> action;
    /// <summary>
    /// Used by StoryTeller: if this step's outcome is non-empty and that step is not in the story
    /// line yet, concequence plays instead.
    /// </summary>
    public Action required;
    //text to prompt
    public string outcome;
    //if it conditions not matched
    public Action concequence;
    //list of actions to be compared too
    public List<Action> compatable;

    /// <summary>
    /// Does nothing when no caller is set or the object has no ICaller component.
    /// </summary>
    public void Call(AudioSource audio)
    {

        //handle game logic
        if (caller != null)
        {
            ICaller c = caller.GetComponent<ICaller>();

            if (c != null)
            {
                c.Call(audio);
            }
        }
    }
}
