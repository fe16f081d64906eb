// The start: it plays the engine's part. It builds the scene, runs Start and a frame, then reads typed lines
// "Type.Member arg …" and makes the call that a button press would make (printing what it returns), running a frame after each line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		// an app opened from a notification is handed that notification's id
		if (args.Length > 0)
			AndroidNotificationManager.Instance.LaunchNotificationId = int.Parse(args[0]);
		Scene.Build();
		PlayerLoop.RunFrame();
		for (string line; (line = Console.ReadLine()) != null; )
		{
			try
			{
				Press(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e)
			{
				Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
			}
			PlayerLoop.RunFrame();
		}
	}

	static void Press(string[] words)
	{
		if (words.Length == 0)
			return;
		string[] name = words[0].Split('.', 2);
		string[] values = words.Skip(1).ToArray();
		Type type = name[0] == nameof(PlayerPrefs) ? typeof(PlayerPrefs) : typeof(IntegrationManager).Assembly.GetType(name[0]);
		object target = type == null || type.IsAbstract ? null : UnityEngine.Object.FindObjectOfType(type);
		BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
		MethodInfo method = type?.GetMethods(flags).FirstOrDefault(m => m.Name == name.Last() && m.GetParameters().Length == values.Length);
		FieldInfo field = type?.GetField(name.Last(), flags);
		if (name.Length < 2 || (target == null && type != typeof(PlayerPrefs)))
			Console.WriteLine("Error: no " + name[0] + " in the scene");
		else if (method != null)
		{
			object result = method.Invoke(target, method.GetParameters().Select((parameter, i) => Convert(values[i], parameter.ParameterType)).ToArray());
			if (method.ReturnType != typeof(void))
				Console.WriteLine(words[0] + " = " + result);
		}
		else if (field != null && values.Length == 1)
			field.SetValue(target, Convert(values[0], field.FieldType));
		else
			Console.WriteLine("Error: " + name[0] + " has no " + name.Last() + " that takes " + values.Length + " arguments");
	}

	static object Convert(string value, Type type)
	{
		return type.IsEnum ? Enum.Parse(type, value) : System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}
}
