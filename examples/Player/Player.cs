// Plays the game as Unity would host it: builds the scene (the manager object and every serialized field that the
// scene would set), runs the player loop of the engine stand-in and reads one command a line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Purchasing;
using Object = UnityEngine.Object;

public class Player
{
    public const float FrameTime = 0.05f;
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    public Controller controller;
    public StateMachine stateMachine;
    public Model model;
    readonly TextWriter output;

    public Player(TextWriter output) { this.output = output; }

    public static void Main()
    {
        var player = new Player(Console.Out);
        player.Load();
        string line;
        while ((line = Console.ReadLine()) != null && player.Execute(line)) { }
        player.Quit();
    }

    /// <summary>Builds and fills the scene, then sends Awake, OnEnable and Start (Model's first: it loads the game).</summary>
    public void Load()
    {
        Engine.Reset();
        PlayerPrefs.Reload();
        // a start is a new process: the game's static fields (Model.model, Purchaser's event, ...) begin empty
        foreach (var type in typeof(Model).Assembly.GetTypes().Where(t => t.Namespace == null && !t.ContainsGenericParameters))
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsInitOnly && !field.IsLiteral) field.SetValue(null, null);
        Engine.BeginLoad();
        var manager = new GameObject("GameManager");
        controller = manager.AddComponent<Controller>();
        stateMachine = manager.AddComponent<StateMachine>();
        model = manager.AddComponent<Model>();
        for (int g = 1; g <= 5; g++)
            for (int i = 1; i <= 5; i++)
            {
                new GameObject(g + "PostRewardTab" + i);
                new GameObject(g + "PostRewardTabImage" + i);
            }
        Fill(controller);
        Fill(model);
        // the scene's views that no script refers to, on their objects: tapping the mailbox or the pump opens its menu
        model.mailbox_main_go.AddComponent<MailboxView>();
        model.buff_pump_go.AddComponent<PumpView>();
        // and the manager delete dialog, which a button opens and closes, starts closed
        model.manmenu_delete_window_go.SetActive(false);
        Engine.EndLoad();
        Engine.RunStarts();
    }

    /// <summary>Sets every serialized field that is still empty, as the scene would.</summary>
    static void Fill(object component)
    {
        for (var type = component.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            foreach (var field in type.GetFields(Fields))
            {
                if (field.IsInitOnly || !(field.IsPublic || field.IsDefined(typeof(SerializeField)))) continue;
                var value = field.GetValue(component);
                if (field.FieldType.IsArray && field.FieldType.GetArrayRank() == 1)
                {
                    var array = (Array)value ?? Array.CreateInstance(field.FieldType.GetElementType(), 0);
                    for (int i = 0; i < array.Length; i++)
                        if (array.GetValue(i) == null) array.SetValue(New(field.FieldType.GetElementType(), field.Name, i, component), i);
                    field.SetValue(component, array);
                }
                else if (value == null || value is Object o && o == null)
                {
                    field.SetValue(component, New(field.FieldType, field.Name, -1, component));
                }
            }
    }

    /// <summary>A new object named after the field; a UI component (not a script) sits on the object of its panel, the
    /// field named like its longest prefix with _go or _main_go (wellgui_text on wellgui_text_go, spui_tabs_cost_text[i]
    /// on spui_tabs_go[i]), so that it shows and hides with it.</summary>
    static object New(Type type, string name, int index, object owner)
    {
        if (type == typeof(Sprite) || type == typeof(Material)) return Activator.CreateInstance(type);
        if (type == typeof(GameObject)) return new GameObject(index < 0 ? name : name + "[" + index + "]");
        if (!typeof(Component).IsAssignableFrom(type)) return null;
        var go = (typeof(MonoBehaviour).IsAssignableFrom(type) ? null : Panel(owner, name, index))
                 ?? new GameObject(index < 0 ? name : name + "[" + index + "]");
        var c = typeof(Transform).IsAssignableFrom(type) ? go.transform : go.AddComponent(type);
        Fill(c);
        return c;
    }

    static GameObject Panel(object owner, string name, int index) => Holders(owner, name, index, false, "_go", "_main_go").FirstOrDefault();

    /// <summary>The owner's GameObject fields named like a leading part of the field's name with a suffix, longest
    /// first: the i-th of an array for the i-th element, and (all) a single one for every element.</summary>
    static IEnumerable<GameObject> Holders(object owner, string name, int index, bool all, params string[] suffixes)
    {
        for (var stem = name; stem.Length > 0; stem = stem.Substring(0, Math.Max(0, stem.LastIndexOf('_'))))
            foreach (var suffix in suffixes)
            {
                var value = owner.GetType().GetField(stem + suffix)?.GetValue(owner);
                if ((index < 0 || all) && value is GameObject go) yield return go;
                if (index >= 0 && value is GameObject[] gos && index < gos.Length && gos[index] != null) yield return gos[index];
            }
    }

    public void Wait(double seconds)
    {
        for (long f = (long)Math.Round(seconds / FrameTime); f > 0; f--) Engine.Frame(FrameTime);
    }

    public void Quit()
    {
        Engine.Broadcast("OnApplicationQuit");
    }

    /// <summary>Runs one command; false after quit.</summary>
    public bool Execute(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return true;
        try
        {
            switch (words[0])
            {
                case "wait": Wait(double.Parse(words[1], CultureInfo.InvariantCulture)); break;
                case "call": Call(words[1], words.Skip(2).ToArray()); break;
                case "tap": Mouse(ObjectOf(words[1]), "OnMouseDown"); break;
                case "hover": Mouse(ObjectOf(words[1]), "OnMouseEnter"); break;
                case "show": Show(); break;
                case "quit": return false;
                default: output.WriteLine("unknown command: " + line); break;
            }
        }
        catch (Exception e)
        {
            if (e is TargetInvocationException t) e = t.InnerException;
            Engine.Log(e);
            output.WriteLine("error: " + e.Message);
        }
        return true;
    }

    /// <summary>Unity sends mouse messages to active objects only.</summary>
    static void Mouse(GameObject go, string message)
    {
        if (go.activeSelf) Engine.SendMessage(go, message);
    }

    /// <summary>Type.Method, or field[i].Method for the component in that Model field: what a button's onClick does.</summary>
    void Call(string target, string[] args)
    {
        int dot = target.LastIndexOf('.');
        string owner = target.Substring(0, dot), name = target.Substring(dot + 1);
        object component = owner.Contains('[') || typeof(Model).GetField(owner) != null
            ? FieldValue(owner)
            : Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(m => m.GetType().Name == owner)
              ?? throw new ArgumentException("no component " + owner);
        var method = component.GetType().GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length >= args.Length)
                     ?? throw new ArgumentException("no method " + target);
        var parameters = method.GetParameters();
        // a paid product comes only through the store: what its purchase event hands a product to is not a button
        var paid = (Delegate)typeof(Purchaser).GetField(nameof(Purchaser.OnPurchaseConsumable), BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        if (paid != null && paid.GetInvocationList().Any(d => d.Method.Name == name && d.Target == component)
            || parameters.Any(p => p.ParameterType == typeof(PurchaseEventArgs)))
        {
            output.WriteLine("error: " + target + " is the store's: buy with call Purchaser.BuyProductID id");
            return;
        }
        var values = parameters.Select((p, i) => i < args.Length
            ? Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)
            : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
        method.Invoke(component, values);
    }

    object FieldValue(string reference)
    {
        int bracket = reference.IndexOf('[');
        var field = typeof(Model).GetField(bracket < 0 ? reference : reference.Substring(0, bracket))
                    ?? throw new ArgumentException("no Model field " + reference);
        var value = field.GetValue(model);
        return bracket < 0 ? value : ((Array)value).GetValue(int.Parse(reference.Substring(bracket + 1).TrimEnd(']')));
    }

    GameObject ObjectOf(string reference) => FieldValue(reference) is var value && value is Component c ? c.gameObject : (GameObject)value;

    /// <summary>The money, the state and every non-empty text of Model's text fields whose object is active.</summary>
    public void Show()
    {
        var state = typeof(StateMachine).GetFields().Where(f => f.Name.EndsWith("_state") && (bool)f.GetValue(stateMachine))
                                        .Select(f => f.Name.Replace("_state", ""));
        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "gold {0:0.##} | water {1:0.##} | jewels {2} | state {3}",
            model.gold, model.water, model.jewels, string.Join(",", state)));
        foreach (var field in typeof(Model).GetFields())
        {
            if (field.GetValue(model) is TextMeshProUGUI text) Print(field.Name, -1, text);
            else if (field.GetValue(model) is TextMeshProUGUI[] texts)
                for (int i = 0; i < texts.Length; i++) Print(field.Name, i, texts[i]);
        }
    }

    /// <summary>A text is on screen when its object and the panels that hold it are active (two text fields are spelled
    /// apart from their panels': mamenu_selected_unhire_button_text, settings_disc_text).</summary>
    void Print(string name, int index, TextMeshProUGUI text)
    {
        if (text != null && text.gameObject.activeSelf && !string.IsNullOrEmpty(text.text)
            && Holders(model, name.Replace("mamenu_", "manmenu_").Replace("_disc_", "_desc_"), index, true,
                "_go", "_main_go", "s_go", "_tab_go", "_image_go", "_menu_go", "_window_go").All(go => go.activeSelf))
            output.WriteLine("  " + name + (index < 0 ? "" : "[" + index + "]") + ": " + text.text.Replace("\n", " / "));
    }
}
