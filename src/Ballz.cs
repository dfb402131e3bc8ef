/*
 * Drives the slingshot ball. While the pointer holds it, the ball follows the pointer, kept within
 * maxStretch of the left band anchor, and the two band lines follow it. On release it spends one
 * shot, turns Dynamic and is launched opposite the pull. Once it is Dynamic with shots left,
 * Update starts returnBall, which after two seconds puts it back on Point as a Kinematic body with
 * its bands and spring on again. GameManager reads BallHealth to detect a loss, and
 * CameraController follows the ball while the spring is off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Ballz : MonoBehaviour {
    public static Ballz Instance;
    public GameObject Point;
    /// <summary>
    /// Pull length from Point to the ball, capped at maxStretch; it scales the launch force and the
    /// band length.
    /// </summary>
    public float distance;
    public float distanceLine;
    /// <summary>
    /// Largest allowed pull, measured from leftLine's position; its square is compared with
    /// sqrMagnitude so no square root is needed.
    /// </summary>
    public float maxStretch;
    public float radius;


    bool touch = false;
    Rigidbody2D rigidBody2D;
    public Vector3 direction;
    Ray frontCatapultToAsteroid;
    CircleCollider2D circleCollider2D;
    public LineRenderer rightLine;
    public LineRenderer leftLine;
    public TrailRenderer Trail;
    SpringJoint2D spring;
    /// <summary>
    /// Shots left; the value set in the Inspector also decides how many icons BallTurnControl
    /// shows.
    /// </summary>
    public int BallHealth;
    
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;

    private bool _checktouch;
    /// <summary>
    /// Keeps Update from starting returnBall again on every frame while one is already waiting.
    /// </summary>
    private bool checkCoroutine;
    private int idMap = 1;

    void Awake()
    {
        Instance = this;
        Time.timeScale = 1;
    }

    void Start () {
        checkCoroutine = true;
        _checktouch = true;
		
        Trail = GetComponent<TrailRenderer>();

        rigidBody2D = GetComponent<Rigidbody2D>();
        circleCollider2D = GetComponent<CircleCollider2D>();
        // The large radius while waiting makes the ball easy to grab; it shrinks to 0.3 on
        // release.
        circleCollider2D.radius = 2;
        spring = GetComponent<SpringJoint2D>();
        // BallTurnControl.Instance is set in that object's Awake, so it exists by the time this
        // Start runs.
        BallTurnControl.Instance.Init(BallHealth);
        _initLine();
	}
	


	// Update is called once per frame
	void Update () {
        if (touch)
        {
            _DragBall();
        }
        else {
            // Only a launched ball with shots left is returned; after the last shot the ball stays
            // in flight so GameManager can judge the result.
            if (rigidBody2D.bodyType == RigidbodyType2D.Dynamic && BallHealth > 0)
            {
                rightLine.enabled = false;
                leftLine.enabled = false;
                spring.enabled = false;
                if (checkCoroutine)
                {
                    StartCoroutine(returnBall());
                    checkCoroutine = false;
                }
            }
        }
        _updateLine();
    }


    /// <summary>
    /// Pressing the ball while it waits on Point starts the drag and hides the trail so the pull
    /// itself is not drawn.
    /// </summary>
    void OnMouseDown()
    {
        if (!_checktouch)
        {
            return;
        }
        touch = true;
        _DragBall();
        Trail.enabled = false;
    }
    void OnMouseUp()
    {
        if (!touch)
        {
            return;
        }
        circleCollider2D.radius = 0.3f;
        // Every release costs one shot and removes one icon, however short the pull.
        BallHealth -= 1;
        BallTurnControl.Instance.DeleteBall();
        touch = false;
        rigidBody2D.bodyType = RigidbodyType2D.Dynamic;
        // The force is -direction.normalized * distance * 600, so a full pull of 2 units to the
        // left with maxStretch 2 pushes right with 2 * 600 = 1200.
        rigidBody2D.AddForce(-direction.normalized * distance * 600);
        Trail.enabled = true;
        returnBall();
        _checktouch = false;
        CameraController.instance.takePosBall();
        rightLine.enabled = false;
        leftLine.enabled = false;
        spring.enabled = false;
        
    }
    /// <summary>
    /// Moves the ball to the pointer at z 0. If it lies more than maxStretch from leftLine, the ray
    /// from leftLine along the pull places it exactly maxStretch out and distance is capped. For
    /// example, with maxStretch 3 a pointer 5 units away is pulled back to 3 units along the same
    /// line.
    /// </summary>
    void _DragBall()
    {
        Vector3 mouseWorldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(mouseWorldPoint.x, mouseWorldPoint.y, 0);
        distance = Vector3.Distance(Point.transform.position, transform.position);
        direction = transform.position - leftLine.transform.position;
        if (direction.sqrMagnitude > maxStretch * maxStretch)
        {
            distance = maxStretch;
	        frontCatapultToAsteroid.direction = direction;
            transform.position = frontCatapultToAsteroid.GetPoint(maxStretch);
        }
    }

    /// <summary>
    /// Pins each band's first point at its own anchor and starts the ray at leftLine; _DragBall and
    /// _updateLine later aim the ray along the pull.
    /// </summary>
    void _initLine()
    {
        leftLine.SetPosition(0, leftLine.transform.position);
        rightLine.SetPosition(0, rightLine.transform.position);
        frontCatapultToAsteroid = new Ray(leftLine.transform.position, Vector2.zero);
    }
    /// <summary>
    /// Beyond maxStretch it only records distanceLine. Within range it moves both bands' free ends
    /// to the point distance + radius along the pull, so the bands reach past the ball by radius.
    /// </summary>
    void _updateLine()
    {
        if ((transform.position - leftLine.transform.position).sqrMagnitude > maxStretch * maxStretch)
        {
            distanceLine = maxStretch;
        }
        else
        {
            distanceLine = Mathf.Sqrt(direction.sqrMagnitude);
        
        frontCatapultToAsteroid.direction = direction;
        Vector3 holdPoint = frontCatapultToAsteroid.GetPoint(distance + radius);
            leftLine.SetPosition(1, holdPoint);
        rightLine.SetPosition(1, holdPoint);
        }
    }


    /// <summary>
    /// After two seconds it resets the ball to Point: Kinematic with no velocity or spin, upright,
    /// with both bands collapsed to their anchors. The spring and the large grab radius come back,
    /// and the camera is asked to slide back. checkCoroutine is set true last, so the next launch
    /// can schedule a new return.
    /// </summary>
    IEnumerator returnBall()
    {
        
        yield return new WaitForSeconds(2);
        rigidBody2D.bodyType = RigidbodyType2D.Kinematic;
        Trail.enabled = false;
        rightLine.enabled = true;
        leftLine.enabled = true;
        leftLine.SetPosition(1, leftLine.transform.position);
        rightLine.SetPosition(1, rightLine.transform.position);
        distance = 0;
        distanceLine = 0;
        direction = new Vector3(0, 0, 0);
        rigidBody2D.angularVelocity = 0;
        gameObject.transform.position = Point.transform.position;
        this.transform.rotation = Quaternion.Euler(0, 0, 0);
        rigidBody2D.velocity = new Vector3(0, 0, 0);
        spring.enabled = true;
        circleCollider2D.radius = 2;
        _checktouch = true;
        CameraController.instance.resetCamera();
        Debug.Log("11111");
        checkCoroutine = true;
    }

    /// <summary>
    /// Loads the next scene by build index, so the levels must follow each other in build order.
    /// </summary>
    public void NextLevel()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    /// <summary>
    /// Reloading the current index restarts the level with fresh shots and bottles.
    /// </summary>
    public void ResetMap()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
    public void SelectMap()
    {
        Application.LoadLevel("SelectWorldMap");

    }
}
