// Stand-in for the Android platform (Android.Media): there is no audio device, so the player makes
// no sound; it keeps its track, looping, volume and state for the host to read.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;

namespace Android.Media
{
    public class MediaPlayer
    {
        // Players made and not yet released
        static readonly List<MediaPlayer> players = new List<MediaPlayer>();

        readonly Context context;

        MediaPlayer(Context context, string track)
        {
            this.context = context;
            Track = track;
        }

        // Host side: the raw resource's name, the state and the volume
        public string Track { get; }
        public bool IsPlaying { get; private set; }
        public bool Released { get; private set; }
        public float LeftVolume { get; private set; } = 1f;
        public float RightVolume { get; private set; } = 1f;

        public bool Looping { get; set; }

        // Fails loudly when the raw file is missing
        public static MediaPlayer Create(Context context, int resid)
        {
            string track = AppResources.Name(context, "Raw", resid);
            AppResources.File(context, "raw", track);
            MediaPlayer player = new MediaPlayer(context, track);
            players.Add(player);
            return player;
        }

        public void Start() => IsPlaying = true;

        // Android throws IllegalStateException when a released player is stopped
        public void Stop()
        {
            if (Released)
            {
                throw new System.InvalidOperationException("stop() called on a released MediaPlayer");
            }
            IsPlaying = false;
        }

        public void Release()
        {
            IsPlaying = false;
            Released = true;
            players.Remove(this);
        }

        public void SetVolume(float leftVolume, float rightVolume)
        {
            LeftVolume = leftVolume;
            RightVolume = rightVolume;
        }

        // The context's player that is playing now, if any
        internal static MediaPlayer Playing(Context context)
        {
            return players.LastOrDefault(p => p.context == context && p.IsPlaying);
        }
    }
}
