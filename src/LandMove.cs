using UnityEngine;

public class LandMove : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        if (transform.position.y == 3)
        {
            transform.position += Vector3.down * 2.0f * Time.deltaTime;
        }
        if (transform.position.y == -1)
        {
            transform.position += Vector3.up * 3.0f * Time.deltaTime;
        }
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
