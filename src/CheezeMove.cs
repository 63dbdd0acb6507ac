/*
 * Slides the UI element straight down toward a point 10000 units below its start, at 500 units per
 * second, and deactivates it 0.75 seconds after Start, about 375 units down.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheezeMove : MonoBehaviour {
    Vector3 destination;

    private void Start () {
        Invoke ("DeactivateObject", 0.75f);
        destination = transform.GetComponent<RectTransform> ().localPosition;
        destination.y -= 10000;
    }
    private void Update () {
        transform.GetComponent<RectTransform> ().localPosition = Vector3.MoveTowards (transform.GetComponent<RectTransform> ().localPosition, destination, Time.deltaTime * 500);
    }
    void DeactivateObject () {
        gameObject.SetActive (false);
    }
}
