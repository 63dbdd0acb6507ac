using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Plays the engine's part: builds one scene from src/'s classes, runs about two seconds of frames
// on the engine stand-in and prints what came back.
static class Program {
    /// <summary>
    /// A thirtieth of a second per frame: 3 + 6 + 51 frames add up to 60, which is two seconds of
    /// engine time.
    /// </summary>
    const float Frame = 1f / 30f;
    static readonly Type[] hintTypes = { typeof (DoorOpenInstruction), typeof (DoorOpenInstruction_3), typeof (DoorOpenInstruction_5_1), typeof (DoorOpenInstruction_5_red_1) };

    static void Run (int frames) {
        for (int i = 0; i < frames; i++)
            Engine.Step (Frame);
    }

    /// <summary>
    /// The hint types share no base type shown here, so sprites is set through dynamic and bound at
    /// run time. The sprites are named "&lt;type&gt; off" and "&lt;type&gt; on" so the printout can
    /// tell which one an Image holds.
    /// </summary>
    static GameObject NewHint (Type hintType) {
        GameObject hint = new GameObject (hintType.Name);
        hint.AddComponent<Image> ();
        ((dynamic) hint.AddComponent (hintType)).sprites = new[] { new Sprite { name = hintType.Name + " off" }, new Sprite { name = hintType.Name + " on" } };
        return hint;
    }

    static void Main () {
        new GameObject ("AdManager").AddComponent<AdManager> ();
        // A second AdManager, so the run shows what happens to a duplicate.
        new GameObject ("AdManager copy").AddComponent<AdManager> ();
        GameObject cheese = new GameObject ("Cheese");
        cheese.AddComponent<CheezeMove> ();
        GameObject picker = new GameObject ("Chocolate");
        ChocolateButton button = picker.AddComponent<ChocolateButton> ();
        button.minValue = -500;
        button.maxValue = 0;
        button.speed = 1000f;
        DragableUI_Chocolate drag = picker.AddComponent<DragableUI_Chocolate> ();
        new GameObject ("Cup place").AddComponent<CupPlace> ();
        GameObject[] hints = Array.ConvertAll (hintTypes, NewHint);

        // Engine.Step calls Start only on the frame after a behaviour is added, so
        // AdManager.instance is read only after these frames.
        Run (3);
        AdManager.instance.ShowInterstitial ();
        // The drag moves the picker 120 left. OnEndDrag sees the end x below the start x and calls
        // NextValue.
        drag.OnBeginDrag (new PointerEventData ());
        drag.OnDrag (new PointerEventData { delta = new Vector2 (-120f, 0f) });
        drag.OnEndDrag (new PointerEventData ());
        Run (6);
        // By now each Image must hold a sprite, or reading its name throws.
        string[] firstTicks = Array.ConvertAll (hints, hint => hint.GetComponent<Image> ().sprite.name);
        Run (51);
        Console.WriteLine ("Cheese: y = {0}, active = {1}", cheese.transform.localPosition.y, cheese.activeSelf);
        Console.WriteLine ("Chocolate picker: x = {0}", picker.transform.localPosition.x);

        // Start for these runs in the next frame, in a scene where the first batch has already
        // run.
        GameObject[] laterHints = Array.ConvertAll (hintTypes, NewHint);
        Run (1);
        for (int i = 0; i < hints.Length; i++)
            Console.WriteLine ("{0}: first tick shows {1}; shows on its second start: {2}", hints[i].name, firstTicks[i], laterHints[i].activeSelf);

        // The stub's PlayerPrefs keeps values in memory, so these read back within the same run.
        DataStorage.SetCup1_id (2);
        DataStorage.SetIcreCream1_id (3);
        DataStorage.SetChocolate1_id (1);
        DataStorage.SetRed_id (0.5f);
        DataStorage.SetRestart (true);
        Console.WriteLine ("DataStorage: cup 1 = {0}, ice cream 1 = {1}, chocolate 1 = {2}, red = {3}, restart = {4}", DataStorage.GetCup1_id (), DataStorage.GetIcreCream1_id (), DataStorage.GetChocolate1_id (), DataStorage.GetRed_id (), DataStorage.GetRestart ());
    }
}
