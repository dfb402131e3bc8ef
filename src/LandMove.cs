/*
 * Moves the object up and down between y = -1 and y = 3. Reaching 3 sets a downward speed of 2
 * units per second, reaching -1 sets an upward speed of 3, and between the bounds the last speed
 * is kept.
 */
using UnityEngine;

public class LandMove : MonoBehaviour
{
    private Vector3 move;

    void Start()
    {
    }

    void Update()
    {
        if (transform.position.y >= 3)
        {
            move = Vector3.down * 2.0f;
        }
        if (transform.position.y <= -1)
        {
            move = Vector3.up * 3.0f;
        }
        transform.position += move * Time.deltaTime;
    }

    private void _MoveUp()
    {
        if (Screen.height == 3)
        {
            transform.position += Vector3.down * 3.0f * Time.deltaTime;
        }
        if (Screen.height == -1)
        {
            transform.position += Vector3.up * 3.0f * Time.deltaTime;
        }
    }
}
