// The engine's part: typed commands stand in for touching a button, holding a stick or riding into
// a trigger. Each command returns what it did, or why it could not.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Text commands that drive the engine. Each returns a line saying what happened or why it could
/// not.
/// </summary>
public static class Comandos
{
    /// <summary>A fresh engine with the scenes registered and Menu loaded at the first frame.</summary>
    public static void Iniciar(string pastaDeDados = null)
    {
        // Reset comes first, so objects, scenes and prefabs from an earlier run don't linger.
        Loop.Reset();
        if (pastaDeDados != null) Application.persistentDataPath = pastaDeDados;
        Cenas.Registrar();
        // LoadScene only queues the load. The single 0.02 s frame then builds Menu and runs Awake
        // and Start.
        SceneManager.LoadScene("Menu");
        Loop.Run(Loop.Step);
    }

    public static GameObject Achar(string nome)
    {
        // Inactive objects count. With several objects of one name, the most recently created
        // wins.
        return Loop.LiveObjects().LastOrDefault(g => g.name == nome);
    }

    public static string Executar(string linha)
    {
        string[] p = linha.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with '#' return null.
        if (p.Length == 0 || p[0].StartsWith("#")) return null;
        try
        {
            // The trimmed line is passed along so type can keep the spaces in its text.
            return Comando(p, linha.Trim());
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            return "usage: wait S | click O | send O M [ARG] | enter A B | leave A B | hit A B | type O TEXT | axis NAME V | put O X Y Z | show O";
        }
    }

    static string Comando(string[] p, string linha)
    {
        if (p[0] == "wait")
        {
            // Seconds round to 0.02 s frames: "wait 1" runs 50. For "wait 0.01", 0.5 rounds to
            // even, 0, and no frame runs.
            Loop.Run(Numero(p[1]));
            return "t = " + Loop.time.ToString("f2") + " s, scene " + Loop.scene;
        }
        // axis needs no object, so it is handled before the lookup.
        if (p[0] == "axis")
        {
            CrossPlatformInputManager.SetAxis(p[1], Numero(p[2]));
            return p[1] + " = " + p[2];
        }
        GameObject g = Achar(p[1]);
        if (g == null) return "no object named " + p[1];
        switch (p[0])
        {
            case "click":
                Button b = g.GetComponent<Button>();
                if (b == null) return p[1] + " is no button";
                // Mirrors the UI: an inactive, disabled or non-interactable button can't be
                // clicked.
                if (!g.activeInHierarchy || !b.enabled || !b.interactable) return p[1] + " can't be pressed now";
                b.onClick?.Invoke();
                return "clicked " + p[1];
            case "send":
                // Everything after the method name becomes one argument, joined by single spaces.
                return Enviar(g, p[2], p.Length > 3 ? string.Join(" ", p.Skip(3)) : null);
            case "enter":
            case "leave":
            case "hit":
                GameObject outro = Achar(p[2]);
                if (outro == null) return "no object named " + p[2];
                if (p[0] == "enter") Loop.Enter(g, outro);
                else if (p[0] == "leave") Loop.Exit(g, outro);
                else Loop.Hit(g, outro);
                return p[1] + " " + p[0] + (p[0] == "hit" ? " " : "s ") + p[2];
            case "type":
                InputField campo = g.GetComponent<InputField>();
                if (campo == null) return p[1] + " is no input field";
                // Takes the rest of the line after the object name, so "type Campo a  b" keeps "a
                // b".
                campo.text = linha.Substring(linha.IndexOf(p[1]) + p[1].Length).Trim();
                return p[1] + " holds \"" + campo.text + "\"";
            case "put":
                g.transform.position = new Vector3(Numero(p[2]), Numero(p[3]), Numero(p[4]));
                return p[1] + " at " + g.transform.position;
            case "show":
                return Mostrar(g);
        }
        return "unknown command " + p[0];
    }

    static float Numero(string s)
    {
        // Invariant culture makes "0.5" parse the same on every machine.
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Only public methods are tried, taking the first of that name whose parameter count fits.
    /// Text that can't convert to the parameter type throws FormatException, which shows as usage.
    /// </summary>
    static string Enviar(GameObject g, string metodo, string arg)
    {
        foreach (Component c in g.GetComponents())
            foreach (MethodInfo m in c.GetType().GetMethods().Where(m => m.Name == metodo))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length != (arg == null ? 0 : 1)) continue;
                object[] args = arg == null ? null : new[] { Convert.ChangeType(arg, ps[0].ParameterType, CultureInfo.InvariantCulture) };
                try
                {
                    m.Invoke(c, args);
                }
                catch (TargetInvocationException e)
                {
                    // An exception from the called method comes back as a line with its message.
                    return c.GetType().Name + "." + metodo + " failed: " + e.InnerException.Message;
                }
                return "called " + c.GetType().Name + "." + metodo + (arg == null ? "" : "(" + arg + ")");
            }
        return g.name + " has no public method " + metodo + (arg == null ? "()" : "(arg)");
    }

    static string Mostrar(GameObject g)
    {
        StringBuilder s = new StringBuilder();
        s.Append(g.name + (g.activeInHierarchy ? " active" : " inactive") + ", position " + g.transform.position + ", rotation " + g.transform.eulerAngles);
        foreach (Component c in g.GetComponents())
        {
            // Position and rotation are already in the header line.
            if (c is Transform) continue;
            s.Append("\n  " + c.GetType().Name);
            Campos(s, c, "");
        }
        return s.ToString();
    }

    /// <summary>
    /// Prints public instance fields: simple values as they are, materials as colour and emission,
    /// and nested serializable types one level deep. Other references are left out.
    /// </summary>
    static void Campos(StringBuilder s, object o, string prefixo)
    {
        foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            object v = f.GetValue(o);
            Type t = f.FieldType;
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Vector3) || t == typeof(Color))
                s.Append("\n    " + prefixo + f.Name + " = " + v);
            else if (v is Material mt)
                s.Append("\n    " + prefixo + f.Name + " = " + mt.color + (mt.IsKeywordEnabled("_EMISSION") ? " emission on" : " emission off"));
            else if (v != null && t.IsNested && t.IsDefined(typeof(SerializableAttribute), false) && prefixo == "")
                Campos(s, v, f.Name + ".");
        }
    }
}
