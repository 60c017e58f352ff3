// Plays the Unity player's part: builds the scene, runs frames, and hands each typed line to an
// object as a button's OnClick, the game's other scripts or the ad SDK's UnitySendMessage would.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Application.Quit raises quitting, so a typed call that quits, such as refusing the terms, ends
// the loop before another line is read.
var quit = false;
Application.quitting += () => quit = true;

new GameObject("SDK").AddComponent<SDKManager>();
new GameObject("WatchVideoContinue").AddComponent<WatchVideoContinue>();
new GameObject("IngameUI").AddComponent<IngameUI>();
new GameObject("TiaoKuan").AddComponent<TiaoKuan>();
// The panel is deactivated before ShowAD2001 is added, so its OnEnable runs only when a typed
// "ShowAD2001 SetActive true" shows it.
var panel = new GameObject("ShowAD2001");
panel.SetActive(false);
panel.AddComponent<ShowAD2001>();
// One frame runs each behaviour's Start, which the tests show is where SDKManager registers its ad
// slots.
PlayerLoop.Run(Time.deltaTime);

string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    // A null separator array splits on any whitespace.
    var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    // "wait 1.5" rounds 1.5 / 0.02 to 75 frames; a zero or tiny value still runs one.
    if (words[0] == "wait" && words.Length == 2)
    {
        PlayerLoop.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
        continue;
    }
    var target = PlayerLoop.Objects.FirstOrDefault(gameObject => gameObject.name == words[0]);
    if (target == null)
    {
        Console.WriteLine("No object named " + words[0]);
        continue;
    }
    if (words.Length < 2)
    {
        Console.WriteLine("No method named on " + words[0]);
        continue;
    }
    var values = words.Skip(2).ToArray();
    // The GameObject is searched first, then its components, so "ShowAD2001 SetActive true"
    // reaches GameObject.SetActive. A method matches if it has at least as many parameters as
    // there are words after the name and every extra parameter is optional.
    var call = new object[] { target }.Concat(target.GetComponents<Component>())
        .SelectMany(receiver => receiver.GetType()
            .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(method => method.Name == words[1] && method.GetParameters().Length >= values.Length
                && method.GetParameters().Skip(values.Length).All(parameter => parameter.IsOptional))
            .Select(method => (receiver, method)))
        .FirstOrDefault();
    if (call.method == null)
    {
        Console.WriteLine("No method " + words[1] + " taking " + values.Length + " arguments on " + words[0]);
        continue;
    }
    try
    {
        var parameters = call.method.GetParameters();
        // Each word goes through Convert.ChangeType to the parameter's type, so "true" becomes a
        // bool and "3001" an int; parameters without a word get their default.
        call.method.Invoke(call.receiver, parameters.Select((parameter, i) => i < values.Length
            ? Convert.ChangeType(values[i], parameter.ParameterType, CultureInfo.InvariantCulture)
            : parameter.DefaultValue).ToArray());
    }
    catch (Exception e)
    {
        // Invoke wraps an exception thrown by the method in TargetInvocationException, so the
        // inner one is reported; a failed conversion arrives unwrapped.
        var error = e.InnerException ?? e;
        Console.WriteLine(error.GetType().Name + ": " + error.Message);
    }
}
