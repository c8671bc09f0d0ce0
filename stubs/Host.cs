// Stand-in for the Android platform: the host side, which the system and the phone would play.
// Not Android's API: the example and the tests launch, drive and read an activity through it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Android.Content.Res;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public static class Host
    {
        // Runs the action on the main looper thread, after all that was posted before, and waits
        public static void Run(Action action)
        {
            TaskCompletionSource<bool> done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Looper.Main.Post(() =>
            {
                try
                {
                    action();
                    done.SetResult(true);
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            done.Task.GetAwaiter().GetResult();
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default;
            Run(() => { result = func(); });
            return result;
        }

        // The activity marked MainLauncher = true
        public static Type FindMainLauncher(Assembly app)
        {
            return app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        }

        public static string Label(Type activity)
        {
            string label = activity.GetCustomAttribute<ActivityAttribute>().Label;
            return label.StartsWith("@string/") ? AppResources.String(activity.Assembly, label) : label;
        }

        // Creates the activity and runs OnCreate, then OnResume, on the main looper; dataFolder null
        // means the user's own app data folder
        public static Activity Launch(Type activity, string dataFolder)
        {
            return Run(() =>
            {
                Activity created = (Activity)Activator.CreateInstance(activity);
                string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
                created.DataFolder = dataFolder ?? Path.Combine(appData, activity.Assembly.GetName().Name);
                created.PerformCreate();
                created.PerformResume();
                return created;
            });
        }

        public static void Resume(Activity activity) => Run(activity.PerformResume);

        public static void Pause(Activity activity) => Run(activity.PerformPause);

        public static void Destroy(Activity activity) => Run(activity.PerformDestroy);

        // Taps the view if it is on screen
        public static bool Tap(Activity activity, int id)
        {
            return Run(() =>
            {
                View view = activity.FindViewById<View>(id);
                if (view == null || !view.IsShown)
                {
                    return false;
                }
                view.PerformClick();
                return true;
            });
        }

        // Types into the EditText if it is on screen
        public static bool Enter(Activity activity, int id, string text)
        {
            return Run(() =>
            {
                EditText view = activity.FindViewById<View>(id) as EditText;
                if (view == null || !view.IsShown)
                {
                    return false;
                }
                view.Text = text;
                return true;
            });
        }

        // The activity's player that is playing now, or null
        public static MediaPlayer Music(Activity activity) => Run(() => MediaPlayer.Playing(activity));

        // The visible screen as text: each visible view with an id, in layout order, then the music
        public static string Render(Activity activity)
        {
            return Run(() =>
            {
                StringBuilder screen = new StringBuilder();
                Write(activity.Content, "", screen);
                MediaPlayer music = MediaPlayer.Playing(activity);
                if (music == null)
                {
                    screen.AppendLine("♪ (none)");
                }
                else
                {
                    string volume = music.LeftVolume == music.RightVolume ? $"{music.LeftVolume}" : $"{music.LeftVolume}/{music.RightVolume}";
                    screen.AppendLine($"♪ {music.Track} ({(music.Looping ? "loop" : "once")}, volume {volume})");
                }
                return screen.ToString();
            });
        }

        static void Write(View view, string indent, StringBuilder screen)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                return;
            }
            if (view.Id != 0)
            {
                string line = indent + AppResources.Name(view.Context, "Id", view.Id);
                switch (view)
                {
                    case EditText edit:
                        line += " = " + edit.Text;
                        break;
                    case Button button:
                        line += " [" + button.Text + "]";
                        break;
                    case TextView text:
                        line += ": " + text.Text;
                        break;
                    case ImageView image:
                        line += image.ImageResource == 0 ? " <>" : " <" + AppResources.Name(view.Context, "Drawable", image.ImageResource) + ">";
                        break;
                }
                screen.AppendLine(line.Replace("\n", "\n" + indent + "    "));
                indent += "  ";
            }
            if (view is ViewGroup group)
            {
                foreach (View child in group.Children)
                {
                    Write(child, indent, screen);
                }
            }
        }
    }
}
