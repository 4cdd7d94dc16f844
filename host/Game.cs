// The start: plays Unity's part. Creates the game's persistent managers, builds each scene as
// Unity would load it (the view and one object for each of its fields, then the scene's own
// setup from Scenes.cs), runs frames on the clock and passes the player's actions to the scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public partial class Game
{
    /// <summary>
    /// Every action that runs frames advances the clock by this step, so "wait 1" runs 30 frames
    /// and "wait 0.5" runs 15.
    /// </summary>
    public const float FrameTime = 1f / 30f;
    const int ArrayLength = 5;
    /// <summary>
    /// Scripts reach into GetChild(0) and GetChild(1), so every made object carries four image
    /// children.
    /// </summary>
    const int ChildCount = 4;

    static readonly Dictionary<string, Type> views = new Dictionary<string, Type>
    {
        { "MAIN", typeof(MainView) },
        { "SELECTION", typeof(SelectionView) },
        { "KITCHEN", typeof(KitchenView) },
        { "TVLOUNGE", typeof(TvLoungeView) },
        { "WASHROOM", typeof(WashRoomView) },
        { "LIVINGROOM", typeof(LivingRoomView) },
        { "POOLVIEW", typeof(PoolView) },
    };

    public MonoBehaviour view;
    GameObject canvas, dragged, touching;
    Dictionary<string, int> arrayLengths = new Dictionary<string, int>();

    /// <summary>Starts the game afresh, writing what the player sees and hears to output;
    /// prefsFile, where given, is the player-preferences file.</summary>
    public Game(TextWriter output, string prefsFile = null)
    {
        Engine.Reset();
        Engine.output = output;
        if (prefsFile != null)
        {
            PlayerPrefs.path = prefsFile;
        }
        GameObject managers = new GameObject("Managers");
        foreach (Type type in new[] { typeof(GameManager), typeof(SoundManager), typeof(NavigationManager), typeof(ParticleManger), typeof(ShowCharboostMethods) })
        {
            Fill((MonoBehaviour)managers.AddComponent(type), "");
        }
        // With no canvas yet, Make parents each manager field's object straight under Managers.
        // These direct children each get a particle system; deeper objects do not.
        for (int i = 0; i < managers.transform.childCount; i++)
        {
            managers.transform.GetChild(i).gameObject.AddComponent<ParticleSystem>();
        }
    }

    public static bool IsScene(string scene)
    {
        return views.ContainsKey(scene);
    }

    public bool quit
    {
        get { return Engine.quitting; }
    }

    /// <summary>Unloads the scene and loads the one named, then runs its first frame.</summary>
    public void Load(string scene)
    {
        Engine.UnloadScene();
        dragged = touching = null;
        canvas = new GameObject("Canvas");
        // The lengths must be in place before Fill, since Make reads them for every array field.
        arrayLengths = arrays.TryGetValue(scene, out var lengths) ? lengths : new Dictionary<string, int>();
        view = (MonoBehaviour)NewObject(views[scene].Name).AddComponent(views[scene]);
        Fill(view, "");
        // The scene's setup runs after Fill, so it can change the objects Fill made. A scene with
        // no setup entry throws here.
        setups[scene](this);
        Engine.Log("scene loaded: " + scene);
        Frame();
    }

    /// <summary>Runs one player's action; returns false once the game has quit.</summary>
    public bool Run(string command)
    {
        // Repeated spaces are ignored. A blank command runs no frame and leaves the game
        // unchanged.
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return !quit;
        }
        string argument = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "click":
                Button button = Find(argument)?.GetComponent<Button>();
                if (button != null && button.isActiveAndEnabled && Visible(button.gameObject))
                {
                    button.onClick.Invoke();
                }
                // A frame runs even when the click found no usable button, so time still passes.
                Frame();
                break;
            case "down":
                GameObject obj = Find(argument);
                if (obj != null && Visible(obj) && Handlers<IBeginDragHandler>(obj).Any())
                {
                    dragged = obj;
                    Input.mousePosition = obj.transform.position;
                    Handlers<IBeginDragHandler>(obj).ToList().ForEach(h => h.OnBeginDrag(new PointerEventData()));
                }
                Frame();
                break;
            case "move":
                int moveFrames = 0;
                // A third word must be a whole number of frames, or the command is logged as
                // unknown.
                if (words.Length > 2 && !int.TryParse(words[2], out moveFrames))
                {
                    goto default;
                }
                Move(Find(argument, dragged), moveFrames);
                break;
            case "up":
                if (dragged != null)
                {
                    // OnEndDrag runs and the contact ends while dragged is still set, because
                    // EndContact needs it. It is cleared only afterwards.
                    Handlers<IEndDragHandler>(dragged).ToList().ForEach(h => h.OnEndDrag(new PointerEventData()));
                    Leave();
                }
                dragged = null;
                Frame();
                break;
            case "key":
                // Whatever argument is given, this always presses Escape.
                Input.PressKey(KeyCode.Escape);
                Frame();
                break;
            case "wait":
                // The invariant culture makes "0.5" parse the same on any locale. The count is
                // rounded, so "wait 0.01" runs no frame. The loop stops early once the game quits.
                if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                {
                    goto default;
                }
                for (int frames = (int)Math.Round(seconds / FrameTime); frames > 0 && !quit; frames--)
                {
                    Frame();
                }
                break;
            case "show":
                Show(argument);
                break;
            default:
                Engine.Log("unknown command: " + command);
                break;
        }
        return !quit;
    }

    /// <summary>The pointer carries the dragged object onto the target, a new contact each time, then frames of dragging there.</summary>
    void Move(GameObject target, int frames)
    {
        if (dragged == null || target == null)
        {
            Engine.Log("nothing to move there");
            return;
        }
        // Any earlier contact is ended first, so moving again onto the same target counts as a
        // fresh contact.
        Leave();
        Input.mousePosition = target.transform.position;
        // The drag handlers see the pointer at the target before the contact is tested, and
        // touching is set only when the bodies meet.
        Drag();
        if (Physics2D.Contact(dragged, target))
        {
            touching = target;
        }
        // One frame always runs, then one more per requested frame, each with its own drag. "move
        // x 3" therefore runs 4 frames.
        Frame();
        for (int i = 0; i < frames; i++)
        {
            Drag();
            Frame();
        }
    }

    void Drag()
    {
        Handlers<IDragHandler>(dragged).ToList().ForEach(h => h.OnDrag(new PointerEventData()));
    }

    void Leave()
    {
        if (touching != null)
        {
            Physics2D.EndContact(dragged, touching);
            touching = null;
        }
    }

    /// <summary>Active, with no zero scale on it or a parent: Unity gives a zero-size rectangle no pointer events.</summary>
    static bool Visible(GameObject obj)
    {
        // A zero x or y scale anywhere up to the root hides the object, even while it is active.
        for (Transform t = obj.transform; t != null; t = t.parent)
        {
            if (t.localScale.x == 0 || t.localScale.y == 0)
            {
                return false;
            }
        }
        return obj.activeInHierarchy;
    }

    static IEnumerable<T> Handlers<T>(GameObject obj)
    {
        return obj.GetComponents<T>().Where(h => (h as Behaviour).isActiveAndEnabled);
    }

    void Frame()
    {
        Engine.Frame(FrameTime);
        // A scene asked for during the frame is loaded after that frame ends. The request is
        // cleared before Load because Load runs a frame of its own, which may ask again. No load
        // happens once the game is quitting.
        if (Engine.sceneToLoad != null && !quit)
        {
            string scene = Engine.sceneToLoad;
            Engine.sceneToLoad = null;
            Load(scene);
        }
    }

    void Show(string name)
    {
        // Show prefers an object of that name, even an inactive one, over one with that tag.
        GameObject obj = Find(name, nameFirst: true);
        if (obj == null)
        {
            Engine.Log("no object " + name);
            return;
        }
        Image image = obj.GetComponent<Image>();
        Transform t = obj.transform;
        // Without an Image, fill and alpha print empty and the sprite prints "none".
        Engine.Log(string.Format(CultureInfo.InvariantCulture, "{0}: active {1}, position {2}, scale {3}, image {4}, sprite {5}, fill {6:0.###}, alpha {7:0.###}",
            name, obj.activeInHierarchy, (Vector2)t.position, t.localScale, image != null && image.enabled ? "on" : "off", image?.sprite?.name ?? "none", image?.fillAmount, image?.color.a));
    }

    /// <summary>An object by field name, object name or tag: the first active one, never the one excepted;
    /// nameFirst: one of that name, active or not, before one with that tag.</summary>
    public GameObject Find(string name, GameObject except = null, bool nameFirst = false)
    {
        // Names are searched before tags. The first active match wins, then any match, and null
        // comes back when nothing matches. The excepted object lets a move find a target that
        // shares the dragged object's name or tag.
        GameObject[] named = Engine.Objects().Where(o => o != except && o.name == name).ToArray();
        GameObject[] found = nameFirst && named.Length > 0 ? named : named.Concat(Engine.Objects().Where(o => o != except && o.tag == name)).ToArray();
        return found.FirstOrDefault(o => o.activeInHierarchy) ?? found.FirstOrDefault();
    }

    /// <summary>The object of that name, active or not, as the scene's setup names it.</summary>
    public GameObject Named(string name)
    {
        // Unlike Find, this throws when no object has the name.
        return Engine.Objects().First(o => o.name == name);
    }

    public T Find<T>(string name)
    {
        return Named(name).GetComponent<T>();
    }

    /// <summary>A scene object as Unity would have it for a serialized field: under the canvas,
    /// with an image, a button, a box collider and a body, and a few children.</summary>
    GameObject NewObject(string name)
    {
        GameObject obj = new GameObject(name);
        obj.transform.SetParent(canvas.transform);
        // The count grows with each object made, so objects get distinct positions. With 11
        // objects before it, one sits at (110, 55).
        int index = Engine.Objects().Count();
        obj.transform.position = new Vector3(index * 10, index * 5, 0);
        obj.AddComponent<Image>();
        obj.AddComponent<Button>();
        obj.AddComponent<BoxCollider2D>();
        obj.AddComponent<Rigidbody2D>();
        for (int i = 0; i < ChildCount; i++)
        {
            GameObject child = new GameObject(name + ".child" + i);
            child.AddComponent<Image>();
            // The child keeps a zero local offset, so it sits at its parent's position.
            child.transform.SetParent(obj.transform, false);
        }
        return obj;
    }

    /// <summary>Fills the serialized fields of a script the way its scene would.</summary>
    void Fill(MonoBehaviour behaviour, string prefix)
    {
        // Only public instance fields are filled. A null from Make leaves the field's initializer
        // in place.
        foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            object value = Make(field.FieldType, prefix + field.Name, behaviour.gameObject);
            if (value != null)
            {
                field.SetValue(behaviour, value);
            }
        }
    }

    object Make(Type type, string name, GameObject owner)
    {
        if (type.IsArray)
        {
            // Arrays with no length in the scene's table get 5 elements, named "field[0]" to
            // "field[4]".
            int length = arrayLengths.TryGetValue(name, out int count) ? count : ArrayLength;
            Array array = Array.CreateInstance(type.GetElementType(), length);
            for (int i = 0; i < length; i++)
            {
                array.SetValue(Make(type.GetElementType(), name + "[" + i + "]", owner), i);
            }
            return array;
        }
        if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
        {
            // In the constructor there is no canvas, so field objects are bare and parented to the
            // script's own object.
            GameObject obj = canvas == null ? new GameObject(name) : NewObject(name);
            if (canvas == null)
            {
                obj.transform.SetParent(owner.transform);
            }
            if (type == typeof(GameObject))
            {
                return obj;
            }
            // A component NewObject already added, such as the Image or Button, is reused rather
            // than added a second time.
            Component component = obj.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType) ?? obj.AddComponent(type);
            if (component is MonoBehaviour script)
            {
                // A nested script's fields are named under its path, for example
                // "characterAnimation.x".
                Fill(script, name + ".");
            }
            return component;
        }
        if (typeof(Object).IsAssignableFrom(type))
        {
            // The asset is named after its field path, so Show can print which sprite an image
            // holds.
            Object asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        // Button events get a fresh instance so that onClick is never null. Other types stay
        // unset.
        return type == typeof(Button.ButtonClickedEvent) ? new Button.ButtonClickedEvent() : null;
    }
}
