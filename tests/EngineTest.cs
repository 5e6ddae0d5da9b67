using System.Collections.Generic;
using Firebase.RemoteConfig;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, as in Unity, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a fresh engine with the game's scene list, the outside stand-ins reset,
/// and the log kept.
/// </summary>
public abstract class EngineTest
{
    protected readonly List<string> Logs = new List<string>();
    protected readonly List<string> Exceptions = new List<string>();

    protected EngineTest()
    {
        EngineHost.Reset();
        EngineHost.SetScenes(GarageScene.Scenes);
        FirebaseRemoteConfig.Reset();
        RewardedAd.Reset();
        BillingService.Reset();
        GPautentication.Reset();
        Application.logMessageReceived += (condition, stack, type) =>
        {
            Logs.Add(condition);
            if (type == LogType.Exception) Exceptions.Add(condition);
        };
    }

    /// <summary>Makes the named scene active, as a scene load does.</summary>
    protected static void InScene(string name)
    {
        SceneManager.LoadScene(name);
        EngineHost.Frame();
    }

    /// <summary>A new active object with a tag.</summary>
    protected static GameObject Obj(string name, string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }

    /// <summary>The physics engine's trigger: other's collider enters target.</summary>
    protected static void Trigger(GameObject target, GameObject other)
    {
        var collider = other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>();
        target.SendMessage("OnTriggerEnter", collider);
    }

    /// <summary>The physics engine's collision message with other.</summary>
    protected static void Collide(GameObject target, GameObject other, string message = "OnCollisionEnter")
    {
        target.SendMessage(message, new Collision(other));
    }
}
