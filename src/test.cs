/*
 * MonoBehaviour with empty Start and Update, so it has no effect.
 */
using Heyzap;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.UI;
using PlayFab;

public class test : MonoBehaviour {


    void Start()
    { 
    }
    private void Update()
    {
    }
}
