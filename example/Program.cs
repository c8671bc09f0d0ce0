// The phone's part: launches the app's main activity on the Android stand-in (stubs/), prints its
// screen as text and delivers taps and typing, one command a line from standard input:
//   <id>          taps that button          <id>=<text>   types into that EditText
//   wait <s>      lets the timer run        (empty)       prints the screen again
//   quit          pauses and destroys the activity, and exits (so does the end of input)
using System;
using System.Globalization;
using System.Threading;
using Android.App;
using Half_an_Hour_Mobile;

Type launcher = Host.FindMainLauncher(typeof(Resource).Assembly);
Console.WriteLine(Host.Label(launcher));
Activity activity = Host.Launch(launcher, null);
int opened = 0;
string line = "";
while (line != null && line.Trim() != "quit")
{
    line = line.Trim();
    if (line.StartsWith("wait "))
    {
        Thread.Sleep(TimeSpan.FromSeconds(double.Parse(line.Substring(5), CultureInfo.InvariantCulture)));
    }
    else if (line.Contains('='))
    {
        string[] entry = line.Split('=', 2);
        if (!Host.Enter(activity, Id(entry[0]), entry[1]))
        {
            Console.WriteLine(entry[0] + " is not on screen");
        }
    }
    else if (line != "" && !Host.Tap(activity, Id(line)))
    {
        Console.WriteLine(line + " is not on screen");
    }
    Console.WriteLine("----");
    Console.Write(Host.Render(activity));
    for (; opened < activity.StartedIntents.Count; opened++)
    {
        Console.WriteLine("browser opens " + activity.StartedIntents[opened].Data);
    }
    line = Console.ReadLine();
}
Host.Pause(activity);
Host.Destroy(activity);

// Resource.Id's value for the name, 0 when there is none
static int Id(string name) => (int?)typeof(Resource.Id).GetField(name.Trim())?.GetRawConstantValue() ?? 0;
