using UnityEngine;

/// <summary>
/// Holds only two flags for one cup slot; it has no behaviour of its own.
/// </summary>
public class CupPlace : MonoBehaviour {

    public bool isOccupied;
    public bool isFilled;


    private void Start () {


    }

    // Update is called once per frame
    private void Update () {
    }
}
