// Plays the engine's part for the project's scripts: builds the objects that a scene would hold,
// calls Awake and Start, then runs frames or calls on typed input, until Application.Quit or the
// end of input.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{

    public static void Main(string[] args)
    {

        if (args.Length == 1 && args[0] == "demo")
        {

            Demo(Console.In);
        }
        else if (args.Length == 1 && args[0] == "game")
        {

            Game(Console.In);
        }
        else
        {

            Console.WriteLine("usage: example demo | example game");
        }
    }

    /// <summary>
    /// The demo screen: each line is a key pressed (Escape, Menu) or a button's label clicked.
    /// </summary>
    public static void Demo(TextReader input)
    {

        GameObject[] scene = Load(Create<JoyUnitySdkDemo>("Main Camera"));
        Frame(scene);

        string line;
        while (!Application.hasQuit && (line = input.ReadLine()) != null)
        {

            if (Enum.TryParse(line, out KeyCode key))
            {

                Input.pressedKey = key;
            }
            else
            {

                GUILayout.clickedButton = line;
            }
            Frame(scene);
            Input.pressedKey = null;
            GUILayout.clickedButton = null;
        }
    }

    /// <summary>
    /// The game's objects: each line names a public method of Payment with its whole-number
    /// arguments, called on Payment.Self.
    /// </summary>
    public static void Game(TextReader input)
    {

        GameObject giftPanel = Create<GiftPanel>("GiftPanel");
        GameObject uiManager = Create<UIManager>("UIManager");
        uiManager.GetComponent<UIManager>().GiftPlaneObj = giftPanel;
        Load(Create<Payment>("JavaInterface"), Create<DataManager>("DataManager"), uiManager, giftPanel);

        string line;
        while (!Application.hasQuit && (line = input.ReadLine()) != null)
        {

            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            MethodInfo method = words.Length == 0 ? null : typeof(Payment).GetMethod(words[0]);
            if (method == null)
            {

                Console.WriteLine("Payment has no public method '" + line + "'");
                continue;
            }

            try
            {

                int[] numbers = words.Skip(1).Select(int.Parse).ToArray();
                int next = 0;
                object[] arguments = method.GetParameters().Select(p => p.ParameterType == typeof(int)
                    ? numbers[next++]
                    : (object)new Payment.FunctionDelegate(Print)).ToArray();

                object value = method.Invoke(Payment.Self, arguments);
                if (method.ReturnType != typeof(void))
                {

                    Console.WriteLine(value);
                }
            }
            catch (Exception e)
            {

                Console.WriteLine((e.InnerException ?? e).Message);
            }
        }
    }

    private static void Print(PayFunctionParameterClass payFunctionParameterClass)
    {

        Console.WriteLine("PayFunctionParameterClass: Index " + payFunctionParameterClass.Index
            + ", IsPay " + payFunctionParameterClass.IsPay);
    }

    private static GameObject Create<T>(string name) where T : Component, new()
    {

        GameObject gameObject = new GameObject(name);
        gameObject.AddComponent<T>();
        return gameObject;
    }

    /// <summary>
    /// Awake on every object, then Start, as the engine does when a scene loads.
    /// </summary>
    private static GameObject[] Load(params GameObject[] scene)
    {

        foreach (GameObject gameObject in scene)
        {

            gameObject.SendMessage("Awake");
        }
        foreach (GameObject gameObject in scene)
        {

            gameObject.SendMessage("Start");
        }
        return scene;
    }

    private static void Frame(GameObject[] scene)
    {

        Console.WriteLine();
        foreach (GameObject gameObject in scene)
        {

            gameObject.SendMessage("Update");
            gameObject.SendMessage("OnGUI");
        }
    }
}
