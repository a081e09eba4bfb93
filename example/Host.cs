// Does the Unity player's part: builds each scene's objects in code and runs a frame for each input line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// Holds the current scene's objects; Build swaps in a new list on each scene load.
var objects = new List<GameObject>();
// Subscribed before the first load, because the stub's LoadScene raises sceneLoaded at once and
// Build must run then.
SceneManager.sceneLoaded += Build;
SceneManager.LoadScene("GirisScene");
for (string line; (line = Console.ReadLine()) != null;)
{
    // Keys count as pressed only for the frame of the line that names them.
    Input.pressed.Clear();
    foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
    {
        // A word that parses as a KeyCode, case ignored, is a key press; '!Name' hits the Player
        // with a collision, and '+Name' or '-Name' with a trigger enter or exit, for an active
        // object of that name; any other word is sent as a message to every active object, e.g.
        // StartGame.
        var other = Find(word[1..]);
        if (Enum.TryParse(word, true, out KeyCode key)) Input.pressed.Add(key);
        else if (other == null || !"+-!".Contains(word[0])) Send(word);
        else if (word[0] == '!') Find("Player")?.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });
        else Find("Player")?.SendMessage(word[0] == '+' ? "OnTriggerEnter2D" : "OnTriggerExit2D", other.GetComponent<Collider2D>());
    }
    Send("Update");
    // Paused time, timeScale 0, skips FixedUpdate but still runs Update and LateUpdate.
    if (Time.timeScale > 0) Send("FixedUpdate");
    Send("LateUpdate");
    Console.WriteLine($"{SceneManager.GetActiveScene().name} {Time.timeScale} {string.Join(" ", objects.Where(o => o.activeSelf).Select(Describe))}");
}

GameObject Find(string name) => objects.FirstOrDefault(o => o.activeSelf && o.name == name);

// Iterates a copy; a handler that loads a scene makes Build deactivate the old objects, so the
// rest of the copy gets no message.
void Send(string methodName) => objects.ToList().ForEach(o => { if (o.activeSelf) o.SendMessage(methodName); });

string Describe(GameObject o) => o.name + o.name switch
{
    "Camera" => o.transform.position,
    "Player" => $"[{o.GetComponent<Rigidbody2D>().linearVelocity} x={o.transform.localScale.x}"
        + string.Concat(o.GetComponent<Animator>().values.Select(v => $" {v.Key}={v.Value}")) + "]",
    _ => "",
};

GameObject Add(string name, bool active = true)
{
    // Trailing 1s and 2s are cut from the tag, so Cicek1 and Cicek2 share the tag Cicek.
    objects.Add(new GameObject { name = name, activeSelf = active, tag = name.TrimEnd('1', '2') });
    return objects.Last();
}

void Build(Scene scene)
{
    // Deactivated so that a Send still running over the old objects skips them.
    objects.ForEach(o => o.SetActive(false));
    objects = new();
    if (scene.name == "GirisScene") Add("MainMenu").AddComponent<MainMenu>();
    else if (scene.name == "StoryScene") Add("Story").AddComponent<StartGame>();
    else
    {
        var player = Add("Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<PlayerController>();
        var kazandin = player.AddComponent<Kazandin>();
        kazandin.kazanmaPanel = Add("KazanmaPanel", false);
        kazandin.eTusYazisi = Add("ETusYazisi", false);
        Add("Settings").AddComponent<SettingsMenu>().settingsPanel = Add("SettingsPanel", false);
        var follow = Add("Camera").AddComponent<CameraFollow>();
        follow.transform.position = new(0, 0, -10);
        follow.target = player.transform;
        follow.offset = new(0, 2, 0);
        foreach (var name in new[] { "Cicek1", "Cicek2", "Kapulubi", "Platform", "Water" })
            Add(name).AddComponent<Collider2D>();
    }
    // Start goes to every new object, inactive ones included.
    objects.ForEach(o => o.SendMessage("Start"));
}
