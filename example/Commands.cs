/*
 * The player's part, typed: each command acts as a click or a drag would through the event system,
 * then one frame runs.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Commands
{
    const string Usage = "commands: click NAME | drag ITEM ONTO | wait SECONDS | show";

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The first argument that names no active object, or null when every argument is found;
        // the stub's Find skips inactive objects, so "drag object1 Place1" with Place1 hidden
        // gives "Place1".
        var missing = words.Skip(1).FirstOrDefault(name => !GameObject.Find(name));
        // Cases are tried from the top, and each when guard must hold, so a click or drag with a
        // missing name reaches the case at 37, while one with the wrong word count falls to the
        // usage line.
        switch (words.FirstOrDefault())
        {
            case "click" when words.Length == 2 && missing == null:
                // An object without a Button is found but nothing is invoked; the frame at the end
                // still runs.
                GameObject.Find(words[1]).GetComponent<Button>()?.onClick.Invoke();
                break;
            case "drag" when words.Length == 3 && missing == null:
                Drag(GameObject.Find(words[1]), GameObject.Find(words[2]));
                break;
            case "wait" when words.Length == 2 && double.TryParse(words[1], out var seconds):
                // Seconds become whole frames: "wait 1.5" gives 1.5 / 0.1 = 15 frames, plus the
                // closing frame below, 16 in all. Values under 0.05, or negative, run no frames
                // here.
                for (var n = (int)Math.Round(seconds / Engine.Step); n > 0; n--)
                    Engine.Frame();
                break;
            case "show" when words.Length == 1:
                Console.WriteLine("scene " + Application.loadedLevel);
                foreach (var o in Engine.Objects.Where(o => o.activeSelf))
                    Console.WriteLine(Describe(o));
                break;
            case "click" or "drag" when missing != null:
                Console.WriteLine("no active object " + missing);
                break;
            default:
                Console.WriteLine(Usage);
                break;
        }
        // Every command, even a rejected one, ends with one frame, so a scene load asked for by a
        // click or drop takes effect before the next command.
        Engine.Frame();
    }

    // As the event system does, a drag only starts on an object that handles it.
    static void Drag(GameObject item, GameObject onto)
    {
        // Begin, drag, drop and end all run only when the item has an IDragHandler.
        if (item.GetComponents<IDragHandler>().Length == 0)
            return;
        var data = new PointerEventData();
        foreach (var handler in item.GetComponents<IBeginDragHandler>())
            handler.OnBeginDrag(data);
        // The pointer jumps to the target before OnDrag, so a handler that follows the pointer
        // leaves the item over the target; the drop target itself is chosen by name, not by
        // position.
        Input.mousePosition = onto.transform.position;
        foreach (var handler in item.GetComponents<IDragHandler>())
            handler.OnDrag(data);
        foreach (var handler in onto.GetComponents<IDropHandler>())
            handler.OnDrop(data);
        foreach (var handler in item.GetComponents<IEndDragHandler>())
            handler.OnEndDrag(data);
    }

    /// <summary>
    /// Null parts are dropped, so an active object named Hearts with a Text reading 1 and no other
    /// listed component shows as: Hearts "1".
    /// </summary>
    static string Describe(GameObject o) => string.Join(" ", new[]
    {
        o.name,
        o.GetComponent<Text>() is Text text ? "\"" + text.text + "\"" : null,
        o.GetComponent<Image>()?.sprite?.name,
        o.GetComponent<Canvas>()?.renderMode.ToString(),
        o.GetComponent<AudioSource>()?.isPlaying == true ? "playing" : null,
        o.GetComponent<Animator>()?.lastTrigger,
    }.Where(part => part != null));
}
