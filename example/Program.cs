/*
 * Starts the game as the Unity engine would, on the engine stand-in, and plays one session: the
 * main menu, Play, the loading screen, the map, then Level1 until it ends. The host's physics part
 * is here too: each bottle that the ball's flight passes falls onto the Ground.
 */
using System;
using System.Linq;
using UnityEngine;

Scenes.Start();
Scenes.Open("MainMenu");
Console.WriteLine("> Main menu: Play");
GameObject.Find("MenuDemoControl").GetComponent<MenuDemoControl>().Play();
Scenes.Wait(4.9f);
Console.WriteLine("> Loading screen after 4.9 s: " + (GameObject.Find("Loading") != null ? "still showing" : "gone"));
Scenes.Wait(0.2f);
Console.WriteLine("> Map: the level 1 button");
GameObject.Find("Level1Button").GetComponent<Button1>().OnClick1(1);
Scenes.Wait(0.1f);

GameObject ground = GameObject.Find("Ground");
GameManager manager = GameManager.Instance;
Func<bool> ended = () => manager.WinPanel.activeSelf || manager.LosePanel.activeSelf;
Vector3[] pulls = { new Vector3(-8, -0.7f), new Vector3(-8, -1.5f), new Vector3(-8, -0.5f) };
for (int shot = 0; shot < pulls.Length && !ended(); shot++)
{
    GameObject ball = Ballz.Instance.gameObject;
    Input.mousePosition = ball.transform.position;
    ball.SendMessage("OnMouseDown");
    Input.mousePosition = pulls[shot];
    Scenes.Wait(0.1f);
    ball.SendMessage("OnMouseUp");
    Console.WriteLine("> Shot " + (shot + 1) + " from " + ball.transform.position + ", " + Ballz.Instance.BallHealth + " left");
    for (int frame = 0; frame < 100 && !ended(); frame++)
    {
        Host.Step(0.05f);
        foreach (GameObject bottle in manager.ListBottle.Where(b => Vector3.Distance(b.transform.position, ball.transform.position) < 1.2f).ToList())
        {
            Console.WriteLine("> The ball knocks down the bottle at " + bottle.transform.position);
            bottle.SendMessage("OnCollisionEnter2D", new Collision2D(ground));
        }
    }
}
Console.WriteLine("> Level 1 ends on " + (manager.WinPanel.activeSelf ? "WinPanel" : "LosePanel"));
