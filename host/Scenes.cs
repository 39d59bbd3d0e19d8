// The engine's part for the scenes that are not shipped: each builder creates the scene's root
// objects with their components, as the scene would, and gives every reference the scene would
// have set in the inspector a blank placeholder. The stand-in then runs Awake, OnEnable, Start and
// the frame loop.
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("loading", BuildLoading);
    }

    static void BuildLoading()
    {
        var loading = Engine.Blank<Loading>("Loading");
        loading.soundIntro = Engine.Blank<AudioSource>("soundIntro");
        loading.circularLogo = Engine.Blank("circularLogo");
        loading.shadowCircular = Engine.Blank("shadowCircular");
        loading.shadownName = Engine.Blank("shadownName");
        loading.gameName = Engine.Blank("gameName");
    }
}
