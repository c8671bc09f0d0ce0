// One test a job of the game, each through the launched MainActivity.
using System.Linq;
using Android.App;
using Android.Content;
using Xunit;

namespace Half_an_Hour_Mobile.Tests
{
    /// <summary>
    /// Every test begins from a new Phone and checks what the app shows through it: view texts and
    /// visibility, the player that is playing, the intents started and the saved preferences.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void LaunchShowsTitleWithItsSongAndClearStatus()
        {
            Phone phone = new Phone();
            Assert.True(phone.Shown(Resource.Id.TitleScreen));
            Assert.False(phone.Shown(Resource.Id.NameEntryScreen) || phone.Shown(Resource.Id.AlbumScreen) || phone.Shown(Resource.Id.MainScreen));
            Assert.Equal("title", phone.Music.Track);
            // The title song is expected to play once, not loop.
            Assert.False(phone.Music.Looping);

            // A phone built with With and the single key AyuyuK is expected to show the message
            // for one clear, with its line break kept in the text.
            Phone cleared = Phone.With("AyuyuK");
            Assert.Equal("おめでとう!一人クリアです!\nその調子で全員クリアを目指そう!", cleared.Text(Resource.Id.txtClearStatus));
        }

        [Fact]
        public void HelpOpensTheHelpPage()
        {
            Phone phone = new Phone();
            phone.Tap(Resource.Id.HelpButton);
            // Assert.Single returns the lone intent and fails when the tap started none or more
            // than one.
            Intent intent = Assert.Single(phone.Activity.StartedIntents);
            Assert.Equal(Intent.ActionView, intent.Action);
            Assert.Equal("http://minatosoft.example/HaH5/HaH5help.html", intent.Data.ToString());
        }

        [Fact]
        public void NameEntrySavesBothNamesAndStartsThePrologue()
        {
            Phone phone = new Phone();
            phone.Tap(Resource.Id.StartButton);
            Assert.True(phone.Shown(Resource.Id.NameEntryScreen));
            Assert.False(phone.Shown(Resource.Id.TitleScreen));
            Assert.StartsWith("梨紗：\n「あ、ちょうどいいところに。", phone.Text(Resource.Id.txtRenka));
            Assert.Equal("斎藤", phone.Text(Resource.Id.txtMyouji));
            Assert.Equal("権三", phone.Text(Resource.Id.txtNamae));
            // Track, looping and the left volume are compared as one tuple, so 0.5 is checked on
            // the left channel only.
            Assert.Equal(("c23gengennorenka", true, 0.5f), (phone.Music.Track, phone.Music.Looping, phone.Music.LeftVolume));

            phone.Enter(Resource.Id.txtMyouji, "山田");
            phone.Enter(Resource.Id.txtNamae, "太郎");
            // The typed names must reach the preferences under Myouji and Namae once
            // NameEntryButton is tapped, and the prologue's first line must follow.
            phone.Tap(Resource.Id.NameEntryButton);
            Assert.Equal(("山田", "太郎"), (phone.Pref("Myouji"), phone.Pref("Namae")));
            Assert.True(phone.Shown(Resource.Id.MainScreen));
            Assert.Equal("ここは俺が3年間通った学び舎、大森商科高校。", phone.Text(Resource.Id.txtMain));

            // A second phone on the same Folder must show the saved names instead of the 斎藤 and 権三
            // checked above, so the names are read back from the preferences.
            Phone again = new Phone(phone.Folder);
            again.Tap(Resource.Id.StartButton);
            Assert.Equal(("山田", "太郎"), (again.Text(Resource.Id.txtMyouji), again.Text(Resource.Id.txtNamae)));
        }

        [Fact]
        public void PrologueStepsFiveLinesThenOpensTheAlbum()
        {
            Phone phone = new Phone();
            phone.Tap(Resource.Id.StartButton);
            phone.Tap(Resource.Id.NameEntryButton);
            // Each of five taps on btn1 records txtMain; five distinct lines prove that every tap
            // moved the text on, and the album still being hidden afterwards means a sixth tap is
            // needed.
            string[] lines = Enumerable.Range(0, 5).Select(_ =>
            {
                phone.Tap(Resource.Id.btn1);
                return phone.Text(Resource.Id.txtMain);
            }).ToArray();
            Assert.Equal(5, lines.Distinct().Count());
            Assert.Equal("俺は、さっきもらったばかりの卒業アルバムを開き、隣のクラスのページを探してみることにした。", lines[4]);
            Assert.False(phone.Shown(Resource.Id.AlbumScreen));

            phone.Tap(Resource.Id.btn1);
            Assert.True(phone.Shown(Resource.Id.AlbumScreen));
            Assert.False(phone.Shown(Resource.Id.MainScreen));
        }

        [Fact]
        public void AlbumPicksTheShownGirlAsTheTarget()
        {
            Phone phone = new Phone();
            phone.ToAlbum();
            // One tap on RightButton is expected to bring up 神谷 慧 and her album picture.
            phone.Tap(Resource.Id.RightButton);
            Assert.Equal("神谷　慧", phone.Text(Resource.Id.txtAlbumName));
            Assert.Equal(Resource.Drawable.albumkei, phone.AlbumPicture);

            phone.Tap(Resource.Id.AgreeButton);
            Assert.True(phone.Shown(Resource.Id.MainScreen));
            Assert.Equal("16:30", phone.Text(Resource.Id.txtClock));
            // She is the target when her ending is saved as mutual
            phone.RunTo(59);
            // The 5 goes in the third slot, which this test ties to Kei, one step before
            // RunTo(60); the check below then reads her two keys.
            phone.SetHearts(0, 0, 5, 0, 0);
            phone.RunTo(60);
            Assert.Equal(("*", "*"), (phone.Pref("KeiK"), phone.Pref("KeiR")));
        }

        [Fact]
        public void FieldClockTicksAndMovesWalkToAPlace()
        {
            Phone phone = new Phone();
            phone.ToField();
            Assert.Equal("16:30", phone.Text(Resource.Id.txtClock));
            Assert.Equal(Resource.Drawable.n7de_h, phone.Picture);
            Assert.Equal(new[] { Resource.Id.TaiikukanButton, Resource.Id.ShizenenButton, Resource.Id.KouteiButton }, phone.Moves);

            // After 100 ticks the minute is still 30, and after 120 it is 31, so one game minute
            // takes between 101 and 120 ticks.
            phone.Tick(100);
            Assert.Equal(30, phone.Minute);
            phone.Tick(20);
            Assert.Equal(31, phone.Minute);
            // Four single ticks sample the clock's third character; both the full-width colon and
            // the full-width space must turn up, so the colon blinks within four ticks.
            string colons = string.Concat(Enumerable.Range(0, 4).Select(_ =>
            {
                phone.Tick();
                return phone.Text(Resource.Id.txtClock)[2];
            }));
            Assert.Contains('：', colons);
            Assert.Contains('　', colons);

            phone.RunTo(32);
            // The walk empties Moves and sets the text; three minutes on, at 35, the arrival text,
            // the picture and the new move buttons must show.
            phone.Tap(Resource.Id.TaiikukanButton);
            Assert.Equal("俺は体育館に向かって歩き始めた。体育館までは3分くらいかかる。", phone.Text(Resource.Id.txtMain));
            Assert.Empty(phone.Moves);
            phone.RunTo(35);
            Assert.Equal("体育館に着いたけど、誰もいないようだ。\nこのままここで待っていようか、それとも、別の場所へ行ってみようか…。", phone.Text(Resource.Id.txtMain));
            Assert.Equal(Resource.Drawable.n11de_h, phone.Picture);
            Assert.Equal(new[] { Resource.Id.KyoushitsuButton, Resource.Id.KouteiButton }, phone.Moves);
        }

        [Fact]
        public void EncounterOffersThreeChoicesAndHerReplyScores()
        {
            // The three arrays run in step: picking mine[i] must bring the reply hers[i] and add
            // scores[i] to Heart(1), so for example mine[3] gives the fourth reply and +3.
            string[] mine = { "えっ!?なに、何?", "い…。", "えっ、俺、来ちゃダメだった!?", "今日はいい天気であったかかったね。", "うわぁ、卒業証書持ってそうやって立ってると、絵になるねぇ…。" };
            string[] hers = { "ごめん、人違いみたい。", "うー!", "そんなこと言ってない…。", "そうね。桜の花びらも嬉しそう…。", "ほんと?じゃぁ、もうちょっとこうやって立ってようかな…。" };
            int[] scores = { 1, 2, 0, 3, 1 };
            Phone phone = new Phone();
            phone.ToField();
            phone.Tap(Resource.Id.KouteiButton);
            phone.RunTo(32);
            Assert.Equal("【小川 愛友】\n「あ…。」", phone.Text(Resource.Id.txtMain));
            Assert.Equal(Resource.Drawable.n24de_h, phone.Picture);
            Assert.Equal(("ayuyu", true), (phone.Music.Track, phone.Music.Looping));
            // The test leaves open which three lines the buttons offer and in what order, so the
            // expected reply and score are looked up from the text that btn2 showed.
            string[] choices = { phone.Text(Resource.Id.btn1), phone.Text(Resource.Id.btn2), phone.Text(Resource.Id.btn3) };
            Assert.Equal(3, choices.Distinct().Count());
            Assert.All(choices, c => Assert.Contains(c, mine));

            int before = phone.Heart(1);
            phone.Tap(Resource.Id.btn2);
            int picked = System.Array.IndexOf(mine, choices[1]);
            Assert.Equal("【小川 愛友】\n「" + hers[picked] + "」", phone.Text(Resource.Id.txtMain));
            Assert.Equal(before + scores[picked], phone.Heart(1));
            // After her reply, none of the three choice buttons may stay on screen.
            Assert.False(phone.Shown(Resource.Id.btn1) || phone.Shown(Resource.Id.btn2) || phone.Shown(Resource.Id.btn3));
        }

        [Fact]
        public void ConfessionAtFiveIsWithRisaWhenNoGirlIsFondEnough()
        {
            Phone phone = new Phone();
            phone.ToField();
            phone.RunTo(60);
            // At minute 60 the clock reads 17：00 with a full-width colon, and with no hearts
            // raised, Risa's key is saved as *.
            Assert.Equal("17：00", phone.Text(Resource.Id.txtClock));
            Assert.Equal("*", phone.Pref("Risa"));
            Assert.Equal(Resource.Drawable.n9de_h, phone.Picture);
            // Music finds only a player that is playing, so null means that none is playing at
            // this point.
            Assert.Null(phone.Music);
            // Pausing with the player already released does not crash, and resuming stays silent
            Host.Pause(phone.Activity);
            Host.Resume(phone.Activity);
            Assert.Null(phone.Music);

            phone.Tap(Resource.Id.btn1);
            Assert.Equal("そう思って校門をあとにした、その時…", phone.Text(Resource.Id.txtMain));
            phone.Tap(Resource.Id.btn1);
            Assert.Equal("「斎藤君…」", phone.Text(Resource.Id.txtMain));
            // This scene's song loops at volume 0.6.
            Assert.Equal(("keiayumary", true, 0.6f), (phone.Music.Track, phone.Music.Looping, phone.Music.LeftVolume));
            phone.Tap(Resource.Id.btn1);
            Assert.Equal(Resource.Drawable.n20i_h, phone.Picture);
            phone.Tap(Resource.Id.btn1);
            Assert.Equal("【東海林 梨紗】\n「ねぇ権三、いっしょに帰ろう?」", phone.Text(Resource.Id.txtMain));
        }

        [Fact]
        public void EpilogueAndCreditsReturnToTheTitleWithTheNewClear()
        {
            Phone phone = new Phone();
            phone.ToField();
            phone.RunTo(60);
            // btn1 is tapped until the closing line shows, at most 30 times so the test cannot
            // loop forever, and the next tap starts the epilogue.
            for (int i = 0; i < 30 && phone.Text(Resource.Id.txtMain) != "こうして、俺の高校生活は終わった。"; i++)
            {
                phone.Tap(Resource.Id.btn1);
            }
            phone.Tap(Resource.Id.btn1);
            Assert.StartsWith("その後、梨紗とは遠距離恋愛が続いている。", phone.Text(Resource.Id.txtMain));
            for (int i = 0; i < 4; i++)
            {
                phone.Tap(Resource.Id.btn1);
            }

            // Tick(15) must have started the credits song, which plays once, and 200 more ticks
            // must bring back the title and its song.
            phone.Tick(15);
            Assert.Equal(("endingbgm", false), (phone.Music.Track, phone.Music.Looping));
            Assert.Equal("エンディングテーマ曲：「あの日のポートレート」", phone.Text(Resource.Id.txtKashi));
            phone.Tick(200);
            Assert.True(phone.Shown(Resource.Id.TitleScreen));
            Assert.False(phone.Shown(Resource.Id.MainScreen));
            Assert.Equal("title", phone.Music.Track);
            Assert.Equal("おめでとう!一人クリアです!\nその調子で全員クリアを目指そう!", phone.Text(Resource.Id.txtClearStatus));
            phone.Tap(Resource.Id.HelpButton);
            // Exactly one intent after this help tap also shows that nothing earlier in the run
            // started one.
            Assert.Single(phone.Activity.StartedIntents);
        }

        [Fact]
        public void PauseStopsAndReleasesTheMusic()
        {
            Phone phone = new Phone();
            // The player is held before the pause because Music finds only a playing player, and a
            // released one is dropped from that list.
            Android.Media.MediaPlayer song = phone.Music;
            Host.Pause(phone.Activity);
            Assert.False(song.IsPlaying);
            Assert.True(song.Released);
            // Resuming plays the song again, and the next pause stops it too
            Host.Resume(phone.Activity);
            Assert.Equal(("title", false), (phone.Music.Track, phone.Music.Looping));
            Host.Pause(phone.Activity);
            // Null here means the player made on resume was stopped as well, leaving none playing.
            Assert.Null(phone.Music);
        }
    }
}
