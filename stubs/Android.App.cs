// Stand-in for the Android platform (Android.App): the activity and its attribute, with only the
// members that the app calls. Lifecycle calls come from the host side (Host.cs).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
    }

    public class Activity : Context
    {
        internal View Content;

        public Window Window { get; } = new Window();
        public ScreenOrientation RequestedOrientation { get; set; }
        // Host side: the intents the app started, in order (the system would hand them on).
        public List<Intent> StartedIntents { get; } = new List<Intent>();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        // Builds the view tree from the layout's XML file
        public void SetContentView(int layoutResID)
        {
            Content = LayoutInflater.Inflate(this, layoutResID);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)Content?.Find(id);
        }

        public void StartActivity(Intent intent)
        {
            StartedIntents.Add(intent);
        }

        internal void PerformCreate() => OnCreate(null);
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformDestroy() => OnDestroy();
    }
}
