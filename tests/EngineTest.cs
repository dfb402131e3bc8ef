using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a clean engine with the game's scenes, and reads the log.</summary>
public abstract class EngineTest
{
    protected readonly StringWriter log = new StringWriter();

    protected EngineTest()
    {
        Scenes.Start();
        ConstantSdk.listMoreApp = null;
        AudioControl.enbaleSound = true;
        RateGameCallColtrol.Instance = null;
        Console.SetOut(log);
    }

    /// <summary>Presses the ball, drags it to the point and releases it, as a player would.</summary>
    protected static void Shoot(GameObject ball, Vector3 to)
    {
        Input.mousePosition = ball.transform.position;
        ball.SendMessage("OnMouseDown");
        Input.mousePosition = to;
        Scenes.Wait(0.1f);
        ball.SendMessage("OnMouseUp");
    }
}
