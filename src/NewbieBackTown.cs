/*
 * Exposes a static instance and two coroutines that end on their first step, with only
 * _UserBackTown logging first.
 */
using UnityEngine;
using System.Collections;

public class NewbieBackTown : MonoBehaviour
{
    public static NewbieBackTown instance;
    static GameObject effect;
    static GameObject me;
    public bool IsPlaying;

    void Awake()
    {
        // Each Awake overwrites instance, so the last component to wake is the one reached.
        instance = this;
    }
    public IEnumerator _UserBackTown()
    {
        Debug.Log("UserBackTown");
        yield break;
    }
    public IEnumerator _UserGoBack()
    {
        yield break;
    }
}
