using UnityEngine;

public class MouseLook : MonoBehaviour
{
    public float sensitivity = 5.0f;


    public Vector2 mouseLook;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        RotateCamera();
    }

    void RotateCamera()
    {
        Vector2 mouseIncrem = new Vector2(Input.GetAxis("Mouse X") * sensitivity * Time.timeScale, Input.GetAxis("Mouse Y") * sensitivity * Time.timeScale);                 // The mouse increment effect the local rotation of the player and the camera

        // The pitch only changes while it stays within 90 degrees up or down; if a step would
        // cross that limit, the whole increment, yaw included, is dropped for that frame.
        if (Mathf.Abs((mouseIncrem.y) + mouseLook.y) < 90)
        {
            mouseLook += mouseIncrem;                  // Adds the increament onto the mouse look so we know what the current mouseLook is. + equals += is the same thing.
        }


        // Pitch is applied to this object around its local x axis and is negated so moving the
        // mouse up looks up.
        transform.localRotation = Quaternion.AngleAxis(-mouseLook.y, Vector3.right);      // That looks down (local rotation), because -mouse.y is expressing the value downwards, and the math is AngleAxis which stores the specific value of mouseLook.y (negative value) and Vector3.right is storing value on x-axis, in this case mouseLook.x holds the value on the x-axis

        // Yaw turns the parent, the player body, so movement follows the view direction.
        transform.parent.localRotation = Quaternion.AngleAxis(mouseLook.x, transform.parent.up);       // rotate the Player left and right (Wherever the direction the player wants to go)
    }
}
