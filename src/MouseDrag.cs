using UnityEngine;

public class MouseDrag : MonoBehaviour
{


    private Vector3 screenPoint;
    private Vector3 offset;
    private float _lockedYPosition;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    // Corre cuando se da click por encima del objecto.
    void OnMouseDown()
    {
        // Its z is the camera distance, reused while dragging to keep the same depth.
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        _lockedYPosition = screenPoint.y;
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Hidden for the whole drag and shown again in OnMouseUp.
        Cursor.visible = false;
    }
    //Corre hasta que se encuentre el cursor pulsado sobre el item.
    void OnMouseDrag()
    {
        Vector3 curPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curWorldPoint = Camera.main.ScreenToWorldPoint(curPosition) + offset;
        // Height stays fixed, so the object slides only horizontally.
        curWorldPoint.y = transform.position.y;

        transform.position = curWorldPoint;
    }

    // Corre cuando se deja de dar click.
    void OnMouseUp()
    {
        Cursor.visible = true;
    }
}
