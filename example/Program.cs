// The start: plays Unity's part. It builds the game's scene, then reads the player's clicks from
// standard input, one line at a time, running a frame after each:
//   <object> <method> [argument]   calls that handler on the named active object (a panel is named by
//                                  its GameState); the argument is the object at that path under it,
//                                  or a string or enum value
//   wait <seconds>                 lets game time pass
//   show [object]                  prints each active object (under that one) with what it holds
//   quit                           ends the game, as does the end of input
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        GameScene.Build();
        Engine.Frame(0f);
        for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit"; Engine.Frame(0f))
        {
            try
            {
                Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
        Engine.Quit();
        Console.WriteLine("Quit: GameManager.Instance is " + (GameManager.Instance == null ? "null" : "alive"));
    }

    static void Run(string[] words)
    {
        if (words.Length == 0)
        {
            return;
        }
        if (words[0] == "wait")
        {
            Engine.Frame(float.Parse(words[1], CultureInfo.InvariantCulture));
            return;
        }
        if (words[0] == "show")
        {
            foreach (GameObject shown in Engine.Active().Where(g => words.Length == 1 || (PathOf(g) + "/").StartsWith(words[1] + "/")))
            {
                Console.WriteLine(PathOf(shown) + string.Concat(shown.GetComponents<Component>().Select(Describe).Where(d => d != null).Select(d => "  " + d)));
            }
            return;
        }
        GameObject target = Find(words[0]);
        MonoBehaviour script = target == null ? null : target.GetComponent<MonoBehaviour>();
        MethodInfo method = script == null || words.Length < 2 ? null : script.GetType().GetMethod(words[1]);
        if (method == null)
        {
            Console.WriteLine(target == null ? "No active object " + words[0] : words[0] + " has no method " + string.Join(" ", words.Skip(1)));
            return;
        }
        object[] arguments = method.GetParameters().Select(p => Argument(target, p.ParameterType, words.ElementAtOrDefault(2))).ToArray();
        method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
    }

    // An active object by its name, or by a path under it such as "DressUp/rings/3".
    static GameObject Find(string path)
    {
        string[] parts = path.Split('/', 2);
        GameObject root = GameObject.Find(parts[0]);
        Transform found = root == null || parts.Length == 1 ? root?.transform : root.transform.Find(parts[1]);
        return found == null || !found.gameObject.activeInHierarchy ? null : found.gameObject;
    }

    static object Argument(GameObject target, Type type, string word)
    {
        if (type == typeof(GameObject))
        {
            return Find(target.name + "/" + word) ?? throw new ArgumentException("No active object " + target.name + "/" + word);
        }
        return type.IsEnum ? Enum.Parse(type, word) : word;
    }

    static string PathOf(GameObject gameObject)
    {
        Transform parent = gameObject.transform.parent;
        return parent == null ? gameObject.name : PathOf(parent.gameObject) + "/" + gameObject.name;
    }

    static string Describe(Component component)
    {
        switch (component)
        {
            case UITexture texture:
                return "texture " + (texture.mainTexture == null ? "none" : texture.mainTexture.name) + ", alpha " + texture.alpha + ", " + texture.color;
            case BoxCollider collider:
                return collider.enabled ? "clickable" : "not clickable";
            case TweenScale pulse:
                return pulse.enabled ? "pulsing" : "still";
            case TweenPosition slide:
                return "at " + slide.transform.localPosition;
            case AudioSource source:
                return "clip " + (source.clip == null ? "none" : source.clip.name) + (source.isPlaying ? ", playing" : ", stopped") + (source.mute ? ", muted" : "");
            case ParticleEmitter particles:
                return particles.emit ? "emitting" : "not emitting";
            case LockUnlockItems item:
                return item.isLocked ? "locked" : null;
            default:
                return null;
        }
    }
}
