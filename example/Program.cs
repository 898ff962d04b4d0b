// Plays Unity's part for the scripts, from lines of standard input: creates each component once as
// a scene would, sets its inspector fields, calls Awake and Start, and sends it messages by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PlayFab;

// Lets GetMethod find private Awake, Start and message methods as well as public ones, as Unity
// does.
const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
// Holds one instance per component name across input lines, so later lines reuse it and Awake and
// Start run only when it is first created.
var components = new Dictionary<string, object>();
string line;
while ((line = Console.ReadLine()) != null) {
	// A null separator splits on any run of whitespace.
	var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0 || words[0].StartsWith("#")) continue;
	try {
		if (words[0] == "user") PlayFabClientAPI.Accounts[words[1]] = words[2];
		else if (words[0] == "currency") PlayFabClientAPI.Currencies[words[1]] = int.Parse(words[2]);
		else Run(words[0], words.Skip(1).TakeWhile(w => w.Contains('=')), words.Skip(1).SkipWhile(w => w.Contains('=')).ToArray());
	} catch (Exception e) {
		// Reflection wraps an exception thrown inside the invoked method, so the inner one is what
		// gets reported.
		if (e is TargetInvocationException) e = e.InnerException;
		Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
	}
}

void Run(string name, IEnumerable<string> fields, string[] message) {
	var type = typeof(scoreShow).Assembly.GetType(name) ?? throw new ArgumentException("No component " + name);
	var created = !components.TryGetValue(name, out var c);
	if (created) {
		// Unity's serializer leaves no public string or List<string> field null.
		components[name] = c = Activator.CreateInstance(type);
		foreach (var f in type.GetFields().Where(f => f.GetValue(c) == null))
			if (f.FieldType == typeof(string)) f.SetValue(c, "");
			else if (f.FieldType == typeof(List<string>)) f.SetValue(c, new List<string>());
	}
	foreach (var w in fields) {
		var pair = w.Split('=', 2);
		var f = type.GetField(pair[0]) ?? throw new ArgumentException("No field " + w);
		f.SetValue(c, ToType(pair[1], f.FieldType));
	}
	// On the first line the fields are set before Awake and Start, as inspector values are in a
	// scene.
	if (created)
		foreach (var step in new[] { "Awake", "Start" }) type.GetMethod(step, any)?.Invoke(c, null);
	if (message.Length > 0) {
		var m = type.GetMethod(message[0], any) ?? throw new MissingMethodException(name, message[0]);
		// Each parameter gets the same single argument word, converted to that parameter's type.
		m.Invoke(c, m.GetParameters().Select(p => ToType(message[1], p.ParameterType)).ToArray());
	}
	var values = type.GetFields().Select(f => (f.Name, f.GetValue(c))).Concat(type.GetProperties().Select(p => (p.Name, p.GetValue(c))));
	// Prints the name, then name=value for each public field and property, with a List<string>
	// joined by commas.
	Console.WriteLine(name + string.Concat(values.Select(v => " " + v.Name + "=" + (v.Item2 is List<string> l ? string.Join(",", l) : v.Item2))));
}

// Enums parse by member name and lists from comma-separated text, so "a,b" gives two items; other
// types go through Convert.
static object ToType(string value, Type type) =>
	type.IsEnum ? Enum.Parse(type, value)
	: type == typeof(List<string>) ? value.Split(',').ToList()
	: Convert.ChangeType(value, type);
