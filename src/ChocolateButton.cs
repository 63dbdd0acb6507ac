/*
 * Eases a draggable UI element along x toward a target that NextValue and PreviousValue move in
 * 250-unit steps, gated by minValue and maxValue; easing pauses while DragableUI_Chocolate reports
 * dragging, so the finger keeps control.
 */
using UnityEngine;

public class ChocolateButton : MonoBehaviour {
    Vector3 destination;
    public int minValue;
    public int maxValue;
    public float speed;

    private void Start () {
        destination = transform.GetComponent<RectTransform> ().localPosition;
    }
    private void Update () {
        if (!transform.GetComponent<DragableUI_Chocolate> ().isDragging) {
            transform.GetComponent<RectTransform> ().localPosition = Vector3.MoveTowards (transform.GetComponent<RectTransform> ().localPosition, destination, Time.deltaTime * speed);
        }
    }
    internal void NextValue () {
        if (destination.x > minValue)
            destination.x -= 250;
    }

    internal void PreviousValue () {
        if (destination.x < maxValue)
            destination.x += 250;

    }

}
