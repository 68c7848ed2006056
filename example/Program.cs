// The start: plays Unity's part for the game's opening scenes through the stand-in (objects,
// wiring, frames, key presses, trigger messages) and prints what a player would see.
using System;
using UnityEngine;

Console.OutputEncoding = System.Text.Encoding.UTF8;
Host.Reset();
Time.deltaTime = 0.1f;

// Scene 0: the splash.
Make<GetStart>("splash");
int frames = 0;
for (; Application.loadedLevel == 0; frames++)
{
    Host.Frame();
}
Console.WriteLine($"Scene 0, splash: level {Application.loadedLevel} after {frames} frames");

// Scene 1: the menu.
Sound();
GameStart menu = Make<GameStart>("menu");
menu.OnLoad();
Console.WriteLine($"Scene 1, menu: Continue with no save: click plays {menu.click.isPlaying}, level {Application.loadedLevel}");
menu.OnPlay();
Console.WriteLine($"Scene 1, menu: New game: level {Application.loadedLevel}");

// Scene 2: the look choice.
Mesh[] looks = { new Mesh { name = "look A" }, new Mesh { name = "look B" }, new Mesh { name = "look C" } };
Sound();
MenuController choice = Make<MenuController>("choice", c =>
{
    c.headMeshArray = c.leftMeshArray = c.rightMeshArray = c.bodyMeshArray = looks;
});
Host.Frame();
choice.OnPlayerNext();
Console.WriteLine($"Scene 2, look choice: next: {choice.headRender.sharedMesh.name}");
choice.OnPlayerNext();
Console.WriteLine($"Scene 2, look choice: next: {choice.headRender.sharedMesh.name}");
choice.OnPlayerBehand();
Console.WriteLine($"Scene 2, look choice: back: {choice.headRender.sharedMesh.name}");
choice.OnPlayer();
Console.WriteLine($"Scene 2, look choice: chosen, level {Application.loadedLevel}");

// Scene 3: the loading screen.
GameLoading loading = Make<GameLoading>("loading");
foreach (GameObject hidden in new[] { loading.startButton, loading.Label01, loading.Label02, loading.Label03, loading.Label04 })
{
    hidden.SetActive(false);
}
for (frames = 0; !loading.startButton.activeSelf; frames++)
{
    Host.Frame();
}
Console.WriteLine($"Scene 3, loading: bar {loading.processBar.value} after {frames} frames, labels shown: "
    + $"{loading.Label01.activeSelf} {loading.Label02.activeSelf} {loading.Label03.activeSelf} {loading.Label04.activeSelf}");
loading.StartGame();
Console.WriteLine($"Scene 3, loading: start, level {Application.loadedLevel}");

// Scene 4: the village.
Sound();
Make<Dress>("dress", d => d.headMeshArray = d.leftMeshArray = d.rightMeshArray = d.bodyMeshArray = looks);
GameObject player = new GameObject("Player") { tag = "Player" };
CharacterController body = player.AddComponent<CharacterController>();
player.AddComponent<PlayerMove>();
PlayerDress dress = player.AddComponent<PlayerDress>();
Host.Wire(dress);
JoyStick joystick = Make<JoyStick>("joystick");
Talking chief = Make<Talking>("chief");
GameCount crystal = Make<GameCount>("crystal");
UISetting setting = Make<UISetting>("setting");
// The flower girl's rescue (J, as the chief's lines) starts later in the story.
setting.flowerGirl.SetActive(false);
Host.Frame();
Console.WriteLine($"Scene 4, village: the player wears {dress.headRender.sharedMesh.name}");

Console.WriteLine($"Scene 4, village: player at {player.transform.position}");
UICamera.lastTouchPosition = new Vector2(joystick.x, joystick.y + 150);
joystick.gameObject.SendMessage("OnPress", true);
for (int i = 0; i < 5; i++)
{
    Host.Frame();
}
Console.WriteLine($"Scene 4, village: walked with the joystick (h {JoyStick.h}, v {JoyStick.v}), player at {player.transform.position}");
joystick.gameObject.SendMessage("OnPress", false);

chief.gameObject.SendMessage("OnTriggerEnter", body);
for (int i = 0; i < 4; i++)
{
    Input.keysDown.Add(KeyCode.J);
    Host.Frame();
    Console.WriteLine($"Scene 4, village chief (J): box shown {chief.judgeTalk.activeSelf}: {chief.judgeTalkLabel.text}");
}

crystal.gameObject.SendMessage("OnTriggerEnter", body);
Host.Frame();
Console.WriteLine($"Scene 4, village: crystal picked up, shown {crystal.gameObject.activeSelf}; {setting.countLabel.text}");

setting.OpenBag();
Console.WriteLine($"Scene 4, village: bag open: {setting.MoneyLabel.text} {setting.AAALabel.text}");

setting.gameSave.UIGameSave();
Console.WriteLine($"Scene 4, village: saved, startCount {PlayerPrefs.GetInt("startCount")}");

// The cue sounds the scripts link to (AudioPlay) play on this scene object.
static void Sound()
{
    new GameObject("sound").AddComponent<AudioSource>().gameObject.AddComponent<AudioPlay>();
}

// An object with the component, set up as its scene file sets it, then wired.
static T Make<T>(string name, Action<T> setUp = null) where T : Component, new()
{
    T component = new GameObject(name).AddComponent<T>();
    setUp?.Invoke(component);
    Host.Wire(component);
    return component;
}
