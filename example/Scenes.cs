/*
 * The game's seven scenes by build index, built in code as Unity's scene files would build them:
 * objects with their components, public fields wired as the inspector does, each button's onClick
 * pointed at its script's method, and blank placeholder sprites named after what they stand for.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        // Engine.Load calls the builder stored under the loaded index, then runs Awake and Start
        // on what it built.
        Engine.Scenes[0] = Menu;
        Engine.Scenes[1] = LevelSelect;
        // Scenes 2 to 6 share the layout built by Game; each lambda only sets the public fields
        // that its controller type declares.
        Engine.Scenes[2] = () => Game<GameControllercomp>(c =>
        {
            c.boy = Animated("Boy");
            c.girl = Animated("Girl");
        });
        Engine.Scenes[3] = () => Game<GameControllercomp1>(c =>
        {
            c.boy = Animated("Boy");
            c.canvas = Make("Canvas").AddComponent<Canvas>();
            c.particles = Make("Particles", false);
            c.cam = Make("Cam").AddComponent<Camera>();
        });
        Engine.Scenes[4] = () => Game<GameControllercomp2>(c =>
        {
            c.glass = Animated("Glass", false);
            c.boyproposing = Animated("BoyProposing", false);
            c.boyoff = Make("BoyOff", false);
            c.boyon = Make("BoyOn");
        });
        // Scene 5 gets no hint texts, so its controller's text field is left unset.
        Engine.Scenes[5] = () => Game<GameControllercomp3>(c => { }, hints: false);
        Engine.Scenes[6] = () => Game<GameControllercomp4>(c => { });
    }

    static void Menu()
    {
        var menu = Make("Menu").AddComponent<MenuScript>();
        menu.gameObject.AddComponent<AudioSource>();
        menu.VolOn = Art("VolOn");
        menu.VolOff = Art("VolOff");
        // The menu's BgMusic is bound to this MenuScript instance while the scene is built, before
        // the engine runs its Awake or Start.
        menu.MusicButton = Clickable("Music", menu.BgMusic);
        menu.MusicButton.gameObject.AddComponent<Image>();
        Clickable("Play", menu.PlayGame);
        Make("Ads").AddComponent<UNITYADSSCRIPT>();
    }

    static void LevelSelect()
    {
        var selector = Make("LevelSelector").AddComponent<levelSelector>();
        // Level i gets id i and starts with the Locked sprite; image[i] holds the matching Open
        // sprite, so both arrays share one index.
        selector.levelobjs = Enumerable.Range(0, 8).Select(i =>
        {
            var level = Script<selectorClick>("Level" + i, s => s.Onclick);
            level.id = i;
            level.gameObject.AddComponent<Image>().sprite = Art("Locked");
            return level.gameObject;
        }).ToArray();
        selector.image = Enumerable.Range(0, 8).Select(i => Art("Open" + i)).ToArray();
        // Row makes inactive objects, here Bulb0, Bulb1 and Bulb2.
        selector.bulbs = Row("Bulb", 3);
        Script<selectorClick>("AllLevels", s => s.Onclick).id = 10;
        // Only Panel0 starts active, and both tabs share the same panels array.
        var panels = new[] { Make("Panel0"), Make("Panel1", false) };
        for (var i = 0; i < 2; i++)
        {
            var tab = Script<TabSelector>("Tab" + i, t => t.Showtab);
            tab.id = i;
            tab.all = panels;
        }
        Script<homebutton>("Home", h => h.onClick);
        Make("Music").AddComponent<musicScript>().gameObject.AddComponent<AudioSource>();
    }

    static void Game<T>(Action<T> wire, bool hints = true) where T : MonoBehaviour, new()
    {
        // Item i gets a tag equal to its name and sits at x = 100 * i. Its place sits at the same
        // x but at y 400, with correctTag set to enum value i - 1. For i = 2 that is object2 at
        // (200, 100), Place2 at (200, 400) and correctTag (CorrectTag)1.
        for (var i = 1; i <= 4; i++)
        {
            var item = Make("object" + i);
            item.tag = "object" + i;
            item.transform.position = new Vector3(100 * i, 100, 0);
            item.AddComponent<DragHandler>();
            item.AddComponent<CanvasGroup>();
            var place = Make("Place" + i).AddComponent<ItemHoldComp>();
            place.correctTag = (CorrectTag)(i - 1);
            place.transform.position = new Vector3(100 * i, 400, 0);
        }
        var hearts = Make("LevelController").AddComponent<LevelController>();
        hearts.heart = Make("Heart", false);
        hearts.levelcomplete = Make("LevelComplete", false);
        hearts.level = Make("Level");
        hearts.level.AddComponent<Image>();
        hearts.text = Make("Hearts").AddComponent<Text>();
        hearts.levels = new[] { Art("Badge0"), Art("Badge1"), Art("Badge2") };
        var snap = Script<screenCapture>("Snap", s => s.OnClick);
        snap.work = Make("Saved", false);
        snap.notwork = Make("NotSaved", false);
        Script<homebutton>("Home", h => h.onClick);
        Make("Sound").AddComponent<SoundScrpt>().gameObject.AddComponent<AudioSource>();
        // Objects are kept in creation order and the engine walks them in that order, so the
        // controller's Awake and Start run after those of every script made above.
        var controller = Make("Controller").AddComponent<T>();
        // T is only known to be a MonoBehaviour, so these fields are set by name; a type without a
        // public field of that name makes Set throw.
        Set(controller, "arrows", Row("Arrow", 4));
        Set(controller, "allbig", Row("Big", 4));
        if (hints)
            Set(controller, "text", Row("Text", 4));
        wire(controller);
    }

    // The inspector sets a serialized field by its name.
    static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    /// <summary>
    /// The GameObject constructor adds the object to Engine.Objects, so the order of Make calls is
    /// the scene's object order.
    /// </summary>
    static GameObject Make(string name, bool active = true)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        return o;
    }

    static GameObject[] Row(string name, int count) => Enumerable.Range(0, count).Select(i => Make(name + i, false)).ToArray();

    static GameObject Animated(string name, bool active = true)
    {
        var o = Make(name, active);
        o.AddComponent<Animator>();
        return o;
    }

    /// <summary>
    /// A blank sprite that carries only a name, which is what Describe and the tests compare.
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };

    static Button Clickable(string name, Action onClick)
    {
        var button = Make(name).AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// The onClick selector picks the method on this new script instance, e.g. s =&gt; s.Onclick
    /// wires the level's own Onclick to a Button on the same object.
    /// </summary>
    static T Script<T>(string name, Func<T, Action> onClick) where T : Component, new()
    {
        var script = Make(name).AddComponent<T>();
        script.gameObject.AddComponent<Button>().onClick.AddListener(onClick(script));
        return script;
    }
}
