// The start: plays the engine for the scripts in src/; it builds the scene and reads a frame a line.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Each Scene call sets these, so Play and the tests can reach the strings and the floating
    /// object.
    /// </summary>
    public static stringctrl Line1, Line2;
    public static upForce Floater;

    static GameObject Make(float x, float y, float z, int layer = 0)
    {
        var go = new GameObject { layer = layer };
        go.transform.position = new Vector3(x, y, z);
        GameObject.scene.Add(go);
        return go;
    }

    public static void Scene()
    {
        // Clearing first lets Scene run again, once per test, without old objects still getting
        // messages or being hit by raycasts.
        GameObject.scene.Clear();
        var cam = Make(0, 0, 0);
        cam.AddComponent<Camera>();
        var sling = cam.AddComponent<superSling>();
        sling.sling = Make(0, 1, 3);
        sling.line1 = Line1 = Make(-0.5f, 1, 3).AddComponent<stringctrl>();
        sling.line2 = Line2 = Make(0.5f, 1, 3).AddComponent<stringctrl>();
        foreach (var s in new[] { Line1, Line2 }) s.gameObject.AddComponent<LineRenderer>();
        // It is left out of the scene, so it gets no messages, is never hit and is never printed;
        // Instantiate copies its Rigidbody.
        sling.ballFab = new GameObject();
        sling.ballFab.AddComponent<Rigidbody>();
        // A radius of 1 around z = 5 puts the near side at z = 4, so a ray along +z from screen
        // point (0, 0) meets it at (0, 0, 4).
        Make(0, 0, 5, 9).AddComponent<Collider>();
        var floating = Make(3, 1, 5);
        floating.AddComponent<Collider>().radius = 0.5f;
        floating.AddComponent<Rigidbody>();
        Floater = floating.AddComponent<upForce>();
        (Floater.force, Floater.min) = (20, 0.5f);
        // Start goes out only after every object exists, so components can reach each other.
        foreach (var go in GameObject.scene) go.SendMessage("Start");
    }

    public static void Play(string line)
    {
        var w = line.Split(' ');
        Vector3 At(int i) => new Vector3(float.Parse(w[i]), float.Parse(w[i + 1]), 0);
        Input.mouseDown = w[0] == "click" || line.StartsWith("touch began"); // as on a device, a touch also clicks
        if (Input.mouseDown) Input.mousePosition = At(w[0] == "click" ? 1 : 2);
        // This is rebuilt for every line, so a touch lasts one frame; a fifth word, when given, is
        // the finger id, and otherwise it is 0.
        Input.touches = w[0] != "touch" ? [] :
            [new Touch { phase = Enum.Parse<TouchPhase>(w[1], true), position = At(2), fingerId = w.Length > 4 ? int.Parse(w[4]) : 0 }];
        if (w[0] == "sink") Floater.transform.position.y = float.Parse(w[1]);
        foreach (var message in new[] { "Update", "FixedUpdate" })
            foreach (var go in GameObject.scene.ToList()) go.SendMessage(message);
        foreach (var go in GameObject.scene.Where(go => go.GetComponent<Rigidbody>() != null))
            Console.WriteLine($"{(go == Floater.gameObject ? "floating" : "ball")} {go.transform.position} force {go.GetComponent<Rigidbody>().force}");
        foreach (var s in new[] { Line1, Line2 })
            Console.WriteLine("string " + string.Join(" to ", s.GetComponent<LineRenderer>().positions));
    }

    public static void Main()
    {
        Scene();
        for (string line; (line = Console.ReadLine()) != null;) Play(line);
    }
}
