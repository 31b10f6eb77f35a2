/*
 * Step effect that Action.Call finds on the step's caller object and runs, passing the story's
 * audio source.
 */
using UnityEngine;

public interface ICaller
{
    void Call(AudioSource audio);
}
