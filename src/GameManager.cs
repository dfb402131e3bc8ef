/*
 * Tracks the live bottles in ListBottle; BottleController instances add themselves on Start and
 * remove themselves when they hit the ground. Every frame it checks for a win (no bottles left) or
 * an out-of-shots state read from Ballz.Instance.BallHealth. It then shows the matching panel and
 * afterwards freezes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {

    public static GameManager Instance;
    public GameObject WinPanel;
    public GameObject LosePanel;

    public List<GameObject> ListBottle;
    public GameObject breakBottle;

    void Star()
    {
        Time.timeScale = 1;

    }

    // Update is called once per frame
    void Update () {
        CheckWinFall();
    }

    private void Awake()
    {
        Instance = this;
        // The list is created in Awake so that bottles registering in their own Start always find
        // it ready.
        ListBottle = new List<GameObject>();
    }

    public void AddBottleToList(GameObject obj)
    {
        ListBottle.Add(obj);
    }
    public void ReMoveListBottle(GameObject obj)
    {
        ListBottle.Remove(obj);
    }

    void CheckWinFall()
    {
        if (ListBottle.Count <= 0)
        {
            WinPanel.SetActive(true);
            StartCoroutine(timeScale());
        }
        else if (ListBottle.Count > 0 && Ballz.Instance.BallHealth == 0)
        {
            StartCoroutine(checkEnd());
            StartCoroutine(timeScale());
        }
    }

    /// <summary>
    /// The four-second wait lets the last shot settle, and bottles that fall during it still count,
    /// so the panel shows the final result.
    /// </summary>
    IEnumerator checkEnd()
    {

        yield return new WaitForSeconds(4f);
        if (ListBottle.Count <= 0)
        {
            WinPanel.SetActive(true);
        }
        else
        {

            LosePanel.SetActive(true);

        }
        
    }

    IEnumerator timeScale()
    {
        if (ListBottle.Count <= 0)
        {
            yield return new WaitForSeconds(1f);
            Time.timeScale = 0;
        }
        else
        {
            yield return new WaitForSeconds(4f);
            Time.timeScale = 0;
        }
    }
}
