// The host's part, as Unity and the scene files would do it: registers the build list, builds each
// scene with every script on an object named after its class and its public fields wired to objects
// of those names, and passes a player's input lines to the engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    // Panels, popups, countdown steps and cars that a scene starts hidden and no script hides at start.
    static readonly Regex hidden = new Regex("(?i)panel$|^stage_\\d$|^(three|two|one|GO|not_enough_coins|coins_pic|chlnywaligari|katchi_car\\d)$");
    static readonly string[] tyres = { "tyre1", "tyre2", "tyre3", "tyre4" };
    static Dictionary<string, GameObject> objects;

    static Host()
    {
        Engine.AddScene("menu", Menu);
        Engine.AddScene("garage", Garage);
        for (int n = 1; n <= 20; n++) Engine.AddScene("level" + n, Level);
    }

    public static void Load(int scene) => SceneManager.LoadScene(scene);

    /// <summary>One line of input: a tap (OBJECT METHOD [ARGUMENT]), wait SECONDS, enter OBJECT or show OBJECT.</summary>
    public static void Do(string line)
    {
        var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        float seconds = 0;
        if (words.Length < 2 || words[0] == "wait" && !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            Console.Error.WriteLine("input: OBJECT METHOD [ARGUMENT], wait SECONDS, enter OBJECT or show OBJECT");
            return;
        }
        switch (words[0])
        {
            case "wait":
                Engine.Wait(seconds);
                break;
            case "show":
                Show(words[1]);
                break;
            case "enter":
                Enter(words[1]);
                break;
            default:
                var target = GameObject.Find(words[0]);
                if (target == null) Console.Error.WriteLine("no active " + words[0]);
                else Engine.Tap(target, words[1], words.Length > 2 ? words[2] : null);
                break;
        }
    }

    /// <summary>The player's car drives into the trigger: it moves there and the trigger gets its collider.</summary>
    static void Enter(string name)
    {
        var car = GameObject.FindWithTag("Player");
        var trigger = GameObject.Find(name);
        if (car == null || trigger == null)
        {
            Console.Error.WriteLine("no car or no active " + name);
            return;
        }
        car.transform.position = trigger.transform.position;
        Engine.Tap(trigger, "OnTriggerEnter", car.GetComponent<Collider>());
    }

    /// <summary>The object of that name in the loaded scene, shown or hidden.</summary>
    public static GameObject Lookup(string name) =>
        SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(Engine.Tree).FirstOrDefault(o => o.name == name);

    /// <summary>Prints the shown object of that name, as GameObject.Find finds it, else a hidden one.</summary>
    static void Show(string name)
    {
        var o = GameObject.Find(name) ?? Lookup(name);
        if (o == null)
        {
            Console.WriteLine(name + ": no such object");
            return;
        }
        var state = new List<string> { o.activeInHierarchy ? "shown" : "hidden", "position " + o.transform.position, "rotation " + o.transform.rotation };
        var renderer = o.GetComponent<MeshRenderer>();
        if (renderer != null) state.Add("colour " + renderer.material.color + ", texture " + (renderer.material.mainTexture?.name ?? "none"));
        var body = o.GetComponent<Rigidbody>();
        if (body != null) state.Add("constraints " + body.constraints);
        var text = o.GetComponent<Text>();
        if (text != null) state.Add("text " + text.text);
        Console.WriteLine(name + ": " + string.Join(", ", state));
    }

    static void Menu()
    {
        objects = new Dictionary<string, GameObject>();
        Script<mainmenu>();
        objects["level_modes"] = objects["modes_panel"] = objects["Modes_panel"];
        Script<main_wait_script>();
        Script<levelManager>();
        Script<LevelManager1>().locks = Enumerable.Range(2, 19).Select(n => Get("lock" + n)).ToArray();
    }

    static void Garage()
    {
        objects = new Dictionary<string, GameObject>();
        for (int n = 1; n <= 5; n++)
        {
            var car = Get("car" + n);
            car.SetActive(n == 1);
            objects["car" + n + "_body"] = Car(car, "body");
        }
        Script<carselection>();
        Script<carselection_animation_wait>();
        Script<colorchange>();
        Script<change_tyres>().Cartyres = new GameObject[4];
    }

    static void Level()
    {
        objects = new Dictionary<string, GameObject>();
        Get("Go_Cars");
        objects["GUIScript"] = Get("GUIManager");
        objects["rim_script"] = Get("change_tyres");
        for (int n = 1; n <= 5; n++) objects["body_" + n + "_katchi"] = Part(Get("katchi_car" + n), "body_" + n + "_katchi");
        Script<Go_Cars>();
        var holder = new GameObject("car_prefabs");
        holder.SetActive(false);
        Script<GUIManager>().cars = Enumerable.Range(1, 5).Select(n => Prefab(holder, "car" + n)).ToArray();
        Script<change_tyres>().Cartyres = new GameObject[4];
        Get("CarPos").transform.position = new Vector3(0, 0, 10);
        Get("RCC_CAM").AddComponent<camrotation>();
        Place(Script<rotating>(), 50);
        Place(Script<check_point>(), 100);
        Place(Script<taffic_cube_in>(), 200);
        Place(Script<OverallTRAFFIC>(), 300);
        Place(Script<Move_Cars>("chlnywaligari"), 300).speed = 2;
        Get("target").transform.position = new Vector3(20, 0, 300);
        Place(Script<container_switch_cam>(), 400);
        Place(Script<failed>(), 500);
        Place(Script<endha>(), 600);
        Place(Script<endpoint>(), 700);
        Place(Script<complete>(), 800);
    }

    static GameObject Get(string name)
    {
        if (!objects.TryGetValue(name, out var o))
        {
            objects[name] = o = new GameObject(name);
            o.SetActive(!hidden.IsMatch(name));
        }
        return o;
    }

    /// <summary>Puts the script on its object and wires its unset public fields to objects named after them.</summary>
    static T Script<T>(string on = null) where T : MonoBehaviour, new()
    {
        var script = Get(on ?? typeof(T).Name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Found or set by the script itself at run time.
            if (field.GetValue(script) != null || field.Name is "car_body" or "currentcar") continue;
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, Get(field.Name));
            else if (field.FieldType == typeof(Transform)) field.SetValue(script, Get(field.Name).transform);
            else if (field.FieldType == typeof(Text)) field.SetValue(script, Get(field.Name).AddComponent<Text>());
            else if (field.FieldType == typeof(Button)) field.SetValue(script, Swatch(field.Name));
            else if (field.FieldType == typeof(Texture[]))
                field.SetValue(script, Enumerable.Range(1, 5).Select(n => new Texture { name = field.Name + n }).ToArray());
        }
        return script;
    }

    /// <summary>A colour button: a Button with an Image of the colour it is named after.</summary>
    static Button Swatch(string colour)
    {
        var o = Get(colour);
        if (o.GetComponent<Button>() == null)
        {
            o.AddComponent<Button>();
            o.AddComponent<Image>().color = (Color)typeof(Color).GetProperty(colour).GetValue(null);
        }
        return o.GetComponent<Button>();
    }

    static GameObject Part(GameObject car, string name)
    {
        var part = new GameObject(name);
        part.AddComponent<MeshRenderer>().material.color = Color.red;
        part.transform.parent = car.transform;
        return part;
    }

    /// <summary>Four tyres and a body, which it returns.</summary>
    static GameObject Car(GameObject car, string body)
    {
        foreach (var tyre in tyres) Part(car, tyre);
        return Part(car, body);
    }

    static GameObject Prefab(GameObject holder, string name)
    {
        var car = new GameObject(name) { tag = "Player" };
        car.AddComponent<Rigidbody>();
        car.AddComponent<Collider>();
        Car(car, "car_body");
        car.transform.parent = holder.transform;
        return car;
    }

    static T Place<T>(T script, float z) where T : Component
    {
        script.transform.position = new Vector3(0, 0, z);
        return script;
    }
}
