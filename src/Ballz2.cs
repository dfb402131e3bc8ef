/*
 * Drives a slingshot ball. While the player holds the mouse on it, the ball follows the pointer,
 * clamped to maxStretch from the left band anchor. On release it becomes a dynamic body pushed
 * away from the pull. Update then hides the bands and starts returnBall once per shot while shots
 * remain, which puts the ball back on Point as a kinematic body. BallHealth counts the five shots
 * and drives the shot icons and star rating, while CountBottle, raised through BottlesCount, is
 * compared with 10 to decide win or fail.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Ballz2 : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it refers to the most recently started ball.
    /// </summary>
    public static Ballz2 Instance;
    /// <summary>
    /// Resting spot of the ball: returnBall snaps the ball here and _DragBall measures the pull
    /// length from it.
    /// </summary>
    public GameObject Point;  // he truc

    /// <summary>
    /// Pull length from Point, clamped to maxStretch; it scales the launch force and places the
    /// band endpoint.
    /// </summary>
    public float distance;  // khoang cach
    /// <summary>
    /// Band length from the left anchor, capped at maxStretch; written by _updateLine and zeroed in
    /// returnBall.
    /// </summary>
    public float distanceLine; // khoang cach
    /// <summary>
    /// Largest allowed distance from the left band anchor, compared in squared form against
    /// sqrMagnitude.
    /// </summary>
    public float maxStretch;
    /// <summary>
    /// Copied from the collider radius in Start; half of it pushes the band endpoint past the pull
    /// length.
    /// </summary>
    public float radius;

    private bool touch;

    private Rigidbody2D rigidBody2D;
    /// <summary>
    /// Vector from the left band anchor to the ball; the launch goes the opposite way.
    /// </summary>
    public Vector3 direction;// huong 

    /// <summary>
    /// Ray starting at the left band anchor, reused both to clamp the ball and to place band
    /// endpoints; its direction is reassigned before each use.
    /// </summary>
    private Ray frontCatapultToAsteroid;

    private CircleCollider2D circleCollider2D;

    /// <summary>
    /// Point 0 of each band stays at the line's own transform, and point 1 follows the ball.
    /// </summary>
    public LineRenderer rightLine;  //noi phia sau
    public LineRenderer leftLine; //noi phia truoc


    public TrailRenderer Trail;

    private SpringJoint2D spring;


    public int numberBalls;
    /// <summary>
    /// Compared with the saved "levelUnlock" value, so progress advances only when this level is
    /// the newest unlocked one.
    /// </summary>
    private int idMap = 2;
    public GameObject ballturn1;
    public GameObject ballturn2;
    public GameObject ballturn3;
    public GameObject ballturn4;
    public GameObject ballturn5;

    /// <summary>
    /// Shots left, starting at 5 and lowered by one on each release.
    /// </summary>
    private int BallHealth;
    /// <summary>
    /// Lets only one returnBall run per shot; cleared at the end of returnBall.
    /// </summary>
    private bool checkCoroutine = true;

    public GameObject FallPanel;
    public GameObject WinPanel;
    public int CountBottle;
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;


    void Start()
    {
        // Clears the pause that the win and fail branches leave behind by setting timeScale to 0.
        Time.timeScale = 1;
        Instance = this;

        BallHealth = 5;

        Trail = GetComponent<TrailRenderer>();

        rigidBody2D = GetComponent<Rigidbody2D>();

        circleCollider2D = GetComponent<CircleCollider2D>();

        // Cached so _updateLine can offset the band endpoint by half the radius.
        radius = circleCollider2D.radius;

        this.spring = GetComponent<SpringJoint2D>();

        this._initLine();

    }

    void Update()
    {
        checkWinFalse();
        if (this.touch)  // dang kich vao
        {
            this._DragBall();

        }
        else  // bong tha
        {
            // A dynamic body here means the ball is in flight after a release.
            if (rigidBody2D.bodyType == RigidbodyType2D.Dynamic)
            {
                this.rightLine.enabled = false;
                this.leftLine.enabled = false;
                this.spring.enabled = false;

                // Starts the return only while shots remain; with 0 left the ball stays where it
                // lands and checkWinFalse decides the outcome.
                if (BallHealth > 0 && checkCoroutine)
                {
                    checkCoroutine = false;
                    StartCoroutine(this.returnBall()); // ham 
                }


            }
        }

        // Runs every frame, so the bands track the ball even while it is being dragged.
        this._updateLine();

        this._checkBallTurn();
    }


    private void OnMouseDown()
    {
        // Clicks on a ball in flight are ignored; the ball is kinematic again only after
        // returnBall finishes.
        if (rigidBody2D.bodyType == RigidbodyType2D.Dynamic)
        {
            return;
        }

        this.touch = true;

        this._DragBall();
        Trail.enabled = false;

        Debug.Log(111);
    }

    private void OnMouseUp()
    {
        if (!this.touch)
        {
            return;
        }
        // One shot is spent per release, before the launch, so the matching icon hides on the next
        // Update.
        BallHealth = BallHealth - 1;

        this.touch = false;

        rigidBody2D.bodyType = RigidbodyType2D.Dynamic;

        // Pushes opposite to the pull, scaled by its length: a pull of 2 units gives a force of
        // 1000 along the reversed direction, and a zero pull gives no force.
        rigidBody2D.AddForce(-direction.normalized * distance * 500);

        Trail.enabled = true;

        this.returnBall();
    }



    private void _DragBall()
    {
        // Converts the pointer to world space and sets z to 0 so the ball stays on the 2D plane.
        Vector3 newPostion = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(newPostion.x, newPostion.y, 0);

        // tinh toan khoang cach
        this.distance =
            Vector3.Distance(this.Point.transform.position, this.transform.position);

        // huong tu toa do truoc tren Catapult den transform.position

        this.direction = this.transform.position - this.leftLine.transform.position;

        // Past the limit, the ball is moved back onto the ray from the left anchor at exactly
        // maxStretch. With maxStretch 3 and a pull of 5 units, it lands 3 units out along the same
        // direction and distance becomes 3.
        if (this.direction.sqrMagnitude > maxStretch * maxStretch)
        {
            this.distance = this.maxStretch;
            this.frontCatapultToAsteroid.direction = this.direction;

            this.transform.position = this.frontCatapultToAsteroid.GetPoint(this.maxStretch);

        }

    }


    //khoi tao line ban dau
    private void _initLine()
    {
        // tia tu toa do cua leftLine
        this.leftLine.SetPosition(0, this.leftLine.transform.position);

        this.rightLine.SetPosition(0, this.rightLine.transform.position);

        // Starts with a zero direction; each caller sets direction before calling GetPoint.
        this.frontCatapultToAsteroid = new Ray(this.leftLine.transform.position, Vector2.zero);
    }

    // cap nhat line 
    private void _updateLine()
    {
        // Past the limit, the endpoints stay where the last in-range frame put them.
        if ((this.transform.position - this.leftLine.transform.position).sqrMagnitude > this.maxStretch * this.maxStretch)
        {
            this.distanceLine = this.maxStretch;
        }
        else
        {
            this.distanceLine = Mathf.Sqrt(this.direction.sqrMagnitude);

            this.frontCatapultToAsteroid.direction = this.direction;

            // The endpoint lies along the current direction at the pull length plus half the
            // collider radius, so the band reaches a little beyond the pull.
            Vector3 stretchPostion =
                this.frontCatapultToAsteroid.GetPoint(this.distance + (this.radius / 2));

            this.leftLine.SetPosition(1, stretchPostion);
            this.rightLine.SetPosition(1, stretchPostion);
        }
    }

    /// <summary>
    /// Waits 2 s, lets the camera follow the ball for 1 s, resets the camera and waits 0.5 s more,
    /// so each return takes 3.5 s.
    /// </summary>
    private IEnumerator returnBall()
    {
        yield return new WaitForSeconds(2f);


        CameraController.instance.takePosBall();
        yield return new WaitForSeconds(1f);
        CameraController.instance.resetCamera();
        Debug.Log("22222");
        yield return new WaitForSeconds(0.5f);

        // Switching back to kinematic stops physics from moving the ball and lets OnMouseDown
        // accept the next drag.
        rigidBody2D.bodyType = RigidbodyType2D.Kinematic;
        this.Trail.enabled = false;
        this.rightLine.enabled = true;
        this.leftLine.enabled = true;

        // reset
        this.leftLine.SetPosition(1, leftLine.transform.position);
        this.rightLine.SetPosition(1, rightLine.transform.position);
        this.distance = 0;
        this.distanceLine = 0;

        this.direction = new Vector3(0, 0, 0);

        this.rigidBody2D.angularVelocity = 0;
        // Snaps the ball to Point with rotation and velocities cleared, so the next shot starts
        // from rest.
        this.gameObject.transform.position = this.Point.transform.position;

        this.transform.rotation = Quaternion.Euler(0f, 0f, 0f);

        this.rigidBody2D.velocity = new Vector3(0, 0, 0);
        this.spring.enabled = true;
        // Cleared last, after the ball is fully reset, so Update starts a return only for a new
        // shot.
        checkCoroutine = true;
    }

    /// <summary>
    /// After 5 s, shows the fail panel below 10 bottles or the win panel at 10 or more, then
    /// pauses.
    /// </summary>
    private IEnumerator checkAllBottle()
    {
        yield return new WaitForSeconds(5f);
        if (CountBottle < 10)
        {
            FallPanel.SetActive(true);
            Time.timeScale = 0;
        }
        else if (CountBottle >= 10)
        {
            WinPanel.SetActive(true);
            Time.timeScale = 0;
        }
    }

    /// <summary>
    /// Hides the icon for the shot just spent: at 4 shots left ballturn5 goes, and at 0 ballturn1
    /// goes. Icons are never shown again here.
    /// </summary>
    private void _checkBallTurn()
    {
        if (BallHealth == 4)
        {
            ballturn5.SetActive(false);
        }
        if (BallHealth == 3)
        {
            ballturn4.SetActive(false);
        }

        if (BallHealth == 2)
        {
            ballturn3.SetActive(false);
        }

        if (BallHealth == 1)
        {
            ballturn2.SetActive(false);
        }

        if (BallHealth == 0)
        {
            ballturn1.SetActive(false);
        }
    }

    /// <summary>
    /// With no shots left and fewer than 10 bottles, it starts checkAllBottle, giving the last shot
    /// time to land. At 10 or more bottles it shows the win panel at once.
    /// </summary>
    private void checkWinFalse()
    {
        if (BallHealth == 0 && CountBottle < 10)
        {
            StartCoroutine(checkAllBottle());

        }
        else if (CountBottle >= 10)
        {
            WinPanel.SetActive(true);
            // Stars depend on shots left: 3 or more gives three stars, 2 gives two, and 1 or 0
            // gives one.
            if (BallHealth >= 3)
            {
                Star3.SetActive(true);
            }
            else if (BallHealth == 2)
            {
                Star2.SetActive(true);
            }
            else if (BallHealth < 2)
            {
                Star1.SetActive(true);
            }
            // Level 
            if (PlayerPrefs.GetInt("levelUnlock") == idMap)
            {
                // After the first increment, the saved value no longer equals idMap 2, so later
                // frames do not raise it again.
                SelectMapController.Instance.levelUnlocked++;
                PlayerPrefs.SetInt("levelUnlock", SelectMapController.Instance.levelUnlocked);
            }
            Time.timeScale = 0;
        }
    }


    /// <summary>
    /// Each call adds one bottle toward the 10 needed to win.
    /// </summary>
    public void BottlesCount()
    {
        CountBottle = CountBottle + 1;
    }
    public void NextLevel()
    {
        Application.LoadLevel("Level3");
    }

    public void ResetMap()
    {
        Application.LoadLevel("Level2");
    }

    public void SelectMap()
    {
        Application.LoadLevel("SelectWorldMap");
    }

}
