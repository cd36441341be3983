using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example host on a PlayerPrefs file of the test's own ("key=value;key=value"), and
// checks at the end that no script threw.
public sealed class Game : IDisposable
{
  private readonly string prefs = Path.GetTempFileName();
  private Host host;

  public Game(string scene, string savedPrefs = "")
  {
    File.WriteAllText(prefs, savedPrefs.Replace(';', '\n'));
    Restart(scene);
  }

  // A new run of the program on the same saved progress.
  public void Restart(string scene)
  {
    host = new Host(prefs, 1);
    host.Start(scene);
  }

  public void Do(params string[] commands)
  {
    foreach (var command in commands)
      Assert.Equal("", host.Command(command));
  }

  public string Command(string command) => host.Command(command);

  public static GameObject Find(string name) => GameObject.Find(name);

  public static T Get<T>(string name) => Find(name).GetComponent<T>();

  public static string Text(string name) => Get<TMP_Text>(name).text;

  public static int Int(string key) => PlayerPrefs.GetInt(key);

  public static GameObject Child(Component parent, string name) =>
    Enumerable.Range(0, parent.transform.childCount).Select(i => parent.transform.GetChild(i).gameObject).First(o => o.name == name);

  public static string Selected => EventSystem.current.currentSelectedGameObject?.name;

  public static string LastSound(string name) => Engine.Played(Get<AudioSource>(name)).LastOrDefault()?.name;

  // The names of the panels now shown on the canvas.
  public static string[] Panels => Enumerable.Range(0, Find("Canvas").transform.childCount)
    .Select(i => Find("Canvas").transform.GetChild(i).gameObject).Where(o => o.activeSelf).Select(o => o.name).ToArray();

  public void Dispose()
  {
    File.Delete(prefs);
    Assert.Empty(Engine.Errors);
  }
}
