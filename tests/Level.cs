using UnityEngine;
using Xunit;

// The stand-in's state is static: one test at a time, each from an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A level as the engine holds it: the player, tagged "Player" with a Collider, and what each test places beside it.
public abstract class Level
{
    protected readonly GameObject player;
    protected readonly Collider stranger;

    protected Level()
    {
        Engine.NewScene();
        player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Collider>();
        stranger = new GameObject("Crate").AddComponent<Collider>();
    }

    // A scripted object with the AudioSource its script plays on.
    protected static T Place<T>(string name = "Trigger", float x = 0) where T : Component
    {
        var thing = new GameObject(name);
        thing.transform.position = new Vector3(x, 0, 0);
        thing.AddComponent<AudioSource>();
        return thing.AddComponent<T>();
    }

    protected static Transform Spot(string name) => new GameObject(name).transform;
    protected static bool Shown(Component thing) => thing.gameObject.activeSelf;
    protected static T Asset<T>(string name) where T : Object, new() => new T { name = name };

    protected static void Frames(int count)
    {
        for (var i = 0; i < count; i++)
            Engine.Step(1 / 60f);
    }

    protected void Enter(Component trigger, string message = "OnTriggerEnter") =>
        trigger.gameObject.SendMessage(message, player.GetComponent<Collider>());
}
