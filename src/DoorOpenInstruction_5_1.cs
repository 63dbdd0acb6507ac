/*
 * Runs a blinking hint only on its first ever Start, writing a PlayerPrefs flag and alternating
 * two sprites every quarter second; any later Start finds the flag and hides it.
 */
using UnityEngine;

public class DoorOpenInstruction_5_1 : MonoBehaviour {
    public Sprite[] sprites;
    private int spriteCounter;
    private void Start () {
        if (!PlayerPrefs.HasKey ("DoorOpenInstruction_5_1")) {
            PlayerPrefs.SetInt ("DoorOpenInstruction_5_1", 1);

            spriteCounter = 0;
            InvokeRepeating ("ChangeSprite", 0.25f, 0.25f);
        } else {
            gameObject.SetActive (false);
        }
    }
    void ChangeSprite () {
        // Odd counts show sprites[1] and even counts sprites[0], so the first tick, with the count
        // at 1, shows sprites[1].
        spriteCounter++;
        if (spriteCounter % 2 == 0) {
            transform.GetComponent<UnityEngine.UI.Image> ().sprite = sprites[0];
        } else {
            transform.GetComponent<UnityEngine.UI.Image> ().sprite = sprites[1];
        }
    }
}
