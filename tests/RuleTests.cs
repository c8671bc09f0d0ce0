// The rules the jobs rest on, related cases grouped.
using Xunit;

namespace Half_an_Hour_Mobile.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Format of the line shown when a walk starts. The tests fill {0} with the destination,
        /// which appears twice, and {1} with the walk's minutes, so one comparison checks both the
        /// place and the duration.
        /// </summary>
        const string Walking = "俺は{0}に向かって歩き始めた。{0}までは{1}分くらいかかる。";

        /// <summary>
        /// The album opens on the girl at index 1. A left tap there must leave her in place, and
        /// four right taps, one more than the three needed, must still end on the last page. The
        /// final left tap then shows the page before it, so paging stops at both ends instead of
        /// wrapping.
        /// </summary>
        [Fact]
        public void AlbumPagesStayWithinTheFourGirls()
        {
            Phone phone = new Phone();
            phone.ToAlbum();
            phone.Tap(Resource.Id.LeftButton);
            Assert.Equal("小川　愛友", phone.Text(Resource.Id.txtAlbumName));
            for (int i = 0; i < 4; i++)
            {
                phone.Tap(Resource.Id.RightButton);
            }
            Assert.Equal("メアリー　青木", phone.Text(Resource.Id.txtAlbumName));
            Assert.Equal(Resource.Drawable.albumMary, phone.AlbumPicture);
            phone.Tap(Resource.Id.LeftButton);
            Assert.Equal("豊島　華凛", phone.Text(Resource.Id.txtAlbumName));
        }

        /// <summary>
        /// Each pair leaves one half of the name empty. The same phone is reused, so the second
        /// case also shows that the first failed attempt neither left the name screen nor stored
        /// its non-empty half.
        /// </summary>
        [Fact]
        public void AnEmptyNameKeepsTheNameScreenAndSavesNothing()
        {
            Phone phone = new Phone();
            phone.Tap(Resource.Id.StartButton);
            foreach ((string myouji, string namae) in new[] { ("", "太郎"), ("山田", "") })
            {
                phone.Enter(Resource.Id.txtMyouji, myouji);
                phone.Enter(Resource.Id.txtNamae, namae);
                phone.Tap(Resource.Id.NameEntryButton);
                Assert.True(phone.Shown(Resource.Id.NameEntryScreen));
                Assert.Equal("梨紗：\n「え…ちょっと、フルネームで、って言ったじゃん…。名簿に残るんだし…。", phone.Text(Resource.Id.txtRenka));
                // Pref returns "" for a missing key, so an empty pair means neither half was
                // written.
                Assert.Equal(("", ""), (phone.Pref("Myouji"), phone.Pref("Namae")));
            }
        }

        /// <summary>
        /// ToField starts the field at 16:30. A hundred ticks plus two btnKakushiCommand taps leave
        /// the clock at 30, and the very next tick reaches 31. So the taps add to the same
        /// per-minute tick count that Tick feeds.
        /// </summary>
        [Fact]
        public void TheShortcutsTicksCountTowardTheMinute()
        {
            Phone phone = new Phone();
            phone.ToField();
            phone.Tick(100);
            phone.Tap(Resource.Id.btnKakushiCommand);
            phone.Tap(Resource.Id.btnKakushiCommand);
            // Minute parses the clock from its fourth character: "16:30" gives 30, and a clock
            // starting with "17" gets 60 added.
            Assert.Equal(30, phone.Minute);
            phone.Tick();
            Assert.Equal(31, phone.Minute);
        }

        /// <summary>
        /// Walk lengths traced here: ShizenenButton place 5 minutes (35 to 40), KouteiButton place
        /// 2 (40 to 42), TaiikukanButton place 2 (43 to 45), KyoushitsuButton place 3 (45 to 48).
        /// </summary>
        [Fact]
        public void EachWalkTakesItsMinutesAndArrivalShowsThePlacesMoves()
        {
            Phone phone = new Phone();
            phone.ToField();
            // RunTo stops on the first tick of the minute, so the tap falls at the start of 35 and
            // arrival is checked on the first tick of 40.
            phone.RunTo(35);
            phone.Tap(Resource.Id.ShizenenButton);
            Assert.Equal(string.Format(Walking, "ラウンジ", 5), phone.Text(Resource.Id.txtMain));
            phone.RunTo(39);
            // During the walk no move button is shown, so Moves is empty one minute before
            // arrival.
            Assert.Empty(phone.Moves);
            phone.RunTo(40);
            Assert.StartsWith("ラウンジに来てみたけど、誰もいないようだ。", phone.Text(Resource.Id.txtMain));
            // Moves keeps its fixed button order and drops hidden ones. After arrival the button
            // for the place just reached is absent.
            Assert.Equal(new[] { Resource.Id.KyoushitsuButton, Resource.Id.KouteiButton }, phone.Moves);

            phone.Tap(Resource.Id.KouteiButton);
            Assert.Equal(string.Format(Walking, "校庭", 2), phone.Text(Resource.Id.txtMain));
            phone.RunTo(42);
            Assert.StartsWith("校庭に出てみたけど、誰もいないようだ。", phone.Text(Resource.Id.txtMain));
            Assert.Equal(new[] { Resource.Id.TaiikukanButton, Resource.Id.KyoushitsuButton, Resource.Id.ShizenenButton }, phone.Moves);

            phone.RunTo(43);
            phone.Tap(Resource.Id.TaiikukanButton);
            Assert.Equal(string.Format(Walking, "体育館", 2), phone.Text(Resource.Id.txtMain));
            phone.RunTo(45);
            Assert.StartsWith("体育館に着いたけど、誰もいないようだ。", phone.Text(Resource.Id.txtMain));

            phone.Tap(Resource.Id.KyoushitsuButton);
            Assert.Equal(string.Format(Walking, "教室", 3), phone.Text(Resource.Id.txtMain));
            phone.RunTo(48);
            Assert.Equal(Resource.Drawable.n17de_h, phone.Picture);
            Assert.Equal(new[] { Resource.Id.TaiikukanButton, Resource.Id.ShizenenButton, Resource.Id.KouteiButton }, phone.Moves);

            // Answered girls don't hold the walk back; arriving after 16:58 hurries it
            phone.Tap(Resource.Id.btn1);
            phone.RunTo(56);
            phone.Tap(Resource.Id.btn1);
            phone.Tap(Resource.Id.TaiikukanButton);
            // Leaving at 56 with a 3-minute walk would arrive at 59, past 16:58. So the extra line
            // is appended to the walking text.
            Assert.Equal(string.Format(Walking, "体育館", 3) + "まだ間に合うかなぁ…", phone.Text(Resource.Id.txtMain));
        }

        /// <summary>
        /// Two routes to the same classroom girl. Staying in place, she speaks at 36 and her track
        /// "kei" plays. Reaching her by walking gives a different line and picture.
        /// </summary>
        [Fact]
        public void AGirlWaitingOnArrivalSaysOtherThanOneWhoWalksIn()
        {
            Phone stays = new Phone();
            stays.ToField();
            stays.RunTo(36);
            Assert.Equal("【神谷 慧】\n「あら?このクラスに何か御用?」", stays.Text(Resource.Id.txtMain));
            Assert.Equal("kei", stays.Music.Track);

            Phone walks = new Phone();
            walks.ToField();
            walks.RunTo(33);
            walks.Tap(Resource.Id.KouteiButton);
            walks.RunTo(35);
            walks.Tap(Resource.Id.KyoushitsuButton);
            walks.RunTo(37);
            Assert.Equal("【神谷 慧】\n「こんにちは!」", walks.Text(Resource.Id.txtMain));
            Assert.Equal(Resource.Drawable.n28de_h, walks.Picture);
        }

        [Fact]
        public void GirlsLeaveAtTheirMinuteAndSilenceCostsTwo()
        {
            Phone phone = new Phone();
            phone.ToField();
            phone.RunTo(36);
            // Her heart is read once she is talking, so the drop on leaving can be checked exactly
            // as kei - 2.
            int kei = phone.Heart(2);
            phone.RunTo(40);
            Assert.Equal("何も言えずに黙っていたら、ちょっと寂しそうにどこかへ立ち去ってしまった。悪いことをしたな…", phone.Text(Resource.Id.txtMain));
            Assert.Equal(kei - 2, phone.Heart(2));
            Assert.Equal(Resource.Drawable.n7de_h, phone.Picture);
            Assert.Equal("idouchu", phone.Music.Track);
            Assert.False(phone.Shown(Resource.Id.btn2));

            // Karin is answered with btn1. When she leaves at 55 her heart is unchanged, so only
            // an unanswered departure costs two.
            phone.RunTo(41);
            Assert.Equal("【豊島 華凛】\n「わっ、びっくりした。あなた斎藤君ね。こんにちは。」", phone.Text(Resource.Id.txtMain));
            Assert.Equal("bygone", phone.Music.Track);
            phone.Tap(Resource.Id.btn1);
            int karin = phone.Heart(3);
            phone.RunTo(55);
            Assert.StartsWith("何か用事を思い出したのか、彼女はちらっとこっちを見て、いなくなってしまった。", phone.Text(Resource.Id.txtMain));
            Assert.Equal(karin, phone.Heart(3));
        }

        [Fact]
        public void WalkingAwayFromAnUnansweredGirlCostsTwo()
        {
            // From 16:30 the schoolyard walk arrives at 32 with the girl at index 1 talking.
            // Walking off before any btn1 tap costs her two and hides btn2.
            Phone phone = new Phone();
            phone.ToField();
            phone.Tap(Resource.Id.KouteiButton);
            phone.RunTo(32);
            int ayuyu = phone.Heart(1);
            phone.Tap(Resource.Id.TaiikukanButton);
            Assert.Equal("せっかく話しかけられたのに、何も答えられずに立ち去ってしまった…悪いことしたな…。", phone.Text(Resource.Id.txtMain));
            Assert.Equal(ayuyu - 2, phone.Heart(1));
            Assert.False(phone.Shown(Resource.Id.btn2));

            // An answered girl lets the walk go unpunished
            phone.RunTo(34);
            Assert.Equal("【神谷 慧】\n「はぁ…。卒業式、終わっちゃったね。」", phone.Text(Resource.Id.txtMain));
            phone.Tap(Resource.Id.btn1);
            int kei = phone.Heart(2);
            phone.Tap(Resource.Id.KouteiButton);
            Assert.Equal(string.Format(Walking, "校庭", 2), phone.Text(Resource.Id.txtMain));
            Assert.Equal(kei, phone.Heart(2));
        }

        // Plays to 17:00 with these affections set a minute before
        static Phone AtFive(int rights, params int[] hearts)
        {
            Phone phone = new Phone();
            phone.ToField(rights);
            // Hearts are set at 59, after field play has moved them. SetHearts copies into the
            // live array, so the choice at 60 sees exactly the given values.
            phone.RunTo(59);
            phone.SetHearts(hearts);
            phone.RunTo(60);
            return phone;
        }

        /// <summary>
        /// btn1 steps the dialogue on. Each count below is the number of lines between 17:00 and
        /// the line asserted.
        /// </summary>
        static void TapThrough(Phone phone, int taps)
        {
            for (int i = 0; i < taps; i++)
            {
                phone.Tap(Resource.Id.btn1);
            }
        }

        /// <summary>
        /// Kei has 4, total 4. KeiK is saved but KeiR is not, because the album target (rights 0,
        /// girl 1) is someone else. Mary has 5 with rights 3, which targets her, so both of her
        /// flags are saved.
        /// </summary>
        [Fact]
        public void ThePartnerAtFiveFollowsAffectionAndSavesHerFlags()
        {
            Phone kei = AtFive(0, 0, 0, 4, 0, 0);
            Assert.Equal(("*", ""), (kei.Pref("KeiK"), kei.Pref("KeiR")));
            TapThrough(kei, 2);
            Assert.Equal("「斎藤君…」", kei.Text(Resource.Id.txtMain));
            TapThrough(kei, 1);
            Assert.Equal(Resource.Drawable.n63de_h, kei.Picture);
            Assert.Equal("あれ?君は…。", kei.Text(Resource.Id.txtMain));

            // Mutual with the album's pick, and Mary uses the given name
            Phone mary = AtFive(3, 0, 0, 0, 0, 5);
            Assert.Equal(("*", "*"), (mary.Pref("MaryK"), mary.Pref("MaryR")));
            TapThrough(mary, 2);
            Assert.Equal("「権三君…」", mary.Text(Resource.Id.txtMain));
            TapThrough(mary, 1);
            Assert.Equal(Resource.Drawable.n65de_h, mary.Picture);
            Assert.Equal("青木さん!", mary.Text(Resource.Id.txtMain));

            // A total below 1 gives Risa whatever the best girl has
            Phone risa = AtFive(0, 0, 5, -5, -1, 0);
            Assert.Equal(("*", ""), (risa.Pref("Risa"), risa.Pref("AyuyuK")));
        }

        [Fact]
        public void ThePartnerDoesNotDependOnTheGirlsOrder()
        {
            // The total is 0+4-5+3+0 = 2. Index 1 with 4 beats index 3 with 3, so AyuyuK is saved
            // and Risa is not.
            Phone phone = AtFive(0, 0, 4, -5, 3, 0);
            Assert.Equal(("*", ""), (phone.Pref("AyuyuK"), phone.Pref("Risa")));
            TapThrough(phone, 3);
            Assert.Equal(Resource.Drawable.n62de_h, phone.Picture);
        }

        [Fact]
        public void TheTitleTellsHowManyAreClearedAndAllMutual()
        {
            string[] cleared = { "AyuyuK", "KeiK", "KarinK", "MaryK", "Risa" };
            string[] messages =
            {
                "全員クリアを目指してがんばって!",
                "現在三人クリア!!モテモテですね!",
                "全員クリアまであと一人!!がんばれ!!",
                "おめでとう!!全員クリアです!!\n次は全員「両想い」を目指してください!!\n[プレゼントコード: 「 PuroLand 」]",
            };
            for (int count = 2; count <= 5; count++)
            {
                // cleared[..count] takes the first count keys, and messages[count - 2] pairs
                // counts 2 to 5 with the four texts. With restarts the phone so the title reads
                // the saved keys at launch.
                Assert.Equal(messages[count - 2], Phone.With(cleared[..count]).Text(Resource.Id.txtClearStatus));
            }
            // Every K and R key plus Risa yields the all-mutual message instead of the plain
            // all-cleared one.
            Phone mutual = Phone.With("AyuyuK", "AyuyuR", "KeiK", "KeiR", "KarinK", "KarinR", "MaryK", "MaryR", "Risa");
            Assert.Equal("おめでとう!!全員「両想い」クリアです!!\nお疲れ様でした!!\n[プレゼントコード: 「 PuroLand 」]", mutual.Text(Resource.Id.txtClearStatus));
        }
    }
}
