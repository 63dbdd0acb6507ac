using UnityEngine;
using UnityEngine.EventSystems;

public class DragableUI_Chocolate : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
    public bool isDragging;
    float startX;

    public void OnBeginDrag (PointerEventData eventData) {
        isDragging = true;
        startX = transform.GetComponent<RectTransform> ().localPosition.x;
    }
    /// <summary>
    /// Follows the finger along x; ChocolateButton holds off while isDragging is set.
    /// </summary>
    public void OnDrag (PointerEventData eventData) {
        Vector3 position = transform.GetComponent<RectTransform> ().localPosition;
        position.x += eventData.delta.x;
        transform.GetComponent<RectTransform> ().localPosition = position;
    }
    /// <summary>
    /// A drag that ended left of where it began steps to the next value, one that ended right of it
    /// to the previous; ChocolateButton then glides to the new slot.
    /// </summary>
    public void OnEndDrag (PointerEventData eventData) {
        isDragging = false;
        float endX = transform.GetComponent<RectTransform> ().localPosition.x;
        if (endX < startX) {
            transform.GetComponent<ChocolateButton> ().NextValue ();
        } else if (endX > startX) {
            transform.GetComponent<ChocolateButton> ().PreviousValue ();
        }
    }
}
