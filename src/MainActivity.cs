/*
 * Runs a timed dating game inside one Android activity: title, name entry, an album pick of a
 * target girl, a thirty-minute field where the player walks between four places and answers girls
 * who appear, then a confession, an epilogue and timed credits. A System.Timers.Timer ticks every
 * 500 ms and hands each tick to the UI thread. There TimerProc advances the clock and, depending
 * on sttSceneCode, drives Walkin, Staying or EndingAnime. Button handlers and timer steps share
 * the same fields, mainly sttSceneCode, EpisodeNo, Place, NowAppear and HeartPoint, so each step
 * relies on the scene code the previous one left. Endings and the player's name are kept in shared
 * preferences under "HaH5".
 */
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Widget;
using Android.App;
using Android.Net;
using Android.Content.PM;
using Android.Views;
using Android.Content;
using System;
using System.Timers;
using Android.Media;
using System.IO;

namespace Half_an_Hour_Mobile
{
    /// <summary>
    /// MainLauncher makes this the entry activity, and the game never starts another one for its
    /// own screens. Title, name entry, album and main screen are layouts in one content view,
    /// switched by setting their visibility.
    /// </summary>
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme", MainLauncher = true, Icon = "@drawable/hah5icon")]
    public class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Minute past 16:00 on the game clock. Game sets it to 30, and TimerProc raises it by one
        /// every 120 ticks. When it reaches 60, the field ends and the confession begins.
        /// </summary>
        int hahMinute = 30;
        /// <summary>
        /// Flipped on every field tick, so the separator in txtClock alternates between a
        /// full-width colon and a full-width space. Because a tick is 500 ms, the separator blinks
        /// once per second.
        /// </summary>
        bool hahClockColon = true;

        //女の子の名前
        string[] GirlsName = new string[6] { "勅使河原 女女曽", "小川　愛友", "神谷　慧", "豊島　華凛", "メアリー　青木", "東海林　梨紗" };
        /// <summary>
        /// Walkin passes this as WaitOrCome. Its value true selects the dialogue branch where the
        /// girl was already at the place before the player arrived.
        /// </summary>
        bool SheIsWait = true;


        // --- 状態変数とかいろいろ ---

        string sttMyouji;                    //自分の名字
        /// <summary>
        /// The family and given name are set only by btnNameEntry_Click. They replace the #MYOUJI
        /// and #NAMAE markers in dialogue, and a few narration lines also concatenate them
        /// directly.
        /// </summary>
        string sttNamae;                    //自分の名前
        /// <summary>
        /// Place codes 1 to 4 are the values SetNavi, Walkin, leavePlace and the three-argument
        /// mainSceneSet switch on. Idouchu marks a walk in progress and is never a destination.
        /// </summary>
        const int Taiikukan = 1;            //地名：体育館
        const int Kyousitu = 2;             //地名：教室
        const int Koutei = 3;               //地名：校庭
        const int Lounge = 4;               //地名：ラウンジ
        const int Idouchu = 5;                //地名：移動中
        /// <summary>
        /// Girl codes 1 to 4 double as indices into HeartPoint and into the name arrays. Risa is
        /// code 5; she appears only in the confession, epilogue and credits, so HeartPoint has no
        /// slot for her.
        /// </summary>
        const int Ayuyu = 1;                //女子：あゆゆ
        const int Kei = 2;                    //女子：慧
        const int Karin = 3;                //女子：カリン
        const int Mary = 4;                    //女子：メアリー
        const int Risa = 5;                    //女子：りさ

        /// <summary>
        /// Scene codes used in this class: 0 title and name entry, 1 intro narration, 2 the timed
        /// field, 3 confession, 4 closing line, 5 epilogue, 6 timed credits. Both push1button and
        /// TimerProc switch on this value, so changing a code means changing both.
        /// </summary>
        int sttSceneCode;                    //場面の状態
        /// <summary>
        /// The album buttons keep this within 1 to 4, and TitleScene resets it to Ayuyu. Game
        /// lowers this girl's starting score, and KokuhakuInit compares it with Koibito to decide
        /// whether the ending is mutual.
        /// </summary>
        int TargetGirl;                        //アルバムで見ている女の子（エンディングでも使用）
        /// <summary>
        /// Counts 500 ms ticks, not seconds. In the field it wraps after 120 ticks, one real
        /// minute. During the credits it is the cue number that EndingAnime switches on.
        /// </summary>
        int hahSecond;

        //ここから、↓のフラグは「その女の子がすでに１回出現済みかどうか」
        bool SheIsCome;
        /// <summary>
        /// Game sets all four flags true when the field starts, and mainSceneSet clears a girl's
        /// flag when she appears. Every appearance call in Walkin and Staying tests the flag, so
        /// each girl shows up at most once per game even though those methods run on every tick.
        /// </summary>
        bool AyuyuChance;
        bool KeiChance;
        bool KarinChance;
        bool MaryChance;

        /// <summary>
        /// Affection score per girl, indexed by girl code 1 to 4; slot 0 is not used. Game seeds
        /// it, each answer adds the chosen score, and walking away or staying silent subtracts 2.
        /// KokuhakuInit reads it once, at 17:00.
        /// </summary>
        int[] HeartPoint = new int[5];
        /// <summary>
        /// Holds the resource id last passed to PlayLoop or Play. The move handlers and
        /// mainSceneSet compare against it so the walking track is not restarted, and OnResume
        /// replays it after a pause.
        /// </summary>
        int NowPlaying = 4126;                //再生中のBGM
        /// <summary>
        /// 0 means nobody is present. A girl's code is stored when she appears, and leavePlace and
        /// leavePlace(int) reset it. The move handlers combine it with btn2's visibility to detect
        /// a conversation the player left without answering.
        /// </summary>
        int NowAppear;                        //いま目の前に出現中の女子は誰か
        /// <summary>
        /// Indices 0 to 4 into the five candidate lines of the current conversation, one for each
        /// of btn1 to btn3. The pick loop in mainTextWrite guarantees three different values.
        /// </summary>
        int[] Sentakusi = new int[3];        //３つの選択配列
        /// <summary>
        /// KokuhakuInit sets this to the girl with the highest score above 2, or to Risa. It then
        /// selects the confession script, the epilogue, the name in the credits and the final
        /// picture.
        /// </summary>
        int Koibito;                        //一番好きな恋人
        int Place;                            //いま自分がいる場所
        int Ikisaki;                        //目指している場所
        /// <summary>
        /// True only on the tick where the minute has just rolled over. The 17:00 check uses it, so
        /// that check fires on the rollover tick rather than on every tick of minute 60.
        /// </summary>
        bool JustTime;                        //いまきっかり何分であること
        /// <summary>
        /// Set by KokuhakuInit when the confessing girl is also the one picked in the album.
        /// KokuhakuRoutine uses it to choose between the two scripts for girls 1 to 4.
        /// </summary>
        bool Ryouomoi;                        //両想いかどうか判定

        /// <summary>
        /// Minute at which Walkin completes the current move. It is computed as hahMinute plus the
        /// travel time when a move starts.
        /// </summary>
        int Touchakuyotei;                    //いま目指している場所となる時刻
        /// <summary>
        /// Girl code of the current conversation. mainTextWrite saves it when it shows choices, so
        /// push1button, push2button and push3button credit the right HeartPoint slot.
        /// </summary>
        int talking;                        //今話している相手
        /// <summary>
        /// Sc1 to Sc3 and Ser1 to Ser3 hold the score and the reply behind btn1 to btn3. They are
        /// copied from the chosen Sentakusi indices each time choices are shown.
        /// </summary>
        int Sc1;                            //すてきな返答
        int Sc2;                            //え？という返答
        int Sc3;                            //うーんという返答
        string Ser1 = "";                    //女子のすてきな返答
        string Ser2 = "";                    //女子の え？という返答
        string Ser3 = "";                    //女子の うーんという返答
        /// <summary>
        /// Step counter for the scripted sequences. The intro, the confession and the epilogue each
        /// start it at 0 and advance it once per btn1 press.
        /// </summary>
        int EpisodeNo;                        //エピソードナンバー
        string AiteNoSerif;                    //相手のセリフ
        string TmpSerif;                    //置き換え後の自分のセリフ

        /// <summary>
        /// Created fresh in Game when the field starts. mainTextWrite also uses it to pick choice
        /// lines, which is safe because conversations can only begin after Game case 2 has run.
        /// </summary>
        Random rnd;
        /// <summary>
        /// Created and started in OnCreate, stopped for the confession, and restarted for the
        /// credits. OnPause and OnResume also stop and restart it.
        /// </summary>
        System.Timers.Timer timer;
        MediaPlayer mp;
        /// <summary>
        /// OnPause writes these three flags and OnResume reads them. A pause therefore restarts the
        /// timer and the track only if they were active when the app left the foreground.
        /// </summary>
        bool ResumeTimer;                    //一時停止前にタイマーが動いていたか
        bool ResumeMusic;                    //一時停止で止めた曲があるか
        bool ResumeLooping;                  //その曲がループ再生か
        /// <summary>
        /// Created along with the activity, so it posts work to the thread that constructed the
        /// activity, the UI thread. timer_Tick relies on this to touch views safely from timer
        /// ticks.
        /// </summary>
        Handler mHandler = new Handler();
        Random rn = new Random();

        // --- ここまで状態変数とかいろいろ ---


        LinearLayout grdButtons, NameEntryScreen, MainScreen, AlbumScreen;
        RelativeLayout TitleScreen;
        ImageView imgMain, imgAlbum;
        TextView txtMain, txtClock, txtKashi, txtAlbumName;
        Button StartButton, HelpButton, AgreeButton, LeftButton, RightButton;
        Button TaiikukanButton, KyoushitsuButton, ShizenenButton, KouteiButton, btnKakushiCommand;
        Button btn1, btn2, btn3;

        /// <summary>
        /// Binds every view, wires each button to its handler, starts the 500 ms timer and then
        /// shows the title. The timer starts before TitleScene, so ticks already arrive while
        /// sttSceneCode is 0, when TimerProc only counts.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Must run before every FindViewById below, because those lookups search the view tree
            // this call creates.
            SetContentView(Resource.Layout.activity_main);


            // UIの割り当て
            grdButtons = FindViewById<LinearLayout>(Resource.Id.grdButtons);        //コマンドボタン群
            btn1 = FindViewById<Button>(Resource.Id.btn1);                          //コマンド１
            btn2 = FindViewById<Button>(Resource.Id.btn2);                          //コマンド２
            btn3 = FindViewById<Button>(Resource.Id.btn3);                          //コマンド３
            txtClock = FindViewById<TextView>(Resource.Id.txtClock);                //現在の時刻
            btnKakushiCommand = FindViewById<Button>(Resource.Id.btnKakushiCommand);     //ショートカットボタン

            //移動ボタン
            TaiikukanButton = FindViewById<Button>(Resource.Id.TaiikukanButton);        //体育館へ行くボタン
            KyoushitsuButton = FindViewById<Button>(Resource.Id.KyoushitsuButton);      //教室へ行くボタン
            ShizenenButton = FindViewById<Button>(Resource.Id.ShizenenButton);            //ラウンジへ行くボタン
            KouteiButton = FindViewById<Button>(Resource.Id.KouteiButton);              //校庭へ行くボタン

            //各スクリーン
            TitleScreen = FindViewById<RelativeLayout>(Resource.Id.TitleScreen);            //タイトルスクリーン
            NameEntryScreen = FindViewById<LinearLayout>(Resource.Id.NameEntryScreen);       //名前入力スクリーン
            MainScreen = FindViewById<LinearLayout>(Resource.Id.MainScreen);                //メインスクリーン
            AlbumScreen = FindViewById<LinearLayout>(Resource.Id.AlbumScreen);              //アルバムスクリーン


            //アルバムボタン関係
            txtMain = FindViewById<TextView>(Resource.Id.txtMain);                          //メインの文章を表示するテキストボックス
            txtAlbumName = FindViewById<TextView>(Resource.Id.txtAlbumName);                //アルバムの女子の名前を表示するテキストボックス            
            LeftButton = FindViewById<Button>(Resource.Id.LeftButton);                      //アルバムを戻るボタン
            AgreeButton = FindViewById<Button>(Resource.Id.AgreeButton);                    //アルバム決定ボタン
            RightButton = FindViewById<Button>(Resource.Id.RightButton);                    //アルバムを進むボタン
            imgAlbum = FindViewById<ImageView>(Resource.Id.imgAlbum);                       //アルバムの写真
            txtKashi = FindViewById<TextView>(Resource.Id.txtKashi);                        //エンディングの歌詞とかスタッフトロール


            //ボタンのイベントを登録
            btn1.Click += delegate                                  //命令ボタン１
            {
                // btn1 is the only button used outside conversations. It advances the intro, the
                // confession, the closing line and the epilogue, so push1button switches on
                // sttSceneCode.
                push1button();
            };
            btn2.Click += delegate                                  //命令ボタン２
            {
                // btn2 and btn3 only ever answer a conversation. They are visible only while
                // choices are on screen.
                push2button();
            };
            btn3.Click += delegate                                  //命令ボタン３
            {
                push3button();
            };
            LeftButton.Click += delegate                            //アルバムで左ボタン
            {
                btnUnpage_Click();
            };
            RightButton.Click += delegate                              //アルバムで右ボタン
            {
                btnPage_Click();
            };
            TaiikukanButton.Click += delegate                       //体育館へ行くボタン
            {
                TaiikukanClick();
            };
            KyoushitsuButton.Click += delegate                      //教室へ行くボタン
            {
                KyousituClick();
            };
            ShizenenButton.Click += delegate                        //ラウンジへ行くボタン
            {
                LoungeClick();
            };
            KouteiButton.Click += delegate                          //校庭へ行くボタン
            {
                KouteiClick();
            };
            btnKakushiCommand.Click += delegate                     //ショートカットボタン
            {
                Zuruchan();
            };
            AgreeButton.Click += delegate                              //アルバム決定ボタン
            {
                AlbumSubmit();
            };
            StartButton = FindViewById<Button>(Resource.Id.StartButton);       //スタートボタン
            HelpButton = FindViewById<Button>(Resource.Id.HelpButton);         //ヘルプボタン
            StartButton.Click += delegate                   //スタートボタンを押す
            {
                btnStart_Click();
            };
            HelpButton.Click += delegate                    //ヘルプボタンを押す
            {
                btnHelp_Click();
            };
            // The same field is reused for the album confirm button. The handler added above
            // belongs to the view found there, and this one belongs to the name-entry button.
            AgreeButton = FindViewById<Button>(Resource.Id.NameEntryButton);                    //名前入力の決定ボタン
            AgreeButton.Click += delegate                            //名前入力スクリーンの決定ボタン
            {
                btnNameEntry_Click();
            };

            //クロックタイマーの設定
            timer = new System.Timers.Timer();
            // Elapsed is raised on a thread-pool thread, not the UI thread. That is why timer_Tick
            // posts TimerProc through mHandler instead of running it directly.
            timer.Enabled = true;            
            timer.AutoReset = true;
            // At 500 ms per tick and 120 ticks per game minute, one game minute lasts one real
            // minute. The field from 16:30 to 17:00 therefore takes thirty real minutes.
            timer.Interval = 500;       //経過間隔
            timer.Elapsed += new ElapsedEventHandler(timer_Tick);   //経過したときの動作
            timer.Start();              //タイマー開始

            //縦向き＆スリープしない
            Window.SetFlags(WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
            // Together with the keep-screen-on flag set above, this keeps the screen awake while
            // the activity is in front and holds portrait orientation, which may be either way up
            // depending on the sensor.
            RequestedOrientation = ScreenOrientation.SensorPortrait;


            // TitleScene sets sttSceneCode to 0 and TargetGirl to Ayuyu. Game and the album depend
            // on these starting values.
            TitleScene();
        }

        //時刻ごとに発動！
        public void timer_Tick(object sender, ElapsedEventArgs e)
        {
            // TimerProc reads and writes views and game fields, so it runs on the UI thread.
            // Running there also puts it on the same thread as the button handlers, so a tick
            // never interleaves with a button press.
            mHandler.Post(() =>
            {
                TimerProc();
            });
        }

        //ゲームスタート
        void Game()
        {
            // Game is entered twice per play: from name entry with sttSceneCode 0 for the intro,
            // and from AlbumSubmit with sttSceneCode 2 for the field. For any other code, only
            // these visibility changes happen.
            NameEntryScreen.Visibility = ViewStates.Gone;
            AlbumScreen.Visibility = ViewStates.Gone;
            MainScreen.Visibility = ViewStates.Visible;
            txtKashi.Visibility = ViewStates.Gone;




            switch (sttSceneCode)
            {
                case 0:                 //序章
                    grdButtons.Visibility = ViewStates.Gone;                         //コマンドボタンは隠す
                    // Scene 1 makes btn1 step through the intro narration. EpisodeNo 0 is the
                    // first step that push1button shows.
                    sttSceneCode = 1;                                                //シーンを序章２に
                    EpisodeNo = 0;
                    txtClock.Visibility = ViewStates.Gone;                        //時計は消す（変な感じがするので）
                    SentakusiErace();

                    // btnNameEntry_Click has just started the idouchu track. mainSceneSet's music
                    // check therefore finds it already playing and leaves it alone.
                    mainSceneSet(Resource.Drawable.n10de_h);
                    mainTextWrite("ここは俺が3年間通った学び舎、大森商科高校。");     //メインの文章

                    // In scripted scenes btn1 works as a "next" arrow. btn2 and btn3 stay hidden
                    // because SentakusiErace just ran.
                    btn1.Text = "[ → ]";
                    btn1.Visibility = ViewStates.Visible;
                    break;


                case 2:                     //フィールド
                    //ラウンジにいつでも出現
                    AyuyuChance = true;
                    // The four flags are re-armed at the start of every field, so a new game can
                    // show each girl once again.
                    KeiChance = true;
                    KarinChance = true;
                    MaryChance = true;

                    hahMinute = 30;              //16:30から始まる。
                    // Starting hahSecond at 0 gives a full 120 ticks before the clock turns to
                    // 16:31.
                    hahSecond = 0;
                    txtClock.Text = "16:30";        //時刻表示
                    txtClock.Visibility = ViewStates.Visible;                     //時計表示

                    mainTextWrite("あの子がいるかもしれないと思い、教室に来てみたけど誰もいないようだ。\nこのままここで待っていようか、それとも、別の場所へ行ってみようか…。");
                    // The shortcut button calls Zuruchan. KokuhakuInit hides it again at 17:00.
                    btnKakushiCommand.Visibility = ViewStates.Visible;               //ショートカットボタンは表示


                    Place = Kyousitu;                               //最初は「教室」に居る
                    SentakusiErace();                               //選択肢ボタンを消す

                    grdButtons.Visibility = ViewStates.Visible;      //コマンドボタンは可視化
                    //背景　教室
                    mainSceneSet(Resource.Drawable.n7de_h);         //教室の背景
                    // Shows only the three moves available from the classroom, where the field
                    // begins.
                    SetNavi(Kyousitu);                              //教室のナビをセット

                    //場所移動の初期値を決める
                    rnd = new Random();
                    // Seeds scores for girls 1 to 4. Next(3) gives 0, 1 or 2, and the album target
                    // loses one point, so she starts between -1 and 1. Example: rolls 2, 0, 1, 2
                    // with TargetGirl 2 give scores 2, -1, 1, 2.
                    for (int i = 1; i < 5; i++)
                    {
                        HeartPoint[i] = rnd.Next(3);
                        if (TargetGirl == i)
                        {
                            HeartPoint[i]--;    //ターゲットは－１する
                        }
                    }
                    LogHeartPointPrint();
                    break;

            }



        }




        //---  タイマーのイベント ---  

        //時刻ごとのイベント処理
        private void TimerProc()
        {
            // Cleared on every tick, so only the rollover tick can see it true.
            JustTime = false;

            switch (sttSceneCode)
            {
                case 0:             //序章では、タイムカウントしない。シーンを進めるだけ。
                    // hahSecond keeps counting here, but nothing reads it until Game case 2 resets
                    // it to 0.
                    hahSecond++;    //タイムカウント
                    break;

                case 2:                 //ゲームフィールド

                    // The hour is fixed text, because the field only covers 16:30 to 17:00 and
                    // only the minute changes.
                    string s;
                    s = "16";

                    //コロン点滅する
                    hahClockColon = !hahClockColon;
                    // Rollover example: at hahSecond 119 this tick makes 120, which is above 119,
                    // so the minute advances and hahSecond restarts at 0. The count therefore runs
                    // 0 to 119, 120 ticks per minute. If Zuruchan pushes the count past 119, the
                    // next tick rolls over the same way.
                    hahSecond++;        //タイムカウント
                    if (hahSecond > 119)
                    {
                        hahMinute++;
                        hahSecond = 0;
                        JustTime = true;
                    }


                    // The separator alternates with hahClockColon. Both choices are full-width
                    // characters, so the clock text keeps the same width while it blinks.
                    if (hahClockColon)
                    {
                        s += "：";
                    }
                    else
                    {
                        s += "　";
                    }

                    // The minute is always 30..59 here, so two digits follow "16". At 60, the
                    // 17:00 check below replaces the text.
                    s += hahMinute;
                    txtClock.Text = s;  //時刻表示

                    // Exactly one of these runs per tick, chosen by whether a move is in progress.
                    // Both run before the 17:00 check below.
                    if (Place == Idouchu)
                    {
                        //「移動中」
                        Walkin();
                    }
                    else
                    {
                        //「その場所にとどまっている」
                        Staying();
                    }

                    //17時になったら
                    if (JustTime && hahMinute == 60)
                    {
                        // At 60 the minute would otherwise print as "1660", so this line replaces
                        // the text built above.
                        txtClock.Text = "17：00";

                        // 両想いの判定ルーチン
                        KokuhakuInit();
                        // KokuhakuInit runs first and stops the timer. The scene code switches to
                        // 3 afterwards, so the next btn1 press starts the confession.
                        sttSceneCode = 3;   // 告白ルーチンへ
                    }
                    break;

                case 6:         //エンディング
                    // Each credits tick is one cue step. EpilogueRoutine set hahSecond to 0, so
                    // EndingAnime sees 1 on the first tick, half a second after the epilogue ends.
                    hahSecond++;
                    EndingAnime();
                    break;
            }
        }


        //---  画面移動ボタンの処理  ---
        void push1button()
        {
            // Routes each btn1 press by scene: 1 steps the intro, 2 gives the first answer, 3
            // steps the confession, 4 shows the closing line and 5 steps the epilogue. In scenes 0
            // and 6 a press changes nothing.
            switch (sttSceneCode)
            {
                case 1:             //（序章１）
                    // EpisodeNo is read before the increment below. Example: Game leaves 0, so
                    // presses one to five show steps 0 to 4, and the sixth press, with EpisodeNo
                    // 5, opens the album.
                    switch (EpisodeNo)
                    {
                        case 0:
                            mainTextWrite("たったいま、卒業式のあとの、最後のホームルームが終わったところだ。");
                            break;
                        case 1:
                            mainTextWrite("3年間の高校生活は、それなりに充実していた。\nでも、たったひとつだけやり残したことがあるんだ。");
                            break;
                        case 2:
                            mainTextWrite("それは、隣のクラスにいる、ちょっと気になる女の子。話しかけるどころか、名前さえもわからないあの子。\nそう、俺は高校生活で、恋というものを実らせていないんだ。");
                            break;
                        case 3:
                            mainTextWrite("最後の閉門時間まで、あと30分ちょっと。まだ、あの子はこの学校のどこかに残っているかもしれない。\nきっとこれが、あの子と話ができる最後のチャンスだ。");
                            break;
                        case 4:
                            mainTextWrite("俺は、さっきもらったばかりの卒業アルバムを開き、隣のクラスのページを探してみることにした。");
                            break;
                        case 5:
                            // The album replaces the main screen, and only AlbumSubmit moves on
                            // from there. The EpisodeNo of 6 left behind is not read again before
                            // KokuhakuInit resets it.
                            Album();        //アルバム画面
                            break;
                    }
                    EpisodeNo++;
                    break;

                case 2:                 //（画面上にいるとき）
                    // In the field, btn1 is only visible during a conversation. Pressing it
                    // applies the first choice's reply and score.
                    mainTextWrite(talking, Ser1, Sc1);
                    break;

                case 3:                 //（告白ルーチン）
                    // Here the increment comes before the switch, unlike in the intro.
                    // KokuhakuInit set 0, so the first press shows step 1, and the third press
                    // reaches KokuhakuRoutine with EpisodeNo 3, where every script starts.
                    EpisodeNo++;
                    switch (EpisodeNo)
                    {
                        case 1:
                            mainTextWrite("そう思って校門をあとにした、その時…");
                            break;
                        case 2:
                            // KokuhakuInit released the player, so PlayLoop creates a new one
                            // here. The SetVolume call on the next line depends on PlayLoop having
                            // assigned mp.
                            PlayLoop(Resource.Raw.keiayumary);      //BGM
                            mp.SetVolume(0.6f, 0.6f);

                            // Mary calls the player by his given name. Every other girl, Risa
                            // included, uses his family name in this line.
                            if (Koibito != Mary)
                            {
                                mainTextWrite("「" + sttMyouji + "君…」");
                            }
                            else
                            {
                                mainTextWrite("「" + sttNamae + "君…」");
                            }
                            break;

                        default:
                            // The clock is hidden again on every later step of the confession.
                            txtClock.Visibility = ViewStates.Gone;
                            KokuhakuRoutine();
                            break;
                    }
                    break;

                case 4:
                    // Reached on the press after a script's last line has set scene 4. EpisodeNo
                    // restarts at 0 so EpilogueRoutine's first press shows step 1, and scene 5
                    // sends all later presses there.
                    EpisodeNo = 0;
                    mainSceneSet(Resource.Drawable.n9de_h);                 //吹き出し（静止画）
                    mainTextWrite("こうして、俺の高校生活は終わった。");
                    sttSceneCode = 5;
                    break;

                case 5:                 //エンディング
                    EpilogueRoutine();
                    break;

            }
        }

        /// <summary>
        /// No scene check is needed here: btn2 is visible only while choices are shown, and the
        /// reply writer hides it again through SentakusiErace.
        /// </summary>
        void push2button()
        {
            mainTextWrite(talking, Ser2, Sc2);
        }

        void push3button()
        {
            mainTextWrite(talking, Ser3, Sc3);
        }

        /// <summary>
        /// Starts a walk to the gym. All four move handlers follow one pattern: hide the move
        /// buttons, make sure the walking track plays, look up the travel minutes, set
        /// Touchakuyotei, switch Place to Idouchu and record Ikisaki. Walkin finishes the move when
        /// the clock reaches Touchakuyotei.
        /// </summary>
        void TaiikukanClick()
        {
            // Travel minutes by starting point: 3 from the classroom and 2 from the schoolyard.
            // SetNavi hides this button at the gym and at the lounge, so those places never start
            // a walk here.
            int Dmy = 0;

            // Hiding every move button while walking prevents a second move before Walkin arrives
            // and calls SetNavi.
            allBtnErase();

            if (NowPlaying != Resource.Raw.idouchu)
            {
                PlayLoop(Resource.Raw.idouchu);      //BGM
            }


            if (Place == Kyousitu)
            {
                Dmy = 3;
            }
            if (Place == Koutei)
            {
                Dmy = 2;
            }

            // Example: leaving the classroom at 16:57 gives 57 + 3 = 60, which is above 58, so the
            // worried variant of the text is shown.
            Touchakuyotei = hahMinute + Dmy;
            if (Touchakuyotei > 58)
            {
                mainTextWrite("俺は体育館に向かって歩き始めた。体育館までは" + Dmy + "分くらいかかる。まだ間に合うかなぁ…");
            }
            else
            {
                mainTextWrite("俺は体育館に向かって歩き始めた。体育館までは" + Dmy + "分くらいかかる。");
            }
            Place = Idouchu;
            Ikisaki = Taiikukan;
            // A girl present with choices still showing means the player is walking away without
            // answering. leavePlace(1) takes 2 points from her and writes its own line over the
            // walking text.
            if (NowAppear > 0 && btn2.Visibility == ViewStates.Visible)
            {
                leavePlace(1);
            }
            // While walking the background is n10de_h. mainSceneSet ties that background to the
            // idouchu track.
            mainSceneSet(Resource.Drawable.n10de_h);        //歩いてる途中の細い道
        }


        /// <summary>
        /// Same steps as TaiikukanClick, with the classroom as destination.
        /// </summary>
        void KyousituClick()
        {
            // Travel minutes: 3 from the gym, 2 from the schoolyard, 5 from the lounge. The
            // classroom button is hidden while the player is in the classroom.
            int Dmy = 0;

            allBtnErase();

            if (NowPlaying != Resource.Raw.idouchu)
            {
                PlayLoop(Resource.Raw.idouchu);      //BGM
            }


            if (Place == Taiikukan)
            {
                Dmy = 3;
            }
            if (Place == Koutei)
            {
                Dmy = 2;
            }
            if (Place == Lounge)
            {
                Dmy = 5;
            }

            // Example: leaving the lounge at 16:41 sets Touchakuyotei to 46. Walkin then places
            // the player in the classroom on the first tick of 16:46.
            Touchakuyotei = hahMinute + Dmy;
            if (Touchakuyotei > 58)
            {
                mainTextWrite("俺は教室に向かって歩き始めた。教室までは" + Dmy + "分くらいかかる。下校時刻までに間に合うだろうか…");
            }
            else
            {
                mainTextWrite("俺は教室に向かって歩き始めた。教室までは" + Dmy + "分くらいかかる。");
            }

            Place = Idouchu;
            Ikisaki = Kyousitu;
            if (NowAppear > 0 && btn2.Visibility == ViewStates.Visible)
            {
                leavePlace(1);
            }

            mainSceneSet(Resource.Drawable.n10de_h);        //歩いてる途中の細い道
        }

        /// <summary>
        /// Same steps as TaiikukanClick, with the schoolyard as destination.
        /// </summary>
        void KouteiClick()
        {
            // Every other place is 2 minutes from the schoolyard. The button is hidden only when
            // the player is already there.
            int Dmy = 0;

            allBtnErase();

            if (NowPlaying != Resource.Raw.idouchu)
            {
                PlayLoop(Resource.Raw.idouchu);      //BGM
            }


            if (Place == Taiikukan)
            {
                Dmy = 2;
            }
            if (Place == Kyousitu)
            {
                Dmy = 2;
            }
            if (Place == Lounge)
            {
                Dmy = 2;
            }

            // Example: leaving at 16:58 gives 58 + 2 = 60, so the warning variant is shown.
            Touchakuyotei = hahMinute + Dmy;
            if (Touchakuyotei > 58)
            {
                mainTextWrite("俺は校庭に向かって歩き始めた。校庭までは" + Dmy + "分くらいかかるんだけど、下校時刻までに間に合うだろうか…");
            }
            else
            {
                mainTextWrite("俺は校庭に向かって歩き始めた。校庭までは" + Dmy + "分くらいかかる。");
            }

            Place = Idouchu;
            Ikisaki = Koutei;
            if (NowAppear > 0 && btn2.Visibility == ViewStates.Visible)
            {
                leavePlace(1);
            }

            mainSceneSet(Resource.Drawable.n10de_h);        //歩いてる途中の細い道
        }


        /// <summary>
        /// Same steps as TaiikukanClick, with the lounge as destination.
        /// </summary>
        void LoungeClick()
        {
            // Travel minutes: 2 from the schoolyard and 5 from the classroom. SetNavi hides the
            // lounge button at the gym and at the lounge itself.
            int Dmy = 0;

            allBtnErase();

            if (NowPlaying != Resource.Raw.idouchu)
            {
                PlayLoop(Resource.Raw.idouchu);      //BGM
            }


            if (Place == Koutei)
            {
                Dmy = 2;
            }
            if (Place == Kyousitu)
            {
                Dmy = 5;
            }

            Touchakuyotei = hahMinute + Dmy;
            if (Touchakuyotei > 58)
            {
                mainTextWrite("俺はラウンジに向かって歩き始めた。ラウンジまでは" + Dmy + "分くらいかかる。下校時刻までに間に合うかなぁ…");
            }
            else
            {
                mainTextWrite("俺はラウンジに向かって歩き始めた。ラウンジまでは" + Dmy + "分くらいかかる。");
            }

            Place = Idouchu;
            Ikisaki = Lounge;
            if (NowAppear > 0 && btn2.Visibility == ViewStates.Visible)
            {
                leavePlace(1);
            }

            mainSceneSet(Resource.Drawable.n10de_h);        //歩いてる途中の細い道

            // By this point, the check at the top has already left NowPlaying on the walking track.
            if (NowPlaying != Resource.Raw.idouchu)
            {
                PlayLoop(Resource.Raw.idouchu);      //BGM
            }

        }




        //背景セット
        void mainSceneSet(int S)
        {
            imgMain = FindViewById<ImageView>(Resource.Id.imgMain);
            imgMain.SetImageResource(S);
            // Whenever n10de_h is shown outside the credits, this switches to the idouchu track if
            // another track is recorded as playing. The sttSceneCode < 6 test keeps the ending
            // song running when the credits reuse this background at cue 63.
            if (S == Resource.Drawable.n10de_h && sttSceneCode < 6 && NowPlaying != Resource.Raw.idouchu)     //移動中なら
            {
                PlayLoop(Resource.Raw.idouchu);      //BGM
            }

        }

        //選択肢ボタンセット   
        void SetNavi(int I)
        {
            // Shows only the moves allowed from the current place, and these match the starting
            // points that the move handlers have travel times for. Invisible, not Gone, keeps the
            // remaining buttons in their positions. An argument outside 1 to 4 leaves the buttons
            // unchanged.
            switch (I)
            {
                case Taiikukan:             //「体育館にいる」場合
                    TaiikukanButton.Visibility = ViewStates.Invisible;
                    KyoushitsuButton.Visibility = ViewStates.Visible;
                    KouteiButton.Visibility = ViewStates.Visible;
                    ShizenenButton.Visibility = ViewStates.Invisible;
                    break;
                case Kyousitu:             //「教室にいる」場合
                    TaiikukanButton.Visibility = ViewStates.Visible;
                    KyoushitsuButton.Visibility = ViewStates.Invisible;
                    KouteiButton.Visibility = ViewStates.Visible;
                    ShizenenButton.Visibility = ViewStates.Visible;
                    break;
                case Koutei:             //「校庭にいる」場合
                    TaiikukanButton.Visibility = ViewStates.Visible;
                    KyoushitsuButton.Visibility = ViewStates.Visible;
                    KouteiButton.Visibility = ViewStates.Invisible;
                    ShizenenButton.Visibility = ViewStates.Visible;
                    break;
                case Lounge:             //「ラウンジにいる」場合
                    TaiikukanButton.Visibility = ViewStates.Invisible;
                    KyoushitsuButton.Visibility = ViewStates.Visible;
                    KouteiButton.Visibility = ViewStates.Visible;
                    ShizenenButton.Visibility = ViewStates.Invisible;
                    break;
            }

        }


        //移動中の場合
        public void Walkin()
        {
            // Runs on every tick while walking, but acts only on the first tick of the arrival
            // minute. After that it has set Place away from Idouchu, so TimerProc calls Staying
            // instead.
            if (Touchakuyotei == hahMinute)
            {
                            // On arrival, the minute decides whether a girl is already waiting. At
                            // each place the windows do not overlap, so at most one girl appears
                            // per arrival. Example: arriving at the lounge at 16:47 falls in
                            // Ayuyu's 46 to 49 window and shows her if AyuyuChance is still true.
                            switch (Ikisaki)
                            {
                                case Taiikukan:
                                    Place = Taiikukan;
                                    SetNavi(Taiikukan);

                                    mainSceneSet(Resource.Drawable.n11de_h);        //体育館の画像

                                    mainTextWrite("体育館に着いたけど、誰もいないようだ。\nこのままここで待っていようか、それとも、別の場所へ行ってみようか…。");

                                    // Gym windows: Kei 30 to 34, Ayuyu 36 to 44, Mary 51 to 54,
                                    // Karin 55 to 59. The empty-place text above stays only when
                                    // none of them matches.
                                    if (hahMinute >= 30 && hahMinute <35 && KeiChance)
                                    {
                                        // SheIsWait is true, so mainSceneSet uses the lines for a
                                        // girl who was there first. Her greeting replaces the
                                        // empty-place text written above.
                                        mainSceneSet(Taiikukan, Kei, SheIsWait);
                                    }
                                    if (hahMinute >= 36 && hahMinute < 45 && AyuyuChance)
                                    {
                                        mainSceneSet(Taiikukan, Ayuyu, SheIsWait);
                                    }
                                    if (hahMinute >= 51 && hahMinute < 55 && MaryChance)
                                    {
                                        mainSceneSet(Taiikukan, Mary, SheIsWait);
                                    }
                                    if (hahMinute >= 55 && hahMinute < 60 && KarinChance)
                                    {
                                        mainSceneSet(Taiikukan, Karin, SheIsWait);
                                    }
                                    break;

                                case Kyousitu:
                                    Place = Kyousitu;
                                    SetNavi(Kyousitu);

                                    mainSceneSet(Resource.Drawable.n7de_h);        //教室の画像

                                    mainTextWrite("教室に戻ってみたけど、誰もいないようだ。\nこのままここで待っていようか、それとも、別の場所へ行ってみようか…。");

                                    // Classroom windows: Kei 36 to 39, Karin 41 to 54, Ayuyu 55 to
                                    // 59. Arriving during 30 to 35 or at 40 finds nobody waiting.
                                    if (hahMinute >= 36 && hahMinute < 40 && KeiChance)
                                    {
                                        mainSceneSet(Kyousitu, Kei, SheIsWait);
                                    }
                                    if (hahMinute >= 41 && hahMinute < 55 && KarinChance)
                                    {
                                        mainSceneSet(Kyousitu, Karin, SheIsWait);
                                    }
                                    if (hahMinute >= 55 && hahMinute < 60 && AyuyuChance)
                                    {
                                        mainSceneSet(Kyousitu, Ayuyu, SheIsWait);
                                    }
                                    break;

                                case Koutei:
                                    Place = Koutei;
                                    SetNavi(Koutei);

                                    mainSceneSet(Resource.Drawable.n12de_h);        //校庭の画像

                                    mainTextWrite("校庭に出てみたけど、誰もいないようだ。\nこのままここで待っていようか、それとも、別の場所へ行ってみようか…。");

                                    // Schoolyard windows: Ayuyu 30 to 34, Karin 36 to 39, Mary 46
                                    // to 49, Kei 51 to 59.
                                    if (hahMinute >= 30 && hahMinute < 35 && AyuyuChance)
                                    {
                                        mainSceneSet(Koutei, Ayuyu, SheIsWait);
                                    }
                                    if (hahMinute >= 36 && hahMinute < 40 && KarinChance)
                                    {
                                        mainSceneSet(Koutei, Karin, SheIsWait);
                                    }
                                    if (hahMinute >= 46 && hahMinute < 50 && MaryChance)
                                    {
                                        mainSceneSet(Koutei, Mary, SheIsWait);
                                    }
                                    if (hahMinute >= 51 && hahMinute < 60 && KeiChance)
                                    {
                                        mainSceneSet(Koutei, Kei, SheIsWait);
                                    }

                                    break;

                                case Lounge:
                                    Place = Lounge;
                                    SetNavi(Lounge);

                                    mainSceneSet(Resource.Drawable.n13de_h);        //ラウンジの画像

                                    mainTextWrite("ラウンジに来てみたけど、誰もいないようだ。\nこのままここで待っていようか、それとも、別の場所へ行ってみようか…。");

                                    // Mary has two lounge windows, 30 to 39 and 56 to 59. Her
                                    // first appearance clears MaryChance, so at most one of them
                                    // can show her.
                                    if (hahMinute >= 30 && hahMinute < 40 && MaryChance)
                                    {
                                        mainSceneSet(Lounge, Mary, SheIsWait);
                                    }
                                    if (hahMinute >= 41 && hahMinute < 45 && KeiChance)
                                    {
                                        mainSceneSet(Lounge, Kei, SheIsWait);
                                    }
                                    if (hahMinute >= 46 && hahMinute < 50 && AyuyuChance)
                                    {
                                        mainSceneSet(Lounge, Ayuyu, SheIsWait);
                                    }
                                    if (hahMinute >= 56 && hahMinute < 60 && MaryChance)
                                    {
                                        mainSceneSet(Lounge, Mary, SheIsWait);
                                    }

                                    break;
                            }

            }
        }

        //その場所にとどまっている時の出来事
        public void Staying()
        {
            // Runs on every tick while the player stays put, so each case here is hit up to 120
            // times in its minute. The Chance flags and NowAppear tests let each event happen only
            // on the first of those ticks. Minutes ending in 0 or 5 send a present girl away;
            // minutes ending in 1 or 6 bring a girl to the player.
            switch (hahMinute)
            {

                case 35:                                //現在の場所（小女子）へ
                    // Departures follow Walkin's waiting windows: a girl met in the schoolyard
                    // during 30 to 34 leaves at 35. Example: if Ayuyu is NowAppear in the
                    // schoolyard at 16:35, leavePlace runs once and clears NowAppear, so later
                    // ticks of minute 35 skip this test.
                    if (Place == Koutei && NowAppear == Ayuyu)
                    {
                        leavePlace();
                    }
                    if (Place == Taiikukan && NowAppear == Kei)
                    {
                        leavePlace();
                    }
                    break;
                case 36:                                //現在の場所（中女子）へ
                    if (Place == Taiikukan && AyuyuChance)
                    {
                        // SheIsCome holds false, so these calls choose the lines for a girl who
                        // arrives where the player already is.
                        mainSceneSet(Taiikukan, Ayuyu, SheIsCome);
                    }
                    if (Place == Kyousitu && KeiChance)
                    {
                        mainSceneSet(Kyousitu, Kei, SheIsCome);
                    }
                    if (Place == Koutei && KarinChance)
                    {
                        mainSceneSet(Koutei, Karin, SheIsCome);
                    }
                    break;

                case 40:                                //ほかの女子がいる場所へ移動してきたら
                    if (Place == Kyousitu && NowAppear == Kei)
                    {
                        leavePlace();
                    }
                    if (Place == Koutei && NowAppear == Karin)
                    {
                        leavePlace();
                    }
                    if (Place == Lounge && NowAppear == Mary)
                    {
                        leavePlace();
                    }
                    break;
                case 41:                                //現在の場所（大女子）へ
                    if (Place == Kyousitu && KarinChance)
                    {
                        mainSceneSet(Kyousitu, Karin, SheIsCome);
                    }
                    if (Place == Lounge && KeiChance)
                    {
                        mainSceneSet(Lounge, Kei, SheIsCome);
                    }
                    break;

                case 45:                                //ほかの女子がいる場所へ移動してきたら
                    if (Place == Taiikukan && NowAppear == Ayuyu)
                    {
                        leavePlace();
                    }
                    if (Place == Lounge && NowAppear == Kei)
                    {
                        leavePlace();
                    }
                    break;
                case 46:                                //現在の場所（中女子）へ
                    if (Place == Koutei && MaryChance)
                    {
                        mainSceneSet(Koutei, Mary, SheIsCome);
                    }
                    if (Place == Lounge && AyuyuChance)
                    {
                        mainSceneSet(Lounge, Ayuyu, SheIsCome);
                    }
                    break;

                case 50:                                //ほかの女子がいる場所へ移動してきたら
                    if (Place == Koutei && NowAppear == Mary)
                    {
                        leavePlace();
                    }
                    if (Place == Lounge && NowAppear == Ayuyu)
                    {
                        leavePlace();
                    }
                    break;

                case 51:                                //現在の場所（小女子）へ
                    if (Place == Koutei && KeiChance)
                    {
                        mainSceneSet(Koutei, Kei, SheIsCome);
                    }
                    if (Place == Taiikukan && MaryChance)
                    {
                        mainSceneSet(Taiikukan, Mary, SheIsCome);
                    }
                    break;

                case 55:                                //ほかの女子がいる場所へ移動してきたら
                    if (Place == Kyousitu && NowAppear == Karin)
                    {
                        leavePlace();
                    }
                    if (Place == Taiikukan && NowAppear == Mary)
                    {
                        leavePlace();
                    }
                    break;
                // At 56 any of the four places can receive a girl. Place holds a single value, so
                // at most one of these calls runs.
                case 56:                                //現在の場所（大女子）へ
                    if (Place == Kyousitu && AyuyuChance)
                    {
                        mainSceneSet(Kyousitu, Ayuyu, SheIsCome);
                    }
                    if (Place == Koutei && KeiChance)
                    {
                        mainSceneSet(Koutei, Kei, SheIsCome);
                    }
                    if (Place == Taiikukan && KarinChance)
                    {
                        mainSceneSet(Taiikukan, Karin, SheIsCome);
                    }
                    if (Place == Lounge && MaryChance)
                    {
                        mainSceneSet(Lounge, Mary, SheIsCome);
                    }
                    break;
            }


        }



        //---  ボタンライン操作  --- 

        //一旦選択肢ボタンを非表示にする
        public void allBtnErase()
        {
            // Invisible keeps the move buttons' layout space. SentakusiErace uses Gone for the
            // answer buttons instead.
            TaiikukanButton.Visibility = ViewStates.Invisible;
            KouteiButton.Visibility = ViewStates.Invisible;
            KyoushitsuButton.Visibility = ViewStates.Invisible;
            ShizenenButton.Visibility = ViewStates.Invisible;
        }

        //セリフ選択肢ボタンを隠す
        public void SentakusiErace()
        {
            // Hidden btn2 is what the rest of the code reads as "no answer pending". leavePlace
            // and the move handlers test its visibility.
            btn1.Visibility = ViewStates.Gone;
            btn2.Visibility = ViewStates.Gone;
            btn3.Visibility = ViewStates.Gone;
            LogHeartPointPrint();
        }

        //場を去る処理
        public void leavePlace()
        {
            // There are two outcomes. If choices are still showing, the player never answered,
            // which costs 2 points. Otherwise, if a girl is present, only a parting line is shown.
            // In both cases NowAppear returns to 0, and the walking track and place background
            // come back.
            if (btn2.Visibility == ViewStates.Visible)      //さそえてなかったら
            {
                mainTextWrite("何も言えずに黙っていたら、ちょっと寂しそうにどこかへ立ち去ってしまった。悪いことをしたな…");
                // NowAppear still holds the departing girl at this point; it is cleared only after
                // her points are taken.
                HeartPoint[NowAppear] -= 2;     //マイナス2ポイント
                SentakusiErace();
            }
            else
            {
                if (NowAppear > 0)                  //何かしゃべりかけていたならば
                {
                    mainTextWrite("何か用事を思い出したのか、彼女はちらっとこっちを見て、いなくなってしまった。\nさて、俺はどうしよう。しばらくここで誰かをまってようか、それとも別の場所へ行こうか。");
                }
            }
            NowAppear = 0;
            // PlayLoop always recreates the idouchu track from its start, even if it is already
            // playing.
            PlayLoop(Resource.Raw.idouchu);      //BGM


            // Restores the empty background of the current place. Staying, the only caller, runs
            // only while Place is not Idouchu, so one of these cases always matches.
            switch (Place)                                          //現在の場所に応じて
            {
                case Taiikukan:
                    mainSceneSet(Resource.Drawable.n11de_h);         //体育館の画像
                    break;
                case Kyousitu:
                    mainSceneSet(Resource.Drawable.n7de_h);           //教室の画像
                    break;
                case Koutei:
                    mainSceneSet(Resource.Drawable.n12de_h);        //校庭の画像
                    break;
                case Lounge:
                    mainSceneSet(Resource.Drawable.n13de_h);        //ラウンジの画像
                    break;
            }
        }

        //ちょっと無言気味という返答をしてしまったので立ち去る処理
        public void leavePlace(int dum)
        {
            // Only the move handlers call this, when the player walks off mid-conversation. Music
            // and background are left to the handler that called it.
            mainTextWrite("せっかく話しかけられたのに、何も答えられずに立ち去ってしまった…悪いことしたな…。");
            // Same 2-point penalty as leavePlace. NowAppear must still be the girl who spoke when
            // this line runs.
            HeartPoint[NowAppear] -= 2; //マイナス2ポイント
            SentakusiErace();       //セリフボタンを隠す
            NowAppear = 0;
        }








        // **********************************************
        //
        //              会話部分ユーティリティ
        //
        // **********************************************]


        //背景、女子を指定して現れる
        private void mainSceneSet(int Basyo, int Dare, bool WaitOrCome)
        {
            // Each case fills five player lines, the reply to each, and each line's score, all at
            // the same index. The three arrays must stay aligned, because mainTextWrite picks one
            // index per button and reads all three with it. Example: for Kei at the gym, index 1
            // pairs the brooch line with her pleased reply and +4.
            string[] SerifMe = new string[5];           //自分用セリフ
            string[] SerifHer = new string[5];          //女子用セリフ
            int[] Tokuten = new int[5];                 //加点
            // Her opening line. Every place, girl and branch combination that Walkin and Staying
            // request has a case below, so this line and the arrays are always filled before they
            // are shown.
            string AitenoHannou = "";                   //今返したセリフの相手の返答

            switch (Basyo)                      //体育館
            {
                case Taiikukan:
                    switch (Dare)
                    {
                        case Kei:           //体育館＠けい
                            if (WaitOrCome)
                            {
                                // The one-argument mainSceneSet shows the girl's picture. Its
                                // walking-track check does not fire for this image, and the girl's
                                // own track starts at the end of this method.
                                mainSceneSet(Resource.Drawable.n14de_h);  //けいの画像
                                AitenoHannou    = "はぁ…。卒業式、終わっちゃったね。";
                                //相手の問いかけ
                                SerifMe[0]      = "さっきまでここに全校生徒がいたなんて、信じられないね。";
                                SerifMe[1]      = "あ…そのブローチ、いいね!どうしたの?";
                                SerifMe[2]      = "そうさ、いよいよ俺たちも大学生だ!";
                                SerifMe[3]      = "もうちょっと、ここにいたかったね。";
                                SerifMe[4]      = "校長、結構、かんでたよね。";

                                Tokuten[0]      = 1;
                                Tokuten[1]      = 4;
                                Tokuten[2]      = 2;
                                Tokuten[3]      = 1;
                                Tokuten[4]      = -2;

                                SerifHer[0]     = "ほんと…あっさりすぎるよね…。";
                                SerifHer[1]     = "あ、これ?部活の後輩たちが作ってくれたの。うれしかった!";
                                SerifHer[2]     = "そうよね。気持ち、切り替えなきゃね!";
                                SerifHer[3]     = "うん…。";
                                SerifHer[4]     = "それはどうでもいいじゃん。";
                            }
                            break;
                        case Karin:         //体育館＠カリン
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n15de_h);  //カリンの画像
                                AitenoHannou = "こんにちは。良い卒業式だったね。";
                                //相手の問いかけ
                                SerifMe[0] = "ほんと…余韻に浸っちゃうよ…。";
                                SerifMe[1] = "ここ、ちょっと寒かったかな。";
                                SerifMe[2] = "みんなで写真撮りたかったなぁ。";
                                SerifMe[3] = "そうだね。君、答辞だったよね。緊張した?";
                                SerifMe[4] = "イイネ!";
                                
                                Tokuten[0] = 3;
                                Tokuten[1] = -1;
                                Tokuten[2] = 2;
                                Tokuten[3] = 3;
                                Tokuten[4] = 4;
                                
                                SerifHer[0] = "じゃぁ一緒に…しばらく余韻に浸ってましょうか。";
                                SerifHer[1] = "そ…そうね…。";
                                SerifHer[2] = "集合写真撮ったの、クラスごとで、しかも外だったしね。";
                                SerifHer[3] = "すごい緊張したよ…。泣きそうになっちゃった。";
                                SerifHer[4] = "わー。私もそのイイネ!にのっかる!";
                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n15de_h);  //カリンの画像
                                AitenoHannou = "あ…私もここにいて、いいかな…。";
                                //相手の問いかけ
                                SerifMe[0] = "もうすぐ下校時間だけど、ぎりぎりまで一緒にいようか。";
                                SerifMe[1] = "イイネ!";
                                SerifMe[2] = "いいよ。ついでに、一緒に写真撮ろう。";
                                SerifMe[3] = "いいよ。だって、君が来ると思って待っていたんだもん。";
                                SerifMe[4] = "一人にしておいてくれないか。";

                                Tokuten[0] = 3;
                                Tokuten[1] = 4;
                                Tokuten[2] = 4;
                                Tokuten[3] = 3;
                                Tokuten[4] = -4;

                                SerifHer[0] = "そうね…。でも、校庭のほうがいいかもね…。";
                                SerifHer[1] = "はい!イイネいただきました～!ありがとう。";
                                SerifHer[2] = "わぁ…。ちょっと恥ずかしい。タグはつけないでね。";
                                SerifHer[3] = "えっ…。ご…ごめん、ちょっとドキドキしちゃった…。";
                                SerifHer[4] = "ごめんなさい…。";
                            }
                            break;
                        case Ayuyu:         //体育館＠あゆゆ
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n16de_h);  //あゆゆの画像
                                AitenoHannou = "はぁ…。ここで歌ったの、楽しかったなぁ…。";
                                //相手の問いかけ
                                SerifMe[0] = "覚えてるよ!ウチのクラスの女子と合わせて、48人で歌ったんだよね!";
                                SerifMe[1] = "もう一度歌ってきたら?見ててあげるよ。";
                                SerifMe[2] = "え?君、合唱部?";
                                SerifMe[3] = "俺はコスプレだけに目が行ってたなぁ…。";
                                SerifMe[4] = "舞台に上ってくれれば、写真撮るよ。";

                                Tokuten[0] = 5;
                                Tokuten[1] = 3;
                                Tokuten[2] = 1;
                                Tokuten[3] = 3;
                                Tokuten[4] = 1;

                                SerifHer[0] = "うわ、うれしい!覚えててくれたんだ!";
                                SerifHer[1] = "えー?恥ずかしいよ。一人じゃ、ちょっと…。";
                                SerifHer[2] = "ちがうよ。文化祭の後夜祭で、女子だけでコスプレして歌ったんだ!";
                                SerifHer[3] = "あれ、ちょっときわどかったでしょ。手作りなんだよ。";
                                SerifHer[4] = "えー。ちょっとバカみたいじゃん…それ。";

                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n16de_h);  //あゆゆの画像
                                AitenoHannou = "こんにちは。私も、ここ、いい?";
                                //相手の問いかけ
                                SerifMe[0] = "ええっと…君、誰だっけ…?";
                                SerifMe[1] = "あ、君は文化祭の時センターで歌ってた、あゆゆだ!";
                                SerifMe[2] = "ツインテール…。高校卒業したら、そんな髪型もうできないね。";
                                SerifMe[3] = "いいよ。だって、君が来ると思って待っていたんだもん。";
                                SerifMe[4] = "いいよ。ただ、思い出にひたってただけだから。";

                                Tokuten[0] = 2;
                                Tokuten[1] = 5;
                                Tokuten[2] = -5;
                                Tokuten[3] = 4;
                                Tokuten[4] = 1;

                                SerifHer[0] = "私はC組の小川です。";
                                SerifHer[1] = "嬉しい!覚えててくれたんだ!";
                                SerifHer[2] = "やっぱりそう思う…?今でもね、ちょっとバカっぽいって思ってるんだ…。";
                                SerifHer[3] = "え!ちょ…びっくりするでしょ。そんな冗談…。";
                                SerifHer[4] = "ふーん。じゃ、邪魔しないでおくね。";

                            }
                            break;
                        case Mary:         //体育館＠メアリー
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n27de_h);  //メアリーの画像
                                AitenoHannou    = "Hi!…君は、誰だ?";
                                //相手の問いかけ
                                SerifMe[0]      = "俺、#MYOUJI。Who Are You?";
                                SerifMe[1]      = "えーと、君こそ誰だ。";
                                SerifMe[2]      = "けっ、けっして怪しいものでは!!";
                                SerifMe[3]      = "うわー。すごい金髪!それ、染めてるの?";
                                // #MYOUJI and #NAMAE stay in the text here. mainTextWrite replaces
                                // them with the player's family and given name when the lines are
                                // shown.
                                SerifMe[4]      = "ア…アイム#NAMAE。";

                                Tokuten[0]      = 2;
                                Tokuten[1]      = 1;
                                Tokuten[2]      = 1;
                                Tokuten[3]      = 1;
                                Tokuten[4]      = 2;
                                
                                SerifHer[0]     = "メアリーです。青木とも言います。";
                                SerifHer[1]     = "青木です。";
                                SerifHer[2]     = "うそ!怪しいよ。Boooo!";
                                SerifHer[3]     = "地毛です。思いっきり。";
                                SerifHer[4]     = "それ、一部日本語になってるよ。";
                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n27de_h);  //メアリーの画像
                                AitenoHannou = "WOW、誰かイマスよー?私もオッケー?";
                                //相手の問いかけ
                                SerifMe[0] = "やぁ。俺、#MYOUJI。ここにいちゃまずかった?";
                                SerifMe[1] = "オッケー!";
                                SerifMe[2] = "いいよ。ついでに、一緒に写真撮ろう。";
                                SerifMe[3] = "いいよ。だって、君が来ると思って待っていたんだもん。";
                                SerifMe[4] = "いいよ。すぐに行っちゃうし。";

                                Tokuten[0] = 1;
                                Tokuten[1] = 3;
                                Tokuten[2] = 3;
                                Tokuten[3] = 2;
                                Tokuten[4] = 1;

                                SerifHer[0] = "ノーノー。無問題(モーマンタイ)ですわよ。";
                                SerifHer[1] = "サンキュー!";
                                SerifHer[2] = "Wooo!パパにおこられちゃう!なんて、ウソよ。";
                                SerifHer[3] = "Really!?";
                                SerifHer[4] = "そう…寂しいねぇ。";
                            }
                            break;
                    }
                    break;

                case Kyousitu:                  //教室

                    switch (Dare)
                    {
                        case Kei:               //教室＠けい
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n28de_h);  //けいの画像
                                AitenoHannou    = "こんにちは!";
                                //相手の問いかけ
                                SerifMe[0]      = "おっとびっくり。君は誰?";
                                SerifMe[1]      = "こんにちは!";
                                SerifMe[2]      = "もう…ゴールなんだね。";
                                SerifMe[3]      = "…。";
                                SerifMe[4]      = "うわー!隣のクラスにはこんなカワイコチャンがいたのか!!";

                                Tokuten[0]      = 1;
                                Tokuten[1]      = 1;
                                Tokuten[2]      = 3;
                                Tokuten[3]      = -2;
                                Tokuten[4]      = 1;

                                SerifHer[0]     = "私、けい!触覚あたまがトレ～ドマァクゥ～";
                                SerifHer[1]     = "卒業式、よかったね。ジンと来ちゃった。";
                                SerifHer[2]     = "センターラインを越えたら、あっという間だったね。";
                                SerifHer[3]     = "えっ!スルー…!?";
                                SerifHer[4]     = "えっ知らなかったの!?ショックだなぁ…。なんてね。";
                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n28de_h);  //けいの画像
                                AitenoHannou    = "あら?このクラスに何か御用?";
                                //相手の問いかけ
                                SerifMe[0]      = "おっとびっくり。君は誰?";
                                SerifMe[1]      = "いや…特に用事はないんだけど…。";
                                SerifMe[2]      = "うん、実は君に会いに来た。";
                                SerifMe[3]      = "うわっ、こんな可愛い子から声をかけられるなんて幸せ!!";
                                SerifMe[4]      = "ごめんなさい。すぐに出ていきます。";

                                Tokuten[0]      = 1;
                                // A score of 0 still counts as an answer. Her reply is shown and
                                // the buttons are hidden, but HeartPoint does not change.
                                Tokuten[1]      = 0;
                                Tokuten[2]      = 2;
                                Tokuten[3]      = 0;
                                Tokuten[4]      = -1;

                                SerifHer[0]     = "私、けい!触覚あたまがトレ～ドマァクゥ～";
                                SerifHer[1]     = "そうなの…。まぁ、ゆっくりしてって。";
                                SerifHer[2]     = "えっ…あの…その…。あ、冗談でしょ?";
                                SerifHer[3]     = "えー?それ今日、何人の女の子に言ったの～?";
                                SerifHer[4]     = "あ!そ…そういうつもりじゃ…。";
                            }
                            break;
                        case Karin:               //教室＠カリン
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n17de_h);  //カリンの画像
                                AitenoHannou    = "あら。#MYOUJI君、こんにちは!";
                                //相手の問いかけ
                                SerifMe[0]      = "わっ、なんで俺のこと知ってるの!?";
                                SerifMe[1]      = "こんにちは!!";
                                SerifMe[2]      = "やっぱりここにいたね。実は君に会いに来たんだ。";
                                SerifMe[3]      = "あっ!君…見たことあるような…ないような…。";
                                SerifMe[4]      = "下メガネ!!!";

                                Tokuten[0]      = 1;
                                Tokuten[1]      = 4;
                                Tokuten[2]      = 0;
                                Tokuten[3]      = 3;
                                Tokuten[4]      = 5;

                                SerifHer[0]     = "ずっと生徒会やってるもん。学年全員の顔と名前、覚えちゃった。";
                                SerifHer[1]     = "こんにちは!!!ふふっ!止まらない!FacebookのPokeコマンドみたい!!";
                                SerifHer[2]     = "えっ!私、スマホのGPSつけっぱなしだったかなぁ…。";
                                SerifHer[3]     = "あ、私、今Facebookの写真、こんな感じなんだけど、それ見たんじゃない?";
                                SerifHer[4]     = "キャー!うれしい。私のFaebookプロフィールに書いたキーワード!!";
                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n18de_h);  //カリンの画像
                                AitenoHannou    = "わっ、びっくりした。あなた#MYOUJI君ね。こんにちは。";

                                SerifMe[0]      = "わっ、なんで俺のこと知ってるの!?";
                                SerifMe[1]      = "驚かしてごめん。ぜひ卒業前に君に会いたくて…。";
                                SerifMe[2]      = "よかった。ここにいれば、君に会えると思っていたんだ。";
                                SerifMe[3]      = "そうです、私が妙なおぢさんです。";
                                SerifMe[4]      = "かっ…かわいい!!!";

                                Tokuten[0]      = 0;
                                Tokuten[1]      = 2;
                                Tokuten[2]      = -3;
                                Tokuten[3]      = -4;
                                Tokuten[4]      = -1;

                                SerifHer[0]     = "ずっと生徒会やってるもん。学年全員の顔と名前、覚えちゃった。";
                                SerifHer[1]     = "えっ…うれしい…。";
                                SerifHer[2]     = "えー?私って、ずっと教室にいるイメージ?";
                                SerifHer[3]     = "…?";
                                SerifHer[4]     = "えっ、そんなこと言われたの初めて。ウソだよね?";
                            }
                            break;
                        case Ayuyu:             //教室＠あゆゆ
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n19de_h);  //あゆゆの画像
                                AitenoHannou    = "あれー?誰か探しに来たの?";
                                //相手の問いかけ
                                SerifMe[0]      = "君を…探しに来たのさ。";
                                SerifMe[1]      = "ううん。ふらふらしてるだけ。";
                                SerifMe[2]      = "うん、誰かいたらうれしいなと思って。そうしたら君に出会えたんだ!";
                                SerifMe[3]      = "写メ撮ってほしいな!";
                                SerifMe[4]      = "幸せを探しに…。";

                                Tokuten[0]      = -1;
                                Tokuten[1]      = 0;
                                Tokuten[2]      = 0;
                                Tokuten[3]      = -1;
                                Tokuten[4]      = 1;

                                SerifHer[0]     = "えっ…何?ちょっと…こわい…。";
                                SerifHer[1]     = "そう…。気を付けてね。";
                                SerifHer[2]     = "私なんかで残念でした。";
                                SerifHer[3]     = "いいよ。撮ってあげる。でもヒトの教室で一人の写真撮るなんて変な人…。";
                                SerifHer[4]     = "幸せはね、落ちるものじゃないから自分で作りに行かなきゃ掴めないんだよ。";
                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n19de_h);  //あゆゆの画像
                                AitenoHannou    = "わっ、ゴメン!…って、ここ私たちの教室だよね。アハハ…。";

                                SerifMe[0]      = "不思議な人…。";
                                SerifMe[1]      = "こっちこそ脅かしてごめん。";
                                SerifMe[2]      = "何と運命的な出会いだろうか!!";
                                SerifMe[3]      = "会いたかった!!君に!!!";
                                SerifMe[4]      = "サッ…サインして…!";

                                Tokuten[0]      = -2;
                                Tokuten[1]      = 1;
                                Tokuten[2]      = -1;
                                Tokuten[3]      = -2;
                                Tokuten[4]      = 0;

                                SerifHer[0]     = "よく言われる。";
                                SerifHer[1]     = "いいのいいの。ホントに驚いたけど…。";
                                SerifHer[2]     = "人違いですか?";
                                SerifHer[3]     = "…実際にそう言われると、変だよね。";
                                SerifHer[4]     = "えっ…色紙持ってないもん…。";
                            }
                            break;
                    }
                    break;

                case Koutei:                     //校庭

                    switch (Dare)
                    {
                        case Kei:               //校庭＠けい
                            if (WaitOrCome)
                            {
                                mainSceneSet( Resource.Drawable.n20de_h);  //けいの画像
                                AitenoHannou    = "ねぇどうしよう!もうすぐ…終わっちゃう!";
                                //相手の問いかけ
                                SerifMe[0]      = "そうだね。でも、その先には次のフィールドがあるじゃない。";
                                SerifMe[1]      = "ほんとだ!どうしよう!どうしよう!";
                                SerifMe[2]      = "ん?何が?";
                                SerifMe[3]      = "あわてない、あわてない。一休み、一休み。";
                                SerifMe[4]      = "ま、そんなもんだよ。";

                                Tokuten[0]      = 5;
                                Tokuten[1]      = 0;
                                Tokuten[2]      = 1;
                                Tokuten[3]      = -1;
                                Tokuten[4]      = -2;

                                SerifHer[0]     = "…!なんかそれ、カッコいい!!";
                                SerifHer[1]     = "うわーん。";
                                SerifHer[2]     = "この高校にいられる時間よ!あと10分無いよ?";
                                SerifHer[3]     = "んもう!話にならない!";
                                SerifHer[4]     = "ええっ!!!";
                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n21de_h);  //けいの画像
                                AitenoHannou    = "こんにちは…。もうこのフィールドにはお別れなのね…。";

                                SerifMe[0]      = "そうだね!俺は過去を振り返らない男だから気にしないけどね!";
                                SerifMe[1]      = "うん、でも、一つ一つステップを踏まないと、前に出られないよね。";
                                SerifMe[2]      = "いつでも戻ってくればいいさ。ここは俺たちのホームだもん。";
                                SerifMe[3]      = "寂しいこと言うなよ。";
                                SerifMe[4]      = "それはいいとして、写真撮らせてよ。";

                                Tokuten[0]      = -3;
                                Tokuten[1]      = 4;
                                Tokuten[2]      = 5;
                                Tokuten[3]      = 0;
                                Tokuten[4]      = -5;

                                SerifHer[0]     = "私、過去にしがみついてるのかなぁ。";
                                SerifHer[1]     = "…。そうよね!次のステージに進まなきゃね!";
                                SerifHer[2]     = "えっ、その時は一緒に戻ってきてくれる?";
                                SerifHer[3]     = "だって…。";
                                SerifHer[4]     = "えええっ!!!今!?";
                            }
                            break;
                        case Karin:             //校庭＠カリン
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n22de_h);  //カリンの画像
                                AitenoHannou    = "卒業おめでとう。";
                                //相手の問いかけ
                                SerifMe[0]      = "今日は良い天気になってよかったね!";
                                SerifMe[1]      = "やぁ。俺#MYOUJI。君は?";
                                SerifMe[2]      = "写真撮っていい?";
                                SerifMe[3]      = "しばらく、ここで話しようか。";
                                SerifMe[4]      = "3年間なんてあっという間だったね。";
                                
                                Tokuten[0]      = 2;
                                Tokuten[1]      = 2;
                                Tokuten[2]      = 3;
                                Tokuten[3]      = 3;
                                Tokuten[4]      = 1;

                                SerifHer[0]     = "ね!昨日までぱっとしなかったのに。よかった…。";
                                SerifHer[1]     = "私、豊島です。よかったら、友達申請してね。";
                                SerifHer[2]     = "Facebook載せる?その時はタグつけてね。";
                                SerifHer[3]     = "ごめん…もう、教室に行かなきゃいけないの。あとでチャットしよう?";
                                SerifHer[4]     = "ほんと…。特に3年生が早かったなぁ…。";
                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n23de_h);  //カリンの画像
                                AitenoHannou    = "ねぇ、写真撮っていい?";
                                //相手の問いかけ
                                SerifMe[0]      = "えっ!なに、君、俺のこと好きなの!?";
                                SerifMe[1]      = "うわっ、俺なんか撮ってどうするの?";
                                SerifMe[2]      = "きゃっ、魂がとられちゃう!";
                                SerifMe[3]      = "えっ、どうせなら一緒に撮ろうよ!";
                                SerifMe[4]      = "あ、いいよ。そのかわり、ちゃんとタグつけてね。";

                                Tokuten[0]      = -2;
                                Tokuten[1]      = -1;
                                Tokuten[2]      = -1;
                                Tokuten[3]      = 2;
                                Tokuten[4]      = 4;

                                SerifHer[0]     = "え。無いでしょ。その反応は。";
                                SerifHer[1]     = "え…。別に…。いやならいいよ…。";
                                SerifHer[2]     = "なんだ、それ?";
                                SerifHer[3]     = "あ、いいよ。このカメラ、自撮りもできるやつだからね。";
                                SerifHer[4]     = "えっ、Facebookやってるの?じゃぁ、あとで友達申請させてね!";
                            }
                            break;
                        case Ayuyu:             //校庭＠あゆゆ
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n24de_h);  //あゆゆの画像
                                AitenoHannou    = "あ…。";
                                //相手の問いかけ
                                SerifMe[0]      = "えっ!?なに、何?";
                                SerifMe[1]      = "い…。";
                                SerifMe[2]      = "えっ、俺、来ちゃダメだった!?";
                                SerifMe[3]      = "今日はいい天気であったかかったね。";
                                SerifMe[4]      = "うわぁ、卒業証書持ってそうやって立ってると、絵になるねぇ…。";

                                Tokuten[0]      = 1;
                                Tokuten[1]      = 2;
                                Tokuten[2]      = 0;
                                Tokuten[3]      = 3;
                                Tokuten[4]      = 1;

                                SerifHer[0]     = "ごめん、人違いみたい。";
                                SerifHer[1]     = "うー!";
                                SerifHer[2]     = "そんなこと言ってない…。";
                                SerifHer[3]     = "そうね。桜の花びらも嬉しそう…。";
                                SerifHer[4]     = "ほんと?じゃぁ、もうちょっとこうやって立ってようかな…。";
                            }
                            break;
                        case Mary:             //校庭＠メアリー
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n25de_h);  //メアリーの画像
                                AitenoHannou    = "Hi!コングラッチュレーションズ!";
                                //相手の問いかけ
                                SerifMe[0]      = "アイムファイン!";
                                SerifMe[1]      = "やぁ。俺#MYOUJI。君は?";
                                SerifMe[2]      = "うわっ、が…外人さんだ!!";
                                SerifMe[3]      = "あれっ!?君、留学生?";
                                SerifMe[4]      = "あのう…写真撮っていいかな。";

                                Tokuten[0]      = 1;
                                Tokuten[1]      = 2;
                                Tokuten[2]      = 1;
                                Tokuten[3]      = 2;
                                Tokuten[4]      = 2;

                                SerifHer[0]     = "えー。君、英語の成績悪かったでしょ。";
                                SerifHer[1]     = "アイム メアリー!羊じゃないよ?";
                                SerifHer[2]     = "私にとっては、君が外人さんなんだけど。";
                                SerifHer[3]     = "ノーノー。ハーフだよ。";
                                SerifHer[4]     = "オッケー。きれいに撮ってね。";
                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n25de_h);  //メアリーの画像
                                AitenoHannou    = "ハロー。";
                                //相手の問いかけ
                                SerifMe[0]      = "オッケー!";
                                SerifMe[1]      = "うわっ、きれいな人!!";
                                SerifMe[2]      = "ひっ!助けて!!";
                                SerifMe[3]      = "えーと…日本語は通じるのかな…。";
                                SerifMe[4]      = "うわっ、が…外人さんだ!!";

                                Tokuten[0]      = 1;
                                Tokuten[1]      = 3;
                                Tokuten[2]      = -1;
                                Tokuten[3]      = 2;
                                Tokuten[4]      = 1;

                                SerifHer[0]     = "おかしいでしょ、それ。";
                                SerifHer[1]     = "ほんとー?サンキュー。";
                                SerifHer[2]     = "ホワッツ?";
                                SerifHer[3]     = "いちおうペラペラなつもりだよー。";
                                SerifHer[4]     = "私にとっては、君が外人さんなんだけど。";
                            }
                            break;
                    }
                        break;

                case Lounge:                     //ラウンジ

                    switch (Dare)
                    {
                        case Kei:               //ラウンジ＠けい
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n26de_h); //けいの画像
                                AitenoHannou = "あら…。こんにちは。もう、卒業なんだね。";

                                SerifMe[0] = "3年間、あっという間だったね。";
                                SerifMe[1] = "ここで何をしてるの。";
                                SerifMe[2] = "やぁ。俺#NAMAE。君は?";
                                SerifMe[3] = "ついこの間、ここで先輩に部活へ誘われたばっかりな気がするなぁ…。";
                                SerifMe[4] = "そうか…。なんだか明日も来るような気がしていた…。";

                                Tokuten[0] = 2;
                                Tokuten[1] = 3;
                                Tokuten[2] = 2;
                                Tokuten[3] = 3;
                                Tokuten[4] = 3;

                                SerifHer[0] = "本当ね…。";
                                SerifHer[1] = "これ見て。私が書いたの。この部員勧誘のポスター。まだ、残ってたんだ…。";
                                SerifHer[2] = "私、C組の神谷慧よ。最後に自己紹介なんて、不思議な気分。";
                                SerifHer[3] = "私も。先輩が誘ってくれなきゃ、サッカー部なんて入ってなかったろうな…。";
                                SerifHer[4] = "そう考えると…すごく…寂しいよね。";
                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n26de_h); //けいの画像
                                AitenoHannou = "こんにちは。…うわぁ、ここ、まだサッカー部の勧誘が貼ってある…。";
                                //相手の問いかけ
                                SerifMe[0] = "ええっと…君、誰だっけ…?";
                                SerifMe[1] = "あ、これね。この、女子サッカー部の。";
                                SerifMe[2] = "持って帰っちゃえば?";
                                SerifMe[3] = "女子サッカー部、弱かったよね。";
                                SerifMe[4] = "女子サッカー部が盛り上がったのは、今の3年ががんばったからだよね。";

                                Tokuten[0] = 2;
                                Tokuten[1] = 3;
                                Tokuten[2] = -2;
                                Tokuten[3] = -4;
                                Tokuten[4] = 4;

                                SerifHer[0] = "私、C組の神谷です。女子サッカー部のダメストライカーです。ふふ。";
                                SerifHer[1] = "これね…。私が書いたの。来年は後輩が書き直してくれるんだろうなぁ…。";
                                SerifHer[2] = "だめよそんなことしちゃ!これはね、後輩にちゃんと引き継ぐの。";
                                SerifHer[3] = "そうね。キャプテンの私がダメダメだったから…。";
                                SerifHer[4] = "え、本当にそう思う!?うれしいな。そう言ってくれると…。";
                            }
                            break;
                        case Ayuyu:             //ラウンジ＠あゆゆ
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n29de_h); //あゆゆの画像
                                AitenoHannou = "わっ!!…ごめん、びっくりしちゃった。";
                                //相手の問いかけ
                                SerifMe[0] = "こっちこそごめん。何か、真剣に見てたね。";
                                SerifMe[1] = "ひどいなぁ。";
                                SerifMe[2] = "俺もびっくりした。すごくかわいい子がいるんだもん。";
                                SerifMe[3] = "はっはっは。";
                                SerifMe[4] = "俺…そんなに怖い顔かなぁ…。";

                                Tokuten[0] = 3;
                                Tokuten[1] = -5;
                                Tokuten[2] = 0;
                                Tokuten[3] = -4;
                                Tokuten[4] = -1;

                                SerifHer[0] = "うん…この文化祭の時の写真。私がちょっと写ってるんだ。懐かしいな。";
                                SerifHer[1] = "悪かったわね。でもそんなに怒らなくても…。";
                                SerifHer[2] = "えー。その返しはないなぁ…。";
                                SerifHer[3] = "えっ…。なんで笑った?";
                                SerifHer[4] = "そういう意味じゃないって…もうっ…。";
                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n30de_h); //あゆゆの画像
                                AitenoHannou = "あ。何見てるの?";
                                //相手の問いかけ
                                SerifMe[0] = "文化祭の写真が飾ってあるんだ。ほら、君も大きく写ってるよ。";
                                SerifMe[1] = "え?今?君のことだけど。";
                                SerifMe[2] = "女子サッカー部の勧誘ポスター。確か、3年生にも何人かいたなぁって。";
                                SerifMe[3] = "今年の習字コンテストの優秀作品。すごいよ、優勝はハーフの子だよ…。";
                                SerifMe[4] = "この学校の勧誘ポスター。俺もちょっぴり写ってるんだぜ。";

                                Tokuten[0] = 4;
                                Tokuten[1] = 0;
                                Tokuten[2] = 1;
                                Tokuten[3] = 1;
                                Tokuten[4] = 0;

                                SerifHer[0] = "わ。本当だ!楽しかったなぁ。この時。";
                                SerifHer[1] = "えっ…!";
                                SerifHer[2] = "あ、これ。ウチのクラスの慧が書いたやつだ。彼女頑張ったもんねー。";
                                SerifHer[3] = "あ、ウチのクラスのメーちゃんね。彼女、超達筆なんだよ。";
                                SerifHer[4] = "あー。ホントだ。やだー。ナルシス?でも、よかったね。記念が残って。";
                            }
                            break;
                        case Mary:             //ラウンジ＠メアリー
                            if (WaitOrCome)
                            {
                                mainSceneSet(Resource.Drawable.n31de_h); //メアリーの画像
                                AitenoHannou = "Hi…";
                                //相手の問いかけ
                                SerifMe[0] = "やぁ。俺#NAMAE。君は?";
                                SerifMe[1] = "うわっ、夕陽の逆光で、君、すごくいい感じだよ!写真撮らせて!!";
                                SerifMe[2] = "うわー…。かわいい!!";
                                SerifMe[3] = "こんにちは。ここで何をしてるの?";
                                SerifMe[4] = "あ!もしかして、君は習字コンテストで優勝した…青木さん!?";

                                Tokuten[0] = 3;
                                Tokuten[1] = 4;
                                Tokuten[2] = 2;
                                Tokuten[3] = 4;
                                Tokuten[4] = 5;

                                SerifHer[0] = "C組の青木だよ。知らないのー?遅れてるー!ふふふ。";
                                SerifHer[1] = "Really?あとでその写真、欲しいな…!";
                                SerifHer[2] = "サンキュー!";
                                SerifHer[3] = "ここに飾られている、3年間の思い出を見てたんだ…。";
                                SerifHer[4] = "Wooo!そんなこと覚えててくれたんだ!うれしい!";
                            }
                            else
                            {
                                mainSceneSet(Resource.Drawable.n32de_h); //メアリーの画像
                                AitenoHannou = "Hi…こんなところで、どうしたの?";
                                //相手の問いかけ
                                SerifMe[0] = "やぁ。俺#NAMAE。君は?";
                                SerifMe[1] = "ア…アイムファイン…。";
                                SerifMe[2] = "ここに今年の習字コンテストの優秀作品が飾ってあるのを見てたんだ。";
                                SerifMe[3] = "うわっ、夕陽の逆光で、君、すごくいい感じだよ!写真撮らせて!!";
                                SerifMe[4] = "将来について考えていた。";

                                Tokuten[0] = 3;
                                Tokuten[1] = 2;
                                Tokuten[2] = 5;
                                Tokuten[3] = 4;
                                Tokuten[4] = 1;

                                SerifHer[0] = "C組の青木だよ。知らないのー?遅れてるー!ふふふ。";
                                SerifHer[1] = "そ…そう。それはよかった。";
                                SerifHer[2] = "Wooo!実はその優勝作品、私なんだ!青木芽阿利って名前になってるけど。";
                                SerifHer[3] = "Wooo!じゃ、ポーズ取っちゃおかな。";
                                SerifHer[4] = "夕飯のおかずとか?";
                            }
                            break;
                    }
                    break;
            }

            // Shows her opening line and three of the five choices. It must run after the switch
            // so that the arrays are filled.
            mainTextWrite(Dare, AitenoHannou, SerifMe, SerifHer, Tokuten);     //相手のセリフと選択肢を出す

            // Clearing the Chance flag here is what stops Walkin and Staying from showing the same
            // girl again. NowAppear tells Staying and leavePlace who is present, and each girl's
            // track replaces the walking music.
            switch (Dare)               //話す女子（自分が涼んでいる場所に）
            {
                case Ayuyu:
                    AyuyuChance = false;
                    NowAppear = Ayuyu;
                    PlayLoop(Resource.Raw.ayuyu);      //BGM
                    break;
                case Kei:
                    KeiChance = false;
                    NowAppear = Kei;
                    PlayLoop(Resource.Raw.kei);      //BGM
                    break;
                case Karin:
                    KarinChance = false;
                    NowAppear = Karin;
                    PlayLoop(Resource.Raw.bygone);      //BGM
                    break;
                case Mary:
                    MaryChance = false;
                    NowAppear = Mary;
                    PlayLoop(Resource.Raw.mary);      //BGM
                    break;
            }
        }




        // セリフを書く
        public void mainTextWrite(string T)
        {
            // Plain narration: no name header and no marker replacement. Callers that need the
            // player's name concatenate sttMyouji or sttNamae themselves.
            txtMain.Text = T;
        }

        // セリフを書いて選択肢を出す（話せる場合）
        public void mainTextWrite(int Who, string SerifGirl, String[] SerifMe, String[] SerifHer, int[] Tokuten)
        {
            // Header names indexed by girl code. Index 0 is empty and Risa has no entry, because
            // only girls 1 to 4 have field conversations.
            String[] females = new String[5];
            females[0] = "";
            females[1] = "【小川 愛友】";
            females[2] = "【神谷 慧】";
            females[3] = "【豊島 華凛】";
            females[4] = "【メアリー 青木】";

      
            // Markers in her line become the names entered on the name screen. btnNameEntry_Click
            // rejects empty names, so a marker never becomes an empty string.
            AiteNoSerif = SerifGirl.Replace("#MYOUJI", sttMyouji);
            AiteNoSerif = AiteNoSerif.Replace("#NAMAE", sttNamae);

            txtMain.Text = females[Who]+"\n「" + AiteNoSerif + "」";     //女の子の返答

            //３つの選択配列の作成
            do
            {
                // Draws three indices from 0 to 4 until all three differ. 60 of the 125 possible
                // draws (5·4·3 out of 5³) succeed, so the loop usually ends within two or three
                // tries. Example: a draw of 2, 2, 4 is rejected; 3, 0, 4 is kept.
                Sentakusi[0] = rnd.Next(5);
                Sentakusi[1] = rnd.Next(5);
                Sentakusi[2] = rnd.Next(5);
            } while (Sentakusi[0] == Sentakusi[1] || Sentakusi[1] == Sentakusi[2] || Sentakusi[0] == Sentakusi[2]); //重複しないように

            //３つの選択肢を表示する
            TmpSerif = SerifMe[Sentakusi[0]].Replace("#MYOUJI", sttMyouji);
            TmpSerif = TmpSerif.Replace("#NAMAE", sttNamae);
            btn1.Text = TmpSerif;
            btn1.Visibility = ViewStates.Visible;

            TmpSerif = SerifMe[Sentakusi[1]].Replace("#MYOUJI", sttMyouji);
            TmpSerif = TmpSerif.Replace("#NAMAE", sttNamae);
            btn2.Text = TmpSerif;
            btn2.Visibility = ViewStates.Visible;

            TmpSerif = SerifMe[Sentakusi[2]].Replace("#MYOUJI", sttMyouji);
            TmpSerif = TmpSerif.Replace("#NAMAE", sttNamae);
            btn3.Text = TmpSerif;
            btn3.Visibility = ViewStates.Visible;

            //今話している相手は
            talking = Who;

            // Storing reply and score per button lets push1button, push2button and push3button
            // answer without knowing which five lines were offered. Example: with Sentakusi 3, 0,
            // 4, btn2 gives SerifHer[0] and Tokuten[0].
            Ser1 = SerifHer[Sentakusi[0]];      //返答１のセリフ
            Ser2 = SerifHer[Sentakusi[1]];      //返答２のセリフ
            Ser3 = SerifHer[Sentakusi[2]];      //返答３のセリフ
            Sc1 = Tokuten[Sentakusi[0]];        //その得点
            Sc2 = Tokuten[Sentakusi[1]];        //その得点
            Sc3 = Tokuten[Sentakusi[2]];        //その得点

        }

        // セリフを書いて次へ進む（画面上にいる女の子に対して返事をしているパターン）
        public void mainTextWrite(int Who, string AitenoHannou, int Tokuten)
        {
            // Same header table as the choice writer; Who comes from talking, which is always 1 to
            // 4.
            String[] females = new String[5];
            females[0] = "";
            females[1] = "【小川 愛友】";
            females[2] = "【神谷 慧】";
            females[3] = "【豊島 華凛】";
            females[4] = "【メアリー 青木】";


            AiteNoSerif = AitenoHannou.Replace("#MYOUJI", sttMyouji);
            AiteNoSerif = AiteNoSerif.Replace("#NAMAE", sttNamae);

            txtMain.Text = females[Who] + "\n「" + AiteNoSerif + "」";
            // Adds the chosen line's score to the girl who asked, then hides the answer buttons.
            // leavePlace and the move handlers later read those hidden buttons as "answered".
            HeartPoint[Who] += Tokuten;
            SentakusiErace();
        }


        // セリフを書くだけ（立ち去る直前の話における自分のセリフ）
        public void mainTextWrite(String Who, String T)
        {
            txtMain.Text = T;
        }
        // セリフを書くだけ（告ルーチン話における相手のセリフ）
        public void mainTextWrite(int Who, string AitenoKokuhaku)
        {
          //女の子たちの名前
            String[] females = new String[6];
            // Six entries here so that Risa, code 5, also gets a header. The confession scripts
            // use this overload.
            females[0] = "";
            females[1] = "【小川 愛友】";
            females[2] = "【神谷 慧】";
            females[3] = "【豊島 華凛】";
            females[4] = "【メアリー 青木】";
            females[5] = "【東海林 梨紗】";


            AiteNoSerif = AitenoKokuhaku.Replace("#MYOUJI", sttMyouji);
            AiteNoSerif = AiteNoSerif.Replace("#NAMAE", sttNamae);

            txtMain.Text = females[Who] + "\n「" + AiteNoSerif + "」";

        }





        // **********************************************
        //
        //                  告白ルーチン
        //
        // **********************************************]


        //両想いの判定
        void KokuhakuInit()
        {

            // Chooses who confesses. Saidai starts at 2, so only a score of 3 or more can make a
            // girl Koibito, and because the comparison is strict, a tie keeps the lower girl code.
            // Example: scores 1, 5, 5, -2 give Sum 9 and Koibito Kei, code 2.
            int Sum = 0;
            int Saidai = 2;     //２以下のため

            for (int i = 1; i < 5; i++)
            {
                Sum+=HeartPoint[i];
                if (Saidai < HeartPoint[i])
                {
                    Saidai = HeartPoint[i];
                    Koibito = i;            //この子が一番好きかもしれない。
                }
            }
            // This check runs once after the loop, on the final sum and maximum, so the girls'
            // order does not matter.
            if (Sum < 1 || Saidai < 3)
            {
                // Risa is chosen when the total is below 1 or nobody rose above 2. Example: scores
                // 4, -3, -1, -1 give Saidai 4 but Sum -1, so Risa still confesses.
                Koibito = Risa;
            }
            EpisodeNo = 0;              //告白の行動

            ISharedPreferences sp;
            ISharedPreferencesEditor e;
            // Records the ending: a "K" key marks that this girl confessed, an "R" key that the
            // ending was mutual, and Risa has a single key. TitleScene only checks whether these
            // values are non-empty.
            sp = GetSharedPreferences("HaH5", FileCreationMode.Private);
            e = sp.Edit();
            switch (Koibito)
            {
                case Ayuyu:
                    e.PutString("AyuyuK", "*");
                    if(TargetGirl == Ayuyu)
                    {
                        e.PutString("AyuyuR", "*");
                    }
                    e.Commit();
                    break;
                case Kei:
                    e.PutString("KeiK", "*");
                    if(TargetGirl == Kei)
                    {
                        e.PutString("KeiR", "*");
                    }
                    e.Commit();
                    break;
                case Karin:
                    e.PutString("KarinK", "*");
                    if(TargetGirl == Karin)
                    {
                        e.PutString("KarinR", "*");
                    }
                    e.Commit();
                    break;
                case Mary:
                    e.PutString("MaryK", "*");
                    if(TargetGirl == Mary)
                    {
                        e.PutString("MaryR", "*");
                    }
                    e.Commit();
                    break;
                case Risa:
                    e.PutString("Risa", "*");
                    e.Commit();
                    break;
            }

            // TargetGirl stays within 1 to 4, so Risa's code never matches and her ending is never
            // mutual. Her script does not read Ryouomoi.
            if(TargetGirl == Koibito)
            {
                Ryouomoi = true;
            }
            else
            {
                Ryouomoi = false;
            }
            

            // Releasing and nulling mp silences the field track. push1button starts a new track at
            // confession step 2.
            if (mp != null) 
            { 
                mp.Release();
                mp = null;          //告白中は曲なし
               
            }

            allBtnErase();
            SentakusiErace();

            // Stopping the timer freezes TimerProc through the confession and the epilogue;
            // EpilogueRoutine starts it again for the credits. A pause here makes OnPause record
            // the timer as disabled, so OnResume leaves it stopped.
            timer.Stop();           //時刻停止



            mainTextWrite("閉門時間になってしまった。どうやら、ついに高校生活最後の日まで、俺には彼女ができなかった…。");
            
            // Game case 2 shows this button again at the start of the next field.
            btnKakushiCommand.Visibility = ViewStates.Gone;     //ショートカットボタンは消す

            // n9de_h is not the walking background, so mainSceneSet starts no music here.
            mainSceneSet(Resource.Drawable.n9de_h);      //吹き出し（静止画）

            // Only btn1 remains, as a "next" arrow. Its presses go to scene 3 as soon as TimerProc
            // sets that code.
            btn1.Text = "[ → ]";
            btn1.Visibility = ViewStates.Visible;
            
            
        }


        //告白ルーチン
        //誰を好きなのか。通常の子か、りさか
        //告白する子か
        void KokuhakuRoutine()
        {
            // push1button calls this from EpisodeNo 3 onward. Each case shows one line, the first
            // case sets the girl's picture, and the last case of each script sets sttSceneCode 4
            // so the next press shows the closing line. Script lengths differ: Ayuyu's mutual
            // script ends at 20 and her other script at 18.
            switch (Koibito)                //誰を好きなのか
            {
                case Ayuyu:             //あゆゆ

                    // The mutual and one-sided versions differ in their lines and their length,
                    // but both open with the same picture.
                    if (Ryouomoi)         //お好きと言われる側
                    {
                        switch (EpisodeNo)
                        {
                            case 3:
                                mainSceneSet(Resource.Drawable.n62de_h);                 //あゆゆ
                                mainTextWrite("あれっ?小川さん…?");
                                break;
                            case 4:
                                // The int-first overload adds her name header and replaces #MYOUJI
                                // with the player's family name.
                                mainTextWrite(Ayuyu, "あの…私…。#MYOUJI君に聞いてほしいことがあるの。");
                                break;
                            case 5:
                                mainTextWrite("なに?聞くよ、小川さん。");
                                break;
                            case 6:
                                mainTextWrite(Ayuyu, "あの…私のこと…、あゆゆって呼んでほしいな。");
                                break;
                            case 7:
                                mainTextWrite("え?あ…ああ、小川さんって「愛友」さんだもんね。髪型ともども、アイドルみたいでいいね、その呼び名。");
                                break;
                            case 8:
                                mainTextWrite(Ayuyu, "ほんと…?でも、私、バカみたいじゃない?浮いてない?ツインテールなんかやってるし。");
                                break;
                            case 9:
                                mainTextWrite("なんでそんなこと言うの?個性的で、素敵だと思うよ。…俺に聞いてほしいことって、そのこと?");
                                break;
                            case 10:
                                mainTextWrite(Ayuyu, "ううん…違う。私ね、女の子のアイドルグループが大好きで…ちょっと憧れてたんだ。やっぱり、バカみたいでしょう?");
                                break;
                            case 11:
                                mainTextWrite("俺はそれがバカみたいだとは思わないな。何かに憧れをもって、それに近づこうとしている姿は素敵でかわいいと思うよ。");
                                break;
                            case 12:
                                mainTextWrite(Ayuyu, "きっと#MYOUJI君ならそういってくれると思ってた。あのね、#MYOUJI君、文化祭の時、私の写真撮ってくれたでしょ。");
                                break;
                            case 13:
                                mainTextWrite("あ…ご…ごめん…。勝手に撮って、しかも部活の展示でスライドショーの一部に使っちゃった…。");
                                break;
                            case 14:
                                mainTextWrite(Ayuyu, "それがね、とっても嬉しかったんだ。なんだか、私も見たことないような、私の笑顔を撮ってくれていたから…。");
                                break;
                            case 15:
                                mainTextWrite("本当?てっきり、勝手に撮ったこと、てっきり怒られるのかと思ってた。");
                                break;
                            case 16:
                                mainTextWrite(Ayuyu, "実はあの時ね、友達と恋バナしてたんだ。みんなが恋をしてるのを聞いて、素敵だなぁ、って思った、その時の顔なの。");
                                break;
                            case 17:
                                mainTextWrite("俺もすごく素敵な笑顔だったから、おもわず写真を撮ってしまったんだ。");
                                break;
                            case 18:
                                mainTextWrite(Ayuyu, "あの写真を見て気が付いたの。もしかしたら、私のことを一番理解してくれるのは、#MYOUJI君なんじゃないかなぁって。");
                                break;
                            case 19:
                                mainTextWrite("えっと…あゆゆちゃんって、恋愛禁止令なんてないよね?もしよかったら、これからもあゆゆちゃんの追っかけやっていいかなぁ…。");
                                break;
                            case 20:
                                mainTextWrite(Ayuyu, "えっ…嬉しい!!いっぱい、写真撮ってね!ツーショットも、いっぱい撮ろうね!!");
                                // Setting scene 4 ends this script. EpisodeNo stays at 20 until
                                // push1button's scene 4 branch resets it.
                                sttSceneCode = 4;     //エンディングへ
                                break;
                        }
                    }
                    else                //お好きと言う側
                    {
                        switch (EpisodeNo)
                        {
                            case 3:
                                mainSceneSet(Resource.Drawable.n62de_h);                 //あゆゆ
                                mainTextWrite("あれっ?小川さん!?");
                                break;
                            case 4:
                                mainTextWrite(Ayuyu, "あの…私のこと…、あゆゆって呼んでほしいな。");
                                break;
                            case 5:
                                mainTextWrite("え?あ…ああ、小川さんって「愛友」さんだもんね。髪型ともども、アイドルみたいでかわいいね、その呼び名。");
                                break;
                            case 6:
                                mainTextWrite(Ayuyu, "私、#MYOUJI君に聞いてほしいことがあるの。");
                                break;
                            case 7:
                                mainTextWrite("えっ。なんだろう。");
                                break;
                            case 8:
                                mainTextWrite(Ayuyu, "私ね…女の子のアイドルグループが大好きなの。だから、ちょっとそれを目指していたんだ。");
                                break;
                            case 9:
                                mainTextWrite("ふうん。小川さんなら…いや、あゆゆちゃんなら、アイドルグループにいても、おかしくないかな。俺、ファンになっちゃうかも。");
                                break;
                            case 10:
                                mainTextWrite(Ayuyu, "ほんと…?でも、私、バカみたいじゃない?浮いてない?ツインテールなんかやってるし。");
                                break;
                            case 11:
                                mainTextWrite("なんでそんなこと言うの?個性的で、素敵だと思うよ。…俺に聞いてほしいことって、そのこと?");
                                break;
                            case 12:
                                mainTextWrite(Ayuyu, "ううん…違う。私ね、自分自身に「恋愛禁止令」出してたの。アイドルは恋愛しちゃいけないと思ってて…。");
                                break;
                            case 13:
                                mainTextWrite("それはもったいないよ。恋愛している女の子って、アイドルより可愛いと思うんだけどな。");
                                break;
                            case 14:
                                mainTextWrite(Ayuyu, "きっと#MYOUJI君ならそういってくれると思ってた。あのね、#MYOUJI君、文化祭の時、私達の写真撮ってくれたでしょ。");
                                break;
                            case 15:
                                mainTextWrite("撮った!それで、俺のパソコンの壁紙にして、部活の展示で君たちのクラスのコンサートを応援したんだった。");
                                break;
                            case 16:
                                mainTextWrite(Ayuyu, "それがね、とっても嬉しかったんだ。それで…あのね、私…恋愛禁止令をやめたいと思ったの。#MYOUJI君と恋をしたくて…。");
                                break;
                            case 17:
                                mainTextWrite("えっ!!と、突然でびっくりしたけど、それ本当!?だったら嬉しいなぁ。俺でよければ、ぜひ一緒に恋をしよう!!");
                                break;
                            case 18:
                                mainTextWrite(Ayuyu, "嬉しい!!ねぇ、いっしょにプリ撮りに行こう!!");
                                sttSceneCode = 4;     //エンディングへ
                                break;
                        }
                    }
                    break;
                case Kei:             //けい

                    // Kei's mutual script ends at step 18; her one-sided script runs to 22.
                    if (Ryouomoi)         //お好きと言われる側
                    {
                        switch (EpisodeNo)
                        {
                            case 3:
                                mainSceneSet(Resource.Drawable.n63de_h);                 //けい
                                mainTextWrite("あっ…神谷さん!");
                                break;
                            case 4:
                                mainTextWrite(Kei, "よかった…まだ、学校にいたのね。");
                                break;
                            case 5:
                                mainTextWrite("うん、なんか…まだ名残惜しくってね。神谷さんは誰かを待ってるの?");
                                break;
                            case 6:
                                mainTextWrite(Kei, "えっ…あの…、#MYOUJI君を待ってたの…。伝えたいことがあって…。");
                                break;
                            case 7:
                                mainTextWrite("ほんと!?実は俺も…。神谷さんに伝えたいことがあるんだ…。");
                                break;
                            case 8:
                                mainTextWrite(Kei, "あっ、じゃぁ先に言って。私はそのあと、言ってから走って逃げるから。");
                                break;
                            case 9:
                                mainTextWrite("えっ、なんだか怖いな、それ。じゃぁ、どっちが先に言うか、コイントスで決めようか…、って、審判がいないから、無理か。あはは。");
                                break;
                            case 10:
                                mainTextWrite(Kei, "ねぇ、先に言って。私、サッカーの決勝戦の時よりドキドキしてるんだから!");
                                break;
                            case 11:
                                mainTextWrite("じゃぁ、先に言うよ。聞いてすぐに逃げないでね。");
                                break;
                            case 12:
                                mainTextWrite(Kei, "うん。逃げるのは、私が告白してからにする…。");
                                break;
                            case 13:
                                mainTextWrite("こっ、告白!?");
                                break;
                            case 14:
                                mainTextWrite(Kei, "あっ!私、バカだ!今すぐここから逃げたい!そこをどいてくれる!?");
                                break;
                            case 15:
                                mainTextWrite("スルーはさせないよ。だって、俺の勘違いじゃなければ、この試合引き分けだもん。");
                                break;
                            case 16:
                                mainTextWrite(Kei, "えっ…。");
                                break;
                            case 17:
                                mainTextWrite("俺も神谷さんが好きだ。つきあってください。");
                                break;
                            case 18:
                                mainTextWrite(Kei, "…うれしい!ロスタイムは無し!二人で一緒にゴールを目指そうね!!");
                                sttSceneCode = 4;     //エンディングへ
                                break;
                        }
                    }
                    else                //お好きと言う側
                    {
                        switch (EpisodeNo)
                        {
                            case 3:
                                mainSceneSet(Resource.Drawable.n63de_h);                 //けい
                                mainTextWrite("あれ?君は…。");
                                break;
                            case 4:
                                mainTextWrite(Kei, "C組の神谷です…。");
                                break;
                            case 5:
                                mainTextWrite("そうだよね。さっき、話をしたよね。誰かを待ってるの?");
                                break;
                            case 6:
                                mainTextWrite(Kei, "えっ…あの…、#MYOUJI君を待ってたの…。伝えたいことがあって…。");
                                break;
                            case 7:
                                mainTextWrite("お、俺!?なんだろう。俺、さっき何か悪いこと言ったかな。");
                                break;
                            case 8:
                                mainTextWrite(Kei, "違うの。私…。あ、私ね、なんでもストレートだから、聞いてもびっくりしないでね?");
                                break;
                            case 9:
                                mainTextWrite("ああ、女子サッカー部の試合で見たことある。君のドリブル。すごい迫力の、まっすぐなストレートだったよね。");
                                break;
                            case 10:
                                mainTextWrite(Kei, "えっ…試合、見てくれたんだ。うわ…なんだか恥ずかしいな。");
                                break;
                            case 11:
                                mainTextWrite("それで、伝えたいことって?");
                                break;
                            case 12:
                                mainTextWrite(Kei, "なんだかフェイントかけられちゃった…。いうのがすごく恥ずかしくなっちゃった…。");
                                break;
                            case 13:
                                mainTextWrite("どうしたの。やっぱり、俺、なんか悪いことしたのかなぁ…。空気読んでないとか…。");
                                break;
                            case 14:
                                mainTextWrite(Kei, "好きです!!!!");
                                break;
                            case 15:
                                mainTextWrite("…え。");
                                break;
                            case 16:
                                mainTextWrite(Kei, "好き!!");
                                break;
                            case 17:
                                mainTextWrite("すっごいシュートを食らったような気持ちだよ。び、びっくりしたけど、すごくうれしいな。");
                                break;
                            case 18:
                                mainTextWrite(Kei, "100対1で負けてる試合でも、シュートを決められたからそれでもういい。ごめんね。驚かせてしまって。さようなら。");
                                break;
                            case 19:
                                mainTextWrite("神谷さん、待って。俺、何も言ってないからまだ0点だよ。それに今の神谷さんのシュート、ゴールキーパーの俺がしっかり受け止めたんだけど。");
                                break;
                            case 20:
                                mainTextWrite(Kei, "えっ…。じゃぁ…。");
                                break;
                            case 21:
                                mainTextWrite("神谷さん、よかったら、俺と付き合ってくれるかな…。");
                                break;
                            case 22:
                                mainTextWrite(Kei, "…うれしい!");
                                sttSceneCode = 4;     //エンディングへ
                                break;
                        }
                    }
                    break;
                case Karin:             //かりん

                    // Karin's mutual script ends at step 18; her one-sided script runs to 20.
                    if (Ryouomoi)         //お好きと言われる側
                    {
                        switch (EpisodeNo)
                        {
                            case 3:
                                mainSceneSet(Resource.Drawable.n64de_h);                 //かりん
                                mainTextWrite("あっ、豊島さん!");
                                break;
                            case 4:
                                mainTextWrite(Karin, "あの…さっきは、急に声をかけてごめんね。");
                                break;
                            case 5:
                                mainTextWrite("え!全然、全然。声をかけてくれて、俺、うれしかったよ。");
                                break;
                            case 6:
                                mainTextWrite(Karin, "ほんと?よかった!…あのう…、#MYOUJI君って、Facebookやってるよね?");
                                break;
                            case 7:
                                mainTextWrite("うん、やってる。友達リストは野郎友達ばっかりだけどね。あ、クラスのコは何人かいるけど…。");
                                break;
                            case 8:
                                mainTextWrite(Karin, "うん、見た…。でも、「交際関係」ってとこ、空っぽだよね。");
                                break;
                            case 9:
                                mainTextWrite("ぎく!!!");
                                break;
                            case 10:
                                mainTextWrite(Karin, "あのう…。友達申請させてもらっていいかなぁ。気が向いたら、承認ボタン押してね。いやだったら、無視してて…。");
                                break;
                            case 11:
                                mainTextWrite("あのう…。豊島さん…。即承認、即…「交際関係」リストに入れちゃダメかなぁ…。");
                                break;
                            case 12:
                                mainTextWrite(Karin, "えっ!");
                                break;
                            case 13:
                                mainTextWrite("ご、ご、ご、ごめん!!軽はずみなことを言ってしまった。もう、だれかリストに入ってるよね。");
                                break;
                            case 14:
                                mainTextWrite(Karin, "入ってるわけないじゃない!!だって、#MYOUJI君のために、あけておいたんだから!!");
                                break;
                            case 15:
                                mainTextWrite("…!!!");
                                break;
                            case 16:
                                mainTextWrite(Karin, "うわ、ちょっと恥ずかしかったな。でも、ホント嬉しい…。");
                                break;
                            case 17:
                                mainTextWrite("よかった。じゃあ、たびたびデートの申請をToDoに書いちゃうけど、いい?");
                                break;
                            case 18:
                                mainTextWrite(Karin, "いいね!!!");
                                sttSceneCode = 4;     //エンディングへ
                                break;
                        }
                    }
                    else                //お好きと言う側
                    {
                        switch (EpisodeNo)
                        {
                            case 3:
                                mainSceneSet(Resource.Drawable.n64de_h);                 //かりん
                                mainTextWrite("あっ、君は…。");
                                break;
                            case 4:
                                mainTextWrite(Karin, "あの…さっきは、急に声をかけてごめんね。");
                                break;
                            case 5:
                                mainTextWrite("え!全然、全然。声をかけてくれて、俺、うれしかったよ。");
                                break;
                            case 6:
                                mainTextWrite(Karin, "ほんと?…私、リアルで男の子に声かけることって少ないから、ちょっと焦っちゃった。");
                                break;
                            case 7:
                                mainTextWrite("リアルでって?");
                                break;
                            case 8:
                                mainTextWrite(Karin, "私…Facebookとか、Lineとかだとホント気兼ねなく声をかけるんだけど、なかなか、ほかのクラスの男の子には…。");
                                break;
                            case 9:
                                mainTextWrite("そうなんだ…。いつも生徒会でバリバリやってる豊島さんからは想像もできないな…。");
                                break;
                            case 10:
                                mainTextWrite(Karin, "でもね、私、頑張ったの。最後なんだから、ちゃんと話をしたい人とは話をしようって、頑張ったの。");
                                break;
                            case 11:
                                mainTextWrite("そうなんだ。で、みんなとは話できたの?");
                                break;
                            case 12:
                                mainTextWrite(Karin, "うん。いちばん気持ちを伝えたかった、#MYOUJI君と話ができたし、もう満足。");
                                break;
                            case 13:
                                mainTextWrite("えっ…。");
                                break;
                            case 14:
                                mainTextWrite(Karin, "あの…。ごめんね…。やっぱリアルだと不器用で。よかったら、Facebookで友達申請させてくれる?");
                                break;
                            case 15:
                                mainTextWrite("もちろんだよ。でも、あのう…。もしよかったら…。これからもリアルに会ってくれないかなぁ…。");
                                break;
                            case 16:
                                mainTextWrite(Karin, "い…");
                                break;
                            case 17:
                                mainTextWrite("あっ、ごめん!!俺、なんか勘違いしてたかな!!");
                                break;
                            case 18:
                                mainTextWrite(Karin, "い…、いいね!!いいね!!!　私、いいねボタン!!1万回押す!!!");
                                break;
                            case 19:
                                mainTextWrite("よかった。じゃあ、たびたびデートの申請をToDoに書いちゃうけど、いい?");
                                break;
                            case 20:
                                mainTextWrite(Karin, "いいね!!!");
                                sttSceneCode = 4;     //エンディングへ
                                break;
                        }
                    }
                    break;
                case Mary:             //メアリー

                    // Mary's mutual script runs to step 22; her one-sided script ends at 20. Her
                    // lines use #NAMAE, the given name.
                    if (Ryouomoi)         //お好きと言われる側
                    {
                        switch (EpisodeNo)
                        {
                            case 3:
                                mainSceneSet(Resource.Drawable.n65de_h);                 //メアリー
                                mainTextWrite("青木さん!");
                                break;
                            case 4:
                                mainTextWrite(Mary, "Oh、待ってたよ。");
                                break;
                            case 5:
                                mainTextWrite("えっ!?俺のこと!?");
                                break;
                            case 6:
                                mainTextWrite(Mary, "そうだよ。卒業して、あえなくなっちゃう前に聞いておきたいことがあるんだよ。");
                                break;
                            case 7:
                                mainTextWrite("えっ…!!な、なんでしょう…。");
                                break;
                            case 8:
                                mainTextWrite(Mary, "そんなに引かないで。私怖くないよ!!");
                                break;
                            case 9:
                                mainTextWrite("ごめん、なんか、すごくきれいな青い目でじっと見られて、少し固まってしまった。");
                                break;
                            case 10:
                                mainTextWrite(Mary, "#NAMAEにはステディなガールフレンドはいるのか!?");
                                break;
                            case 11:
                                mainTextWrite("…はいっ!?");
                                break;
                            case 12:
                                mainTextWrite(Mary, "#NAMAEは好きな人がいるのか!?ってこと!!");
                                break;
                            case 13:
                                mainTextWrite("え…いるけど…。");
                                break;
                            case 14:
                                mainTextWrite(Mary, "…。そっか。いるんだ。…私、フラれちゃったんだ…。");
                                break;
                            case 15:
                                mainTextWrite("えっと…。好きな人はいる。でもまだステディじゃない。だって、君がそれをOKしてくれないと…。");
                                break;
                            case 16:
                                mainTextWrite(Mary, "もう一回言って!!私日本語よくわからない!!");
                                break;
                            case 17:
                                mainTextWrite("えっ!!今まで流暢だったのに…。わかったよ、ちゃんというよ。俺のステディなガールフレンドになってください!!");
                                break;
                            case 18:
                                mainTextWrite(Mary, "Wooooooooooo!!!!! やったぁ!! オフコース!!オフコースよ#NAMAE!!!");
                                break;
                            case 19:
                                mainTextWrite("あ…あはは…。国際交際って、みんなこんなもんなの…!?");
                                break;
                            case 20:
                                mainTextWrite(Mary, "ねぇデートどこに行く!?浅草!?それとも鎌倉!?");
                                break;
                            case 21:
                                mainTextWrite("し…渋いんだね…。俺もそういうの、嫌いじゃないけど…。");
                                break;
                            case 22:
                                mainTextWrite(Mary, "ハネムーンは京都ネ!!!");
                                sttSceneCode = 4;     //エンディングへ
                                break;
                        }
                    }
                    else                //お好きと言う側
                    {
                        switch (EpisodeNo)
                        {
                            case 3:
                                mainSceneSet(Resource.Drawable.n65de_h);                 //メアリー
                                mainTextWrite("あれっ…君は…青木さん。");
                                break;
                            case 4:
                                mainTextWrite(Mary, "Oh、メアリーでいいよ。気軽に呼んで。");
                                break;
                            case 5:
                                // sttNamae is concatenated here because the one-argument overload
                                // does no marker replacement.
                                mainTextWrite("わかった。じゃぁ俺のことは"+sttNamae+"って呼んでくれ!!");
                                break;
                            case 6:
                                mainTextWrite(Mary, "OK!! #NAMAE!! あのう、ちょっと聞いていいかなぁ。");
                                break;
                            case 7:
                                mainTextWrite("何?");
                                break;
                            case 8:
                                mainTextWrite(Mary, "#NAMAEは…ガールフレンドいるの?");
                                break;
                            case 9:
                                mainTextWrite("ぎくぅっ!! ここは日本男児として、ひとつ見栄を張りたいところだが、…あのう…いません…。");
                                break;
                            case 10:
                                mainTextWrite(Mary, "よかった!!じゃぁ、You、私とつきあっちゃいなよ!!");
                                break;
                            case 11:
                                mainTextWrite("え…ええっ!!!");
                                break;
                            case 12:
                                mainTextWrite(Mary, "これからの世の中、グローバルだよ!国際交流だよ!!");
                                break;
                            case 13:
                                mainTextWrite("えっ!まぁ確かにそうなんだけど…。");
                                break;
                            case 14:
                                mainTextWrite(Mary, "ダメか!?ダメなら…あきらめるネ…。");
                                break;
                            case 15:
                                mainTextWrite("違う違う!!すごくうれしいよ。俺のこと、気に入ってくれているみたいで。じゃぁ、明日、どこかでデートしようか。");
                                break;
                            case 16:
                                mainTextWrite(Mary, "ホントにか!?Wooooooo!!!!!\n<<…あ、もしもし、ママ?あした、ボーイフレンドとデートに行くよ!え?ホントだよ、できたんだよ!!>>");
                                break;
                            case 17:
                                mainTextWrite("(えっ…ここで電話って…。やっぱやることがすごいな…。)");
                                break;
                            case 18:
                                mainTextWrite(Mary, "ママも喜んでくれたよ!!やっぱり、#NAMAEは私の見込んだニッポンダンジだよ!!!");
                                break;
                            case 19:
                                mainTextWrite("はぁ。見込まれてたんだ。これからいろいろと、もっとスゴイことになりそうだな…。");
                                break;
                            case 20:
                                mainTextWrite(Mary, "エンジョイ!!");
                                sttSceneCode = 4;     //エンディングへ
                                break;
                        }
                    }
                    break;
                // Risa's script has a single version, which ends at step 22, and Ryouomoi is not
                // checked.
                case Risa:             //告白はりさ

                    switch (EpisodeNo)
                    {
                        case 3:
                            // The same picture returns for Risa as the final credits image when
                            // she is Koibito.
                            mainSceneSet(Resource.Drawable.n20i_h);                 //りさ
                            mainTextWrite("あれっ、梨紗!!\n(こいつは同級生の梨紗だ。)");
                            break;
                        case 4:
                            mainTextWrite(Risa, "ねぇ#NAMAE、いっしょに帰ろう?");
                            break;
                        case 5:
                            mainTextWrite("え…。いいけど。いっしょに帰るなんて、梨紗が転校してきたころ以来、久しぶりだね。");
                            break;
                        case 6:
                            mainTextWrite(Risa, "#NAMAE、その時は…ありがとうね。");
                            break;
                        case 7:
                            mainTextWrite("その時って?");
                            break;
                        case 8:
                            mainTextWrite(Risa, "2年前。災害でむこうの家や街がなくなっちゃってさ、こっちの親戚の家に避難してきたばかりで、毎日泣いてた時。");
                            break;
                        case 9:
                            mainTextWrite("ああ…。あの時か…。梨紗でも泣くほどつらかったんだ…。");
                            break;
                        case 10:
                            mainTextWrite(Risa, "そうだよ…。だって、生まれ育った町がなくなっちゃったんだよ…。こっちに来ても、なかなか立ち直れなかった。");
                            break;
                        case 11:
                            mainTextWrite("学校にも、最初は時々しか来なかったよね。");
                            break;
                        case 12:
                            mainTextWrite(Risa, "でも…でもね。#NAMAEがすごく優しくしてくれて…。だんだん元気がでてきたのは#NAMAEのおかげなんだよ。");
                            break;
                        case 13:
                            mainTextWrite("え、俺そんな大したことしてないと思うけどなぁ。そうだ梨紗、大学は故郷の大学に行けたんだよね!");
                            break;
                        case 14:
                            mainTextWrite(Risa, "うん。家も安全なところに建て直して、帰れることになったんだ。だから、もう…#NAMAEに会えなくなっちゃう…。");
                            break;
                        case 15:
                            mainTextWrite("こうして元気でいればさ、またいつか会えるよ。");
                            break;
                        case 16:
                            mainTextWrite(Risa, "またいつか、じゃイヤなの!帰れるのはうれしいけど、私、#NAMAEと離れるのは…うわーん!!");
                            break;
                        case 17:
                            mainTextWrite("梨紗…。");
                            break;
                        case 18:
                            mainTextWrite(Risa, "私、#NAMAEが好き!帰りたいけど、離れたくないの!うわーん!!");
                            break;
                        case 19:
                            mainTextWrite("梨紗!!わかった、俺、大学に行っても、長い休みは梨紗の街へ復興ボランティアに行く!");
                            break;
                        case 20:
                            mainTextWrite(Risa, "えっ…");
                            break;
                        case 21:
                            mainTextWrite("俺、梨紗と、梨紗の住む街を一生守りたい。それでいいだろう?");
                            break;
                        case 22:
                            mainTextWrite(Risa, "#NAMAE!!!");
                            sttSceneCode = 4;     //エンディングへ
                            break;
                    }
                    break;

            }
        }

        // エピローグのセリフルーチン
        void EpilogueRoutine()
        {
            // Incremented first, so the first press after the closing line shows step 1. The step
            // after the last text sets hahSecond to 0, switches to scene 6 and restarts the timer,
            // which hands control to EndingAnime. Kei's epilogue has three texts and hands over at
            // step 4; the others have four and hand over at step 5.
            EpisodeNo++;

            switch(Koibito)
            {
                case Ayuyu:             //あゆゆ
                    switch(EpisodeNo)
                    {
                        case 1:
                            mainTextWrite("その後、あゆゆと俺はときどき、デートを重ねるようになった。");
                            break;
                        case 2:
                            mainTextWrite("あゆゆに誘われて、地下アイドルのコンサートにも一緒に行くようになったんだけど、なんだかだんだん俺も毒されてきている。");
                            break;
                        case 3:
                            mainTextWrite("毎年夏と冬には、二人でコスプレをして大きなイベントにも参加するようになった。初めはちょっと恥ずかしかったけど、とても楽しそうなあゆゆを見ていたら、俺まで楽しくなってきた。");
                            break;
                        case 4:
                            mainTextWrite("そうしているうちに、なんだかさらに、お互いの理解が深くなってきた気がする。あゆゆと同じ時間、同じ空間を共有していることが、とっても幸せに思えるんだ。");
                            break;
                        case 5:
                            // hahSecond must be reset before the timer restarts, because
                            // EndingAnime's cues count up from 1 on the first tick.
                            hahSecond = 0;
                           
                            sttSceneCode = 6;     //エンディングへ
                            timer.Start();
                            break;
                    }
                   break;
                case Kei:             //けい
                    switch (EpisodeNo)
                    {
                        case 1:
                            mainTextWrite("その後、神谷さん…いや、慧は大学のフットサルチームに入り、なんと、地区大会で優勝。しかも最優秀選手になってしまった。");
                            break;
                        case 2:
                            mainTextWrite("どうやら、なでしこリーグの2軍である、チャレンジリーグのスカウトから声もかけられたらしい。でも、慧はすっぱりとプロ入りを断ったそうだ。");
                            break;
                        case 3:
                            mainTextWrite("サッカーはあくまでも趣味。慧は、幸せなお嫁さんになるのが夢なんだって。俺は慧のそういうところがすごいところだし、かわいいところだと思っているんだ。慧、結婚しても、ときどきサッカーの試合を見に行こうね。");
                            break;
                        case 4:
                            hahSecond = 0;

                            sttSceneCode = 6;     //エンディングへ
                            timer.Start();
                            break;
                    }
                    break;
                case Karin:             //かりん

                    switch (EpisodeNo)
                    {
                        case 1:
                            mainTextWrite("その後、豊島さん…いや、華凛とはときどきデートを重ねている。");
                            break;
                        case 2:
                            mainTextWrite("デートはときどき、なんだけど、SNSで一日中連絡を取り合っていたり、記事にコメントを書いているので、年がら年中一緒にいるような気分だ。");
                            break;
                        case 3:
                            mainTextWrite("俺が大学の女の子とSNSで友達になると、華凛はすぐに飛んできて、どんな関係なのかを聞いてくる。華凛は実は、すごいやきもち焼きだったんだ。");
                            break;
                        case 4:
                            mainTextWrite("でも、普段は冷静で頭が良い華凛。たまにそんなやきもちを焼くようなところが、とってもかわいく思えるんだ。");
                            break;
                        case 5:
                            hahSecond = 0;

                            sttSceneCode = 6;     //エンディングへ
                            timer.Start();
                            break;
                    }
                        break;
                case Mary:             //メアリー

                    switch (EpisodeNo)
                    {
                        case 1:
                            mainTextWrite("その後、メアリーとは意外なほど順調に交際を続けている。");
                            break;
                        case 2:
                            mainTextWrite("メアリーはお父さんが日本人、お母さんがアメリカ人で、お母さんから教わった田舎料理がとっても得意。時々ホームパーティに呼んでもらうと、メアリー特製のおいしいものがたくさん出てくる。");
                            break;
                        case 3:
                            mainTextWrite("メアリーに言わせると、俺は、大好きなお父さんに似てるんだって。ちょっと変わったところも多いけど、メアリーはとっても家庭的で、すごくいいコだ。");
                            break;
                        case 4:
                            mainTextWrite("メアリーの国籍は、アメリカっていうことになってるんだって。と、いうことは俺、国際結婚しちゃうことになるのかな!?ホント人生、何が起こるかわからないな。");
                            break;
                        case 5:
                            hahSecond = 0;

                            sttSceneCode = 6;     //エンディングへ
                            timer.Start();
                            break;
                    }
                    break;
                case Risa:             //りさ

                    switch (EpisodeNo)
                    {
                        case 1:
                            mainTextWrite("その後、梨紗とは遠距離恋愛が続いている。梨紗は故郷に帰れたとはいえ、まだ復興も半ばということで、だいぶ不便で、辛い生活が続いているらしい。");
                            break;
                        case 2:
                            mainTextWrite("俺は約束通り、長い休みごとに梨紗の故郷を訪れている。でも今は新幹線が日本中走っているので、遠いけれどもあっという間に着いてしまう。");
                            break;
                        case 3:
                            // The given name is concatenated directly, because narration lines get
                            // no marker replacement.
                            mainTextWrite("何回か通ううち、俺は梨紗の親戚たちから「梨紗ちゃんの彼氏の"+sttNamae+"ちゃん」と、呼ばれるようになってきた。梨紗はちょっと恥ずかしそうにするけど、とてもうれしそうだ。");
                            break;
                        case 4:
                            mainTextWrite("将来的に、俺は梨紗の元で暮らすかもしれない。でも、あたたかい人たちに囲まれて暮らす生活も、悪くないかもな、と思ってきているんだ。");
                            break;
                        case 5:
                            hahSecond = 0;

                            sttSceneCode = 6;     //エンディングへ
                            timer.Start();
                            break;
                    }
                   break;

            }
        }



        // **********************************************
        //
        //                  エンドロール
        //
        // **********************************************]

        //エンディングアニメ
        void EndingAnime()
        {
            // This local array shadows the GirlsName field and holds given names only, with Risa
            // at index 5, so the credit line can name any possible Koibito.
            String[] GirlsName = new String[6];
            GirlsName[0] = "";
            GirlsName[1] = "愛友";
            GirlsName[2] = "慧";
            GirlsName[3] = "華凛";
            GirlsName[4] = "メアリー";
            GirlsName[5] = "梨紗";

            // Cues are tick numbers at 500 ms each: cue 11 comes about 5.5 s in, and cue 208 about
            // 104 s in. A tick with no matching case leaves the screen as it is.
            switch (hahSecond)
            {
                case 1:
                        // Play, not PlayLoop, so the ending song plays once. Play assigns a new
                        // mp, and the SetVolume call below depends on that.
                        Play(Resource.Raw.endingbgm);               //エンディングBGM
                    mp.SetVolume(1.0f, 1.0f);
                    txtKashi.Visibility = ViewStates.Visible;                      //歌詞表示
                    txtKashi.Text = "";
                   
                    // Removes the arrow left by the epilogue. A press in scene 6 would change
                    // nothing anyway.
                    SentakusiErace();
                    mainTextWrite("");
                   
                    break;
                case 3:
                    mainTextWrite("教室、校庭、体育館。先生、友達。");
                    break;
                case 11:
                    mainTextWrite("たくさんの思い出をくれた大森商科高校。");
                    txtKashi.Text = "エンディングテーマ曲：「あの日のポートレート」";
                    break;
                case 19:
                    // KokuhakuInit always sets Koibito, so it is between 1 and 5 here. Example:
                    // Koibito 2 puts Kei's given name into this line.
                    mainTextWrite("だけど俺は、" + GirlsName[Koibito] + "と出会ったあの30分間を、一生忘れない。");
                    break;
                case 28:
                    mainTextWrite("");
                    txtKashi.Text = "";
                    break;
                case 31:
                    // This background is not n10de_h, so the music is left alone.
                    mainSceneSet(Resource.Drawable.n7de_h);        //教室
                    mainTextWrite("\nHalf an Hour mobile\n　　～想い出はいつも胸ポケットの中～");
                    txtKashi.Text = "静かになった広い 教室に鳴り響く";
                    break;
                case 41:
                    mainTextWrite("【制作スタッフ】\n～プログラム～\nミナトソフト 山本");
                    break;
                case 45:
                    txtKashi.Text = "五時を告げるチャイムは さよならのメロディよ";
                    break;
                case 52:
                    mainTextWrite("【制作スタッフ】\n～グラフィック(背景)～\n海野雷太");
                    break;
                case 58:
                    txtKashi.Text = "何度もこの窓から ながめた木洩れ日も";
                    break;
                case 63:
                    // sttSceneCode is 6 here, so mainSceneSet's walking-track check does not
                    // replace the ending song.
                    mainSceneSet(Resource.Drawable.n10de_h);        //細い道
                    mainTextWrite("【制作スタッフ】\n～グラフィック(人物)～\nミナトソフト 山本");
                    break;
                case 74:
                    mainTextWrite("【制作スタッフ】\n～音楽～\nミナトソフト 山本");
                    txtKashi.Text = "あの日のポートレート 想い出の中にキラリ";
                    break;
                case 84:
                    mainTextWrite("【制作スタッフ】\n～ネーミングアドバイザー～\n森 春香");
                    break;
                case 87:
                    mainSceneSet(Resource.Drawable.n21i_h);        //エンディング１（りさ）
                    txtKashi.Text = "放課後の屋上から 見上げた飛行機雲";
                    break;
                case 94:
                    mainTextWrite("");
                    break;
                case 102:
                    txtKashi.Text = "窓辺にさしこむ 春の日差しのプリズム";
                    break;
                case 105:
                    mainTextWrite("【制作スタッフ】\n～エンディングテーマ～\n「あの日のポートレート」\n詩・曲：ミナトソフト 山本\n唄：初音ミク");
                    break;
                case 115:
                    mainSceneSet(Resource.Drawable.n12de_h);        //校庭
                    txtKashi.Text = "校庭を走るキミの 笑顔に光る汗も";
                    break;
                case 121:
                    mainTextWrite("【制作スタッフ】\n～Special Thanx～\nHalf an Hourシリーズ\n5万5千人のユーザの皆さん");
                    break;
                case 130:
                    mainTextWrite("");
                    txtKashi.Text = "キラキラ輝く 青春のイルミネーション";
                    break;
                case 136:
                    mainSceneSet(Resource.Drawable.n11de_h);        //体育館
                    mainTextWrite("【企画】\n\nミナトソフト\nHalf an Hour Android版製作プロジェクト");
                    break;
                case 150:
                    txtKashi.Text = "";
                    break;
                case 165:
                    mainSceneSet(Resource.Drawable.n23i_h);        //エンディング４（りさ）
                    mainTextWrite("【著作・制作】\n\nミナトソフト(C)1998/2013/2021");
                    break;
                case 177:
                    mainTextWrite("「ずっと仲良しでいてね。」");
                    // The closing picture is the confessing girl's, the same image that opened her
                    // confession.
                    switch (Koibito)
                    {
                        case Ayuyu:             //あゆゆ
                            mainSceneSet(Resource.Drawable.n62de_h);                 //あゆゆ
                            break;
                        case Kei:             //けい
                            mainSceneSet(Resource.Drawable.n63de_h);                 //けい
                            break;
                        case Karin:             //かりん

                            mainSceneSet(Resource.Drawable.n64de_h);                 //かりん
                            break;
                        case Mary:             //メアリー

                            mainSceneSet(Resource.Drawable.n65de_h);                 //メアリー
                            break;
                        case Risa:             //告白はりさ
                            mainSceneSet(Resource.Drawable.n20i_h);                 //りさ
                            break;

                    }
                    break;
                case 208:
                    
                    txtKashi.Visibility = ViewStates.Gone;                       //スタッフロールは除去
                    // hahSecond is cleared and TitleScene sets sttSceneCode to 0. Later ticks then
                    // only count, and the timer keeps running.
                    hahSecond = 0;
                    EndGame();
                    break;
            }
        }

        //エンド
        void EndGame()
        {
            // Back to the title, which rereads the saved results, so the ending that KokuhakuInit
            // just recorded is already counted.
            TitleScene();
        }



        // **********************************************
        //
        //                  その他
        //
        // **********************************************]

        //関数集デバッグ用

        public void LogHeartPointPrint()
        {
        }
        /// <summary>
        /// Shortcut button: moves the field clock ahead by 12 ticks, six seconds. Example: at
        /// hahSecond 115, one press makes 127, and the next tick's rollover check advances the
        /// minute and resets hahSecond to 0. KokuhakuInit hides the button before the timed credits
        /// start.
        /// </summary>
        private void Zuruchan()
        {
            hahSecond+=12;
        }

         //---  アルバムの作成とその処理  --- 
        private void Album()
        {
            // Switches from narration to the album. TitleScene set TargetGirl to Ayuyu, so her
            // page opens first.
            MainScreen.Visibility = ViewStates.Gone;         //メインスクリーンは消す
            AlbumScreen.Visibility = ViewStates.Visible;        //アルバムスクリーンを表示する            
            AlbumPaging();                                      //表示ページを作成
        }
        //戻るボタンを押したとき
        void btnUnpage_Click()
        {
            // Paging stops at the ends instead of wrapping, which keeps TargetGirl within 1 to 4
            // for AlbumPaging and HeartPoint.
            if(TargetGirl > 1) { 
                TargetGirl--;                                   //女の子データ配列が一つ前の情報
            }
            AlbumPaging();                                      //表示ページを作成
        }

        //進むボタンを押したとき
        void btnPage_Click()
        {
            // Upper bound 4: Risa is not in the album and cannot be picked as the target.
            if (TargetGirl < 4)
            {
                TargetGirl++;                                   //女の子データ配列が一つ後ろの情報
            }

            AlbumPaging();                                      //表示ページを作成
        }

        //表示ページを作成
        void AlbumPaging()
        {
            // Picture and name both come from TargetGirl. Values outside 1 to 4 cannot occur,
            // because the paging buttons stop at those ends.
            switch (TargetGirl)
            {
                case 1:
                    imgAlbum.SetImageResource(Resource.Drawable.albumayuyu);            //あゆゆの写真
                    break;
                case 2:
                    imgAlbum.SetImageResource(Resource.Drawable.albumkei);              //けいの写真
                    break;
                case 3:
                    imgAlbum.SetImageResource(Resource.Drawable.albumkarin);            //かりんの写真
                    break;
                case 4:
                    imgAlbum.SetImageResource(Resource.Drawable.albumMary);             //メアリーの写真
                    break;
            }
            // Reads the full-name field GirlsName, not the given-name array in EndingAnime. Index
            // 5 is never reached here.
            txtAlbumName.Text = GirlsName[TargetGirl];       //女の子の名前        
        }

        //決定を押したとき
        void AlbumSubmit()
        {
            // The page on screen becomes the target. Game's field setup lowers her starting score,
            // and KokuhakuInit later compares her with Koibito.
            sttSceneCode = 2;    //スタートへ
            Game();                                         //スタート！
        }


        //  ---  名前入力スクリーンの作成とその処理  --- 
        void NameEntry()
        {
            // Reached from the title's start button. It fills the fields with saved names from an
            // earlier game, or with defaults, and starts its own track.
            TitleScreen.Visibility = ViewStates.Gone;       //タイトルスクリーンを非表示にする   
            NameEntryScreen.Visibility = ViewStates.Visible;  //名前入力スクリーンを表示する   

            ISharedPreferences sp;
            sp = GetSharedPreferences("HaH5", FileCreationMode.Private);

            // This looping track replaces the title song. btnNameEntry_Click replaces it again
            // with the walking track.
            PlayLoop(Resource.Raw.c23gengennorenka);
            mp.SetVolume(0.5f, 0.5f);

            TextView txtRenka = FindViewById<TextView>(Resource.Id.txtRenka);
            EditText txtMyouji = FindViewById<EditText>(Resource.Id.txtMyouji);
            EditText txtNamae = FindViewById<EditText>(Resource.Id.txtNamae);

            txtRenka.Text = "梨紗：\n「あ、ちょうどいいところに。\n私、同窓会実行委員なんだけどさぁ、あなたのフルネームがこれであってるか、確認してくれない?\n間違ってたら、正確に直してね。」";
            // GetString returns the given default, an empty string, when nothing is saved, and in
            // that case the fixed default name is shown instead.
            if (sp.GetString("Myouji", "") == "")
            {
                txtMyouji.Text = "斎藤";
            }
            else
            {
                txtMyouji.Text = sp.GetString("Myouji", "");
            }

            if (sp.GetString("Namae", "") == "")
            {
                txtNamae.Text = "権三";
            }
            else
            {
                txtNamae.Text = sp.GetString("Namae", "");
            }
        }

        //名前が決まったボタンを押したとき
        void btnNameEntry_Click()
        {
            // The views are looked up again on every press, so nothing from NameEntry has to be
            // kept.
            TextView txtRenka = FindViewById<TextView>(Resource.Id.txtRenka);
            EditText txtMyouji = FindViewById<EditText>(Resource.Id.txtMyouji);
            EditText txtNamae = FindViewById<EditText>(Resource.Id.txtNamae);

            String Myouji = txtMyouji.Text;
            String Namae = txtNamae.Text;


            // If either field is empty, the player stays on this screen with a complaint. Only
            // Length is checked, so a name made of spaces is accepted.
            if (Myouji.Length < 1 || Namae.Length < 1) /* 姓名どちらかが未入力の場合 */
            {
                txtRenka.Text = "梨紗：\n「え…ちょっと、フルネームで、って言ったじゃん…。名簿に残るんだし…。";
            }
            else
            {
                // The names are saved before Game starts, so NameEntry can offer them next time.
                sttMyouji = Myouji;
                sttNamae = Namae;

                ISharedPreferences sp;
                ISharedPreferencesEditor e;
                sp = GetSharedPreferences("HaH5", FileCreationMode.Private);
                e = sp.Edit();
                e.PutString("Myouji", sttMyouji);
                e.PutString("Namae", sttNamae);
                e.Commit();

                mp.SetVolume(1.0f, 1.0f);

                // The idouchu track is already playing when Game's intro begins, which is why
                // Game's n10de_h background does not restart it.
                PlayLoop(Resource.Raw.idouchu);
                // sttSceneCode is still 0 from TitleScene, so Game starts the intro.
                Game();
            }
        }

        //---  タイトルスクリーンの作成とその処理  --- 
        private void TitleScene()
        {
            // Resets the scene code and the album target, but not the clock or the scores; Game
            // sets those when the field starts.
            TitleScreen.Visibility = ViewStates.Visible;    //タイトルスクリーンを表示する   
            AlbumScreen.Visibility = ViewStates.Gone;       //アルバムスクリーンを非表示にする   
            NameEntryScreen.Visibility = ViewStates.Gone;   //名前スクリーンを非表示にする   
            MainScreen.Visibility = ViewStates.Gone;        //メインスクリーンを非表示にする

            // Scene 0 leaves btn1 without effect and makes TimerProc only count ticks.
            sttSceneCode = 0;                               // シーンは「序章」からスタート
            TargetGirl = Ayuyu;                             //初期値はあゆゆ

            ISharedPreferences sp;
            sp = GetSharedPreferences("HaH5", FileCreationMode.Private);

            //クリア状況表示
            int C = 0;
            // C counts girls whose confession is recorded, and L counts the mutual ones. An R key
            // counts only when its K key is set. Example: AyuyuK, AyuyuR and KeiK set give C 2 and
            // L 1.
            int L = 0;
            if (sp.GetString("AyuyuK", "") != "")
            {
                C++;
                if (sp.GetString("AyuyuR", "") != "")
                {
                    L++;
                }
            }
            if (sp.GetString("KeiK", "") != "")
            {
                C++;
                if (sp.GetString("KeiR", "") != "")
                {
                    L++;
                }
            }
            if (sp.GetString("KarinK", "") != "")
            {
                C++;
                if (sp.GetString("KarinR", "") != "")
                {
                    L++;
                }
            }
            if (sp.GetString("MaryK", "") != "")
            {
                C++;
                if (sp.GetString("MaryR", "") != "")
                {
                    L++;
                }
            }
            // Risa counts toward both totals, so L reaches 5 only when all four mutual endings and
            // Risa's ending are recorded.
            if (sp.GetString("Risa", "") != "")
            {
                C++;
                L++;
            }                       /* クリア状況確認ここまで */

            TextView ClearStatus = FindViewById<TextView>(Resource.Id.txtClearStatus);
            // With C at 0 the status text stays as the layout defines it.
            switch (C)
            {
                case 1:
                    ClearStatus.Text = "おめでとう!一人クリアです!\nその調子で全員クリアを目指そう!";
                    break;
                case 2:
                    ClearStatus.Text = "全員クリアを目指してがんばって!";
                    break;
                case 3:
                    ClearStatus.Text = "現在三人クリア!!モテモテですね!";
                    break;
                case 4:
                    ClearStatus.Text = "全員クリアまであと一人!!がんばれ!!";
                    break;
                case 5:
                    // Five means all four K keys plus Risa; L equal to 5 additionally needs all
                    // four R keys.
                    if (L == 5)
                    {
                        ClearStatus.Text = "おめでとう!!全員「両想い」クリアです!!\nお疲れ様でした!!\n[プレゼントコード: 「 PuroLand 」]";
                    }
                    else
                    {
                        ClearStatus.Text = "おめでとう!!全員クリアです!!\n次は全員「両想い」を目指してください!!\n[プレゼントコード: 「 PuroLand 」]";
                    }
                    break;
            }

            // Play, not PlayLoop, so the title music does not loop.
            Play(Resource.Raw.title);
        }


        //タイトルのスタートボタンを押した時
        void btnStart_Click()
        {
            NameEntry();
        }

        //ヘルプボタンを押した時
        void btnHelp_Click()
        {
            // Opens the help page with a view intent, which moves this activity to the background.
            // OnPause then stops the timer and the music until the player returns.
            String uri = "http://minatosoft.example/HaH5/HaH5help.html";
            Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri));
            StartActivity(i);
        }



        // **********************************************
        //
        //                  音楽ルーチン
        //
        // **********************************************

        void PlayLoop(int S)
        {
            // The track is recorded first so OnResume and the move handlers know what should be
            // playing. The old player is released before the new one is created, so only one
            // MediaPlayer is held at a time, and the new one starts from the beginning.
            NowPlaying = S;
            if (mp != null)
            {
                mp.Release();
            }
            mp = MediaPlayer.Create(this, S);
            mp.Looping = true;
            mp.Start();

        }

        /// <summary>
        /// Same as PlayLoop but plays once; the title and the ending song use it. After the song
        /// finishes, mp stays assigned but is not playing, so OnPause records no music to resume.
        /// </summary>
        void Play(int S)
        {
            NowPlaying = S;
            if (mp != null)
            {
                mp.Release();
            }
            mp = MediaPlayer.Create(this, S);
            mp.Looping = false;
            mp.Start();

        }



        /// <summary>
        /// Disposes the timer. The MediaPlayer is released in OnPause, which Android runs before
        /// OnDestroy.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            timer.Dispose();
        }

        /// <summary>
        /// Undoes OnPause: the timer restarts only if it was enabled when the activity paused, and
        /// the saved track restarts from its beginning with the same looping mode.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            // Stays false after a pause during the confession or the epilogue, because
            // KokuhakuInit stopped the timer and OnPause recorded that.
            if (ResumeTimer)
            {
                timer.Start();
            }
            // 一時停止で止めた曲を最初から鳴らし直す
            if (ResumeMusic)
            {
                // Cleared before the replay, so the next OnPause records fresh state.
                ResumeMusic = false;
                if (ResumeLooping)
                {
                    PlayLoop(NowPlaying);
                }
                else
                {
                    Play(NowPlaying);
                }
            }
        }

        /// <summary>
        /// Stops time and music whenever the activity leaves the foreground, so the field clock
        /// does not run while the game is hidden.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            // 裏にいる間は時間を進めない
            ResumeTimer = timer.Enabled;
            // The timer is stopped after its state is saved, so OnResume can tell a running timer
            // from one that was already stopped.
            timer.Stop();
            // The confession releases the player and leaves none.
            if (mp != null)
            {
                // IsPlaying is false for a one-shot song that has finished, so OnResume does not
                // replay it.
                ResumeMusic = mp.IsPlaying;
                ResumeLooping = mp.Looping;
                mp.Stop();
                mp.Release();
                mp = null;
            }
        }
    }
}
