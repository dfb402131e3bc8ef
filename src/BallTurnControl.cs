/*
 * Shows the remaining shots as a row of ball icons: Init spawns one icon per shot, each one unit
 * further right of this object, and DeleteBall removes the rightmost icon each time a shot is
 * fired.
 */
using System.Collections.Generic;
using UnityEngine;

public class BallTurnControl : MonoBehaviour {

    public GameObject ball;
    
    
    List<GameObject> ballList;

    public static BallTurnControl Instance;
    private void Awake()
    {
        Instance = this;
    }

    public void Init(int value)
    {
        ballList = new List<GameObject>();
        for (int i = 0; i < value; i++)
        {
            GameObject ballIn = Instantiate(ball, transform.position + new Vector3(i, 0, 0), Quaternion.identity);
            ballList.Add(ballIn);
        }
    }
    
    public void DeleteBall()
    {
        Destroy(ballList[ballList.Count-1]);
        ballList.RemoveAt(ballList.Count-1);
    }
}
