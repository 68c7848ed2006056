using System.Reflection;
using UnityEngine;

/// <summary>
/// A fresh scene for each test, built as the game's scenes join their objects: the stand-in's
/// wiring, frames, key presses and trigger messages.
/// </summary>
public abstract class SceneTest
{
    protected readonly AudioSource sound;
    protected readonly GameObject player;

    protected SceneTest()
    {
        Host.Reset();
        JoyStick.h = JoyStick.v = 0;
        // Every cue sound the scripts link to (AudioPlay) is this one object.
        sound = new GameObject("sound").AddComponent<AudioSource>();
        sound.gameObject.AddComponent<AudioPlay>();
        player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<CharacterController>();
        player.AddComponent<PlayerMove>();
    }

    protected static T Make<T>(string name = null) where T : Component, new()
    {
        return (T)Make(typeof(T), name ?? typeof(T).Name);
    }

    /// <summary>An object with a component of the type, wired as its scene wires it.</summary>
    protected static Component Make(System.Type type, string name)
    {
        Component component = new GameObject(name).AddComponent(type);
        Host.Wire(component);
        return component;
    }

    /// <summary>The player wears the one look of the scene's Dress.</summary>
    protected PlayerDress Dressed()
    {
        Dress dress = Make<Dress>();
        dress.headMeshArray = dress.leftMeshArray = dress.rightMeshArray = dress.bodyMeshArray = new[] { new Mesh() };
        PlayerDress worn = player.AddComponent<PlayerDress>();
        Host.Wire(worn);
        return worn;
    }

    protected static void Frames(int count, float deltaTime = 0.1f)
    {
        Time.deltaTime = deltaTime;
        for (int i = 0; i < count; i++)
        {
            Host.Frame();
        }
    }

    /// <summary>
    /// A key pressed in each of one or more frames of the target's script, while the player stands
    /// in its trigger.
    /// </summary>
    protected static void Press(Component target, KeyCode key = KeyCode.J, int times = 1)
    {
        for (int i = 0; i < times; i++)
        {
            Input.keysDown.Add(key);
            Frame(target);
            Input.keysDown.Clear();
        }
    }

    /// <summary>One frame of the target's script alone: its Update and LateUpdate, as the engine calls them.</summary>
    protected static void Frame(Component target)
    {
        foreach (string step in new[] { "Update", "LateUpdate" })
        {
            target.GetType().GetMethod(step, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
        }
    }

    protected static void Times(int count, System.Action tap)
    {
        for (int i = 0; i < count; i++)
        {
            tap();
        }
    }

    /// <summary>A villager wired as its scene wires it, with the player in its trigger.</summary>
    protected T Villager<T>() where T : Component, new()
    {
        T villager = Make<T>();
        Enter(villager);
        return villager;
    }

    protected void Enter(Component target)
    {
        target.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<CharacterController>());
    }

    protected void Exit(Component target)
    {
        target.gameObject.SendMessage("OnTriggerExit", player.GetComponent<CharacterController>());
    }
}
