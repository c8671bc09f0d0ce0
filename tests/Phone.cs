// Plays the game the way the example does: the launcher activity on the Android stand-in, driven
// by taps, typing and timer ticks on the main looper, with a preferences folder of its own.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Views;
using Android.Widget;
using Half_an_Hour_Mobile;
using Xunit;

namespace Half_an_Hour_Mobile.Tests
{
    sealed class Phone
    {
        public readonly string Folder;
        public readonly MainActivity Activity;

        public Phone(string folder = null)
        {
            Folder = folder ?? Directory.CreateTempSubdirectory("hah5-").FullName;
            Activity = (MainActivity)Host.Launch(Host.FindMainLauncher(typeof(Resource).Assembly), Folder);
        }

        // A second start after these keys were saved as "*"
        public static Phone With(params string[] keys)
        {
            Phone first = new Phone();
            Host.Run(() =>
            {
                ISharedPreferencesEditor e = first.Activity.GetSharedPreferences("HaH5", FileCreationMode.Private).Edit();
                foreach (string key in keys)
                {
                    e.PutString(key, "*");
                }
                e.Commit();
            });
            return new Phone(first.Folder);
        }

        public void Tap(int id) => Assert.True(Host.Tap(Activity, id), "not on screen");

        public void Enter(int id, string text) => Assert.True(Host.Enter(Activity, id, text), "not on screen");

        public string Text(int id) => Host.Run(() => Activity.FindViewById<TextView>(id).Text);

        public bool Shown(int id) => Host.Run(() => Activity.FindViewById<View>(id).IsShown);

        public int Picture => Host.Run(() => Activity.FindViewById<ImageView>(Resource.Id.imgMain).ImageResource);

        public int AlbumPicture => Host.Run(() => Activity.FindViewById<ImageView>(Resource.Id.imgAlbum).ImageResource);

        public MediaPlayer Music => Host.Music(Activity);

        public string Pref(string key) => Host.Run(() => Activity.GetSharedPreferences("HaH5", FileCreationMode.Private).GetString(key, ""));

        // The move buttons on screen
        public int[] Moves => new[] { Resource.Id.TaiikukanButton, Resource.Id.KyoushitsuButton, Resource.Id.ShizenenButton, Resource.Id.KouteiButton }.Where(Shown).ToArray();

        // Timer ticks through the activity's own handler; returns once the looper has run them
        public void Tick(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                Activity.timer_Tick(null, null);
            }
            Host.Run(() => { });
        }

        // Game minute past 16:00 read from the clock
        public int Minute
        {
            get
            {
                string clock = Text(Resource.Id.txtClock);
                return int.Parse(clock.Substring(3)) + (clock.StartsWith("17") ? 60 : 0);
            }
        }

        // Ticks until the clock shows the minute: the first tick of that minute
        public void RunTo(int minute)
        {
            while (Minute < minute)
            {
                Tick();
            }
        }

        public void ToAlbum()
        {
            Tap(Resource.Id.StartButton);
            Tap(Resource.Id.NameEntryButton);
            for (int i = 0; i < 6; i++)
            {
                Tap(Resource.Id.btn1);
            }
        }

        // Into the field at 16:30 with the album's girl 1 + rights as the target
        public void ToField(int rights = 0)
        {
            ToAlbum();
            for (int i = 0; i < rights; i++)
            {
                Tap(Resource.Id.RightButton);
            }
            Tap(Resource.Id.AgreeButton);
        }

        // The private affection table, which play cannot set deterministically
        public int[] Hearts => (int[])typeof(MainActivity).GetField("HeartPoint", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Activity);

        public void SetHearts(params int[] points) => Host.Run(() => Array.Copy(points, Hearts, points.Length));

        public int Heart(int girl) => Host.Run(() => Hearts[girl]);
    }
}
