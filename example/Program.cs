using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does the Unity player's part. It hands the engine the scene list, builds the Garage
/// scene, runs the frames and prints the screen. Each line on standard input names a garage button
/// (a public garage method such as right, play, buyCar) or escape (the back key).
/// </summary>
public static class Program
{
    public static void Main()
    {
        EngineHost.SetScenes(GarageScene.Scenes);
        SceneManager.sceneLoaded += (scene, mode) => { if (scene.buildIndex == 0) GarageScene.Build(); };
        GarageScene.Build();
        EngineHost.Run(6f);
        Show();

        string line;
        while (!EngineHost.HasQuit && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0) continue;
            Console.WriteLine("> " + line);
            if (line == "escape")
                Input.SetKeyUp(KeyCode.Escape);
            else
                Tap(line);
            EngineHost.Run(1f);
            Show();
        }
    }

    static void Tap(string button)
    {
        var method = typeof(garage).GetMethod(button, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
        if (method == null) { Console.WriteLine("no garage button named " + button); return; }
        if (garage.Instance == null) { Console.WriteLine("the garage is not on screen"); return; }
        try { method.Invoke(garage.Instance, null); }
        catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
    }

    static void Show()
    {
        if (EngineHost.HasQuit) Console.WriteLine("(the game has quit)");
        else if (SceneManager.GetActiveScene().buildIndex == 0) Console.WriteLine(GarageScene.Screen());
        else Console.WriteLine("[" + SceneManager.GetActiveScene().name + "] the level is loaded");
    }
}
