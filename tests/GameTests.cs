using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's scene, clock and PlayerPrefs are static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {
    /// <summary>
    /// Console.Out is restored in finally, so a failing assertion inside frames does not leave
    /// later output redirected.
    /// </summary>
    static string Run (Action frames) {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter ();
        Console.SetOut (output);
        try {
            frames ();
        } finally {
            Console.SetOut (console);
        }
        return output.ToString ();
    }

    [Fact]
    public void AdManagerStartsOnceAndShowsTheInterstitialAfterOneSecond () {
        AdManager first = new GameObject ("AdManager").AddComponent<AdManager> ();
        AdManager copy = new GameObject ("AdManager copy").AddComponent<AdManager> ();
        // This first half-second step gives both AdManagers their Start. The test expects one
        // initialise line and one preload line in total, and expects the first object to become
        // instance.
        string started = Run (() => Engine.Step (0.5f));
        Assert.Equal ("AppLovin: SDK initialised\nAppLovin: interstitial preloaded\n", started.Replace ("\r", ""));
        Assert.Same (first, AdManager.instance);
        // This relies on the stub's == operator, which makes a destroyed GameObject equal null.
        Assert.True (copy.gameObject == null);

        AdManager.instance.ShowInterstitial ();
        // The show is expected one second after the call: at half a second nothing has printed,
        // and at one second the line appears. The clock is a double and the steps are 0.5, so the
        // sums are exact.
        Assert.Equal ("", Run (() => Engine.Step (0.5f)));
        Assert.Contains ("interstitial shown", Run (() => Engine.Step (0.5f)));
    }

    [Fact]
    public void CheeseFallsAndHidesAfterThreeQuartersOfASecond () {
        GameObject cheese = new GameObject ("Cheese");
        cheese.transform.localPosition = new Vector3 (0f, 100f, 0f);
        cheese.AddComponent<CheezeMove> ();
        Engine.Step (0.25f);
        Engine.Step (0.25f);
        // 3 is the decimal precision. From y = 100 the cheese is expected at -150 after two
        // Updates of 0.25 s each.
        Assert.Equal (-150f, cheese.transform.localPosition.y, 3);
        Assert.True (cheese.activeSelf);
        Engine.Step (0.25f);
        Engine.Step (0.25f);
        Assert.False (cheese.activeSelf);
    }

    [Fact]
    public void ChocolatePickerStepsBetweenItsBoundsWhenDragged () {
        GameObject picker = new GameObject ("Chocolate");
        ChocolateButton button = picker.AddComponent<ChocolateButton> ();
        button.minValue = -250;
        button.maxValue = 0;
        button.speed = 1000f;
        DragableUI_Chocolate drag = picker.AddComponent<DragableUI_Chocolate> ();
        // One step first, so ChocolateButton's Start has run before any drag.
        Engine.Step (0.25f);
        // With bounds -250 and 0, a left drag is expected to land on -250. A second left drag
        // stays there at the bound, and a right drag returns to 0.
        Assert.Equal (-250f, DragAndRelease (drag, -100f));
        Assert.Equal (-250f, DragAndRelease (drag, -100f));
        Assert.Equal (0f, DragAndRelease (drag, 100f));
    }

    // Drags by dx, checks the picker is not pulled back while held, releases it and lets it glide.
    static float DragAndRelease (DragableUI_Chocolate drag, float dx) {
        float before = drag.transform.localPosition.x;
        drag.OnBeginDrag (new PointerEventData ());
        drag.OnDrag (new PointerEventData { delta = new Vector2 (dx, 0f) });
        Engine.Step (0.25f);
        // isDragging is set during this step, so the Update must leave the picker where the drag
        // put it.
        Assert.Equal (before + dx, drag.transform.localPosition.x);
        drag.OnEndDrag (new PointerEventData ());
        // Both frames after release are given for the glide, and the returned x is expected to be
        // the new slot.
        Engine.Step (0.25f);
        Engine.Step (0.25f);
        return drag.transform.localPosition.x;
    }

    [Fact]
    public void DataStorageReadsDefaultsThenWhatWasSaved () {
        Assert.Equal (0, DataStorage.GetCup1_id ());
        Assert.Equal (0, DataStorage.GetIcreCream2_id ());
        Assert.Equal (-1, DataStorage.GetChocolate3_id ());
        Assert.Equal (0f, DataStorage.GetGreen_id ());
        Assert.False (DataStorage.GetRestart ());

        DataStorage.SetCup1_id (3);
        DataStorage.SetIcreCream2_id (2);
        DataStorage.SetChocolate3_id (0);
        DataStorage.SetGreen_id (0.5f);
        DataStorage.SetRestart (true);
        Assert.Equal (3, DataStorage.GetCup1_id ());
        Assert.Equal (2, DataStorage.GetIcreCream2_id ());
        Assert.Equal (0, DataStorage.GetChocolate3_id ());
        Assert.Equal (0.5f, DataStorage.GetGreen_id ());
        Assert.True (DataStorage.GetRestart ());
    }

    [Theory]
    [InlineData (typeof (DoorOpenInstruction))]
    [InlineData (typeof (DoorOpenInstruction_3))]
    [InlineData (typeof (DoorOpenInstruction_5_1))]
    [InlineData (typeof (DoorOpenInstruction_5_red_1))]
    public void HintBlinksOnTheFirstStartOnly (Type hintType) {
        Sprite off = new Sprite { name = "off" }, on = new Sprite { name = "on" };
        GameObject first = NewHint (hintType, off, on);
        Image image = first.GetComponent<Image> ();
        // The test expects no sprite after the first quarter second, "on" at half a second and
        // "off" at three quarters.
        Engine.Step (0.25f);
        Assert.Null (image.sprite);
        Engine.Step (0.25f);
        Assert.Same (on, image.sprite);
        Engine.Step (0.25f);
        Assert.Same (off, image.sprite);

        // Built after the first hint has run, this second instance is expected to hide itself on
        // its Start, while the first stays visible.
        GameObject later = NewHint (hintType, off, on);
        Engine.Step (0.25f);
        Assert.False (later.activeSelf);
        Assert.True (first.activeSelf);
    }

    /// <summary>
    /// Both hints of a case share the same two Sprite objects, so Assert.Same can compare them. The
    /// off sprite goes first in the array.
    /// </summary>
    static GameObject NewHint (Type hintType, Sprite off, Sprite on) {
        GameObject hint = new GameObject (hintType.Name);
        hint.AddComponent<Image> ();
        ((dynamic) hint.AddComponent (hintType)).sprites = new[] { off, on };
        return hint;
    }
}
