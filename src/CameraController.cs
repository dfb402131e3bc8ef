/*
 * Keeps the camera following the ball horizontally while the spring is disabled. It holds the
 * starting offset and clamps x between leftMarker and rightMarker. resetCamera makes the camera
 * glide back to (-1, 1, -10) at 20 units per second.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {
    public static CameraController instance;
    public Transform leftMarker;
    public Transform rightMarker;
    public SpringJoint2D asteroidSpring;
    
    Vector3 distance;
    bool _checkResetCamera = false;
    // Use this for initialization
    void Start () {
        instance = this;
        // The offset is taken once at Start, while the ball sits on the slingshot, so following
        // keeps the ball at that same horizontal offset from the camera.
        distance = asteroidSpring.transform.position - this.transform.position;

    }
	
	// Update is called once per frame
	void Update () {
        if (_checkResetCamera)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(-1,1,-10), 20 * Time.deltaTime);
        }
        if (this.transform.position.x == -1)
        {
            if(this.transform.position.y == 1)
            {
                _checkResetCamera = false;
            }
        }
        takePosBall();
    }
    public void resetCamera()
    {
        _checkResetCamera = true;
    }

    public void takePosBall() {

        float position = asteroidSpring.transform.position.x - distance.x;
        if (asteroidSpring.enabled == false)
        {
            transform.position = new Vector3(Mathf.Clamp(position, leftMarker.position.x, rightMarker.position.x), transform.position.y, transform.position.z);
        }
    }

}
