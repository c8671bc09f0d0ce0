#pragma warning disable 1591

namespace Half_an_Hour_Mobile {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public partial class Resource {
        
        public partial class Drawable {
            
            // aapt resource value: 0x7F020000
            public const int albumMary = 2130837504;
            
            // aapt resource value: 0x7F020001
            public const int albumayuyu = 2130837505;
            
            // aapt resource value: 0x7F020002
            public const int albumkarin = 2130837506;
            
            // aapt resource value: 0x7F020003
            public const int albumkei = 2130837507;
            
            // aapt resource value: 0x7F020004
            public const int hah5icon = 2130837508;
            
            // aapt resource value: 0x7F020005
            public const int n10de_h = 2130837509;
            
            // aapt resource value: 0x7F020006
            public const int n11de_h = 2130837510;
            
            // aapt resource value: 0x7F020007
            public const int n12de_h = 2130837511;
            
            // aapt resource value: 0x7F020008
            public const int n13de_h = 2130837512;
            
            // aapt resource value: 0x7F020009
            public const int n14de_h = 2130837513;
            
            // aapt resource value: 0x7F02000A
            public const int n15de_h = 2130837514;
            
            // aapt resource value: 0x7F02000B
            public const int n16de_h = 2130837515;
            
            // aapt resource value: 0x7F02000C
            public const int n17de_h = 2130837516;
            
            // aapt resource value: 0x7F02000D
            public const int n18de_h = 2130837517;
            
            // aapt resource value: 0x7F02000E
            public const int n19de_h = 2130837518;
            
            // aapt resource value: 0x7F02000F
            public const int n20de_h = 2130837519;
            
            // aapt resource value: 0x7F020010
            public const int n20i_h = 2130837520;
            
            // aapt resource value: 0x7F020011
            public const int n21de_h = 2130837521;
            
            // aapt resource value: 0x7F020012
            public const int n21i_h = 2130837522;
            
            // aapt resource value: 0x7F020013
            public const int n22de_h = 2130837523;
            
            // aapt resource value: 0x7F020014
            public const int n23de_h = 2130837524;
            
            // aapt resource value: 0x7F020015
            public const int n23i_h = 2130837525;
            
            // aapt resource value: 0x7F020016
            public const int n24de_h = 2130837526;
            
            // aapt resource value: 0x7F020017
            public const int n25de_h = 2130837527;
            
            // aapt resource value: 0x7F020018
            public const int n26de_h = 2130837528;
            
            // aapt resource value: 0x7F020019
            public const int n27de_h = 2130837529;
            
            // aapt resource value: 0x7F02001A
            public const int n28de_h = 2130837530;
            
            // aapt resource value: 0x7F02001B
            public const int n29de_h = 2130837531;
            
            // aapt resource value: 0x7F02001C
            public const int n30de_h = 2130837532;
            
            // aapt resource value: 0x7F02001D
            public const int n31de_h = 2130837533;
            
            // aapt resource value: 0x7F02001E
            public const int n32de_h = 2130837534;
            
            // aapt resource value: 0x7F02001F
            public const int n62de_h = 2130837535;
            
            // aapt resource value: 0x7F020020
            public const int n63de_h = 2130837536;
            
            // aapt resource value: 0x7F020021
            public const int n64de_h = 2130837537;
            
            // aapt resource value: 0x7F020022
            public const int n65de_h = 2130837538;
            
            // aapt resource value: 0x7F020023
            public const int n7de_h = 2130837539;
            
            // aapt resource value: 0x7F020024
            public const int n9de_h = 2130837540;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public partial class Id {
            
            // aapt resource value: 0x7F030000
            public const int AgreeButton = 2130903040;
            
            // aapt resource value: 0x7F030001
            public const int AlbumScreen = 2130903041;
            
            // aapt resource value: 0x7F030002
            public const int HelpButton = 2130903042;
            
            // aapt resource value: 0x7F030003
            public const int KouteiButton = 2130903043;
            
            // aapt resource value: 0x7F030004
            public const int KyoushitsuButton = 2130903044;
            
            // aapt resource value: 0x7F030005
            public const int LeftButton = 2130903045;
            
            // aapt resource value: 0x7F030006
            public const int MainScreen = 2130903046;
            
            // aapt resource value: 0x7F030007
            public const int NameEntryButton = 2130903047;
            
            // aapt resource value: 0x7F030008
            public const int NameEntryScreen = 2130903048;
            
            // aapt resource value: 0x7F030009
            public const int RightButton = 2130903049;
            
            // aapt resource value: 0x7F03000A
            public const int ShizenenButton = 2130903050;
            
            // aapt resource value: 0x7F03000B
            public const int StartButton = 2130903051;
            
            // aapt resource value: 0x7F03000C
            public const int TaiikukanButton = 2130903052;
            
            // aapt resource value: 0x7F03000D
            public const int TitleScreen = 2130903053;
            
            // aapt resource value: 0x7F03000E
            public const int btn1 = 2130903054;
            
            // aapt resource value: 0x7F03000F
            public const int btn2 = 2130903055;
            
            // aapt resource value: 0x7F030010
            public const int btn3 = 2130903056;
            
            // aapt resource value: 0x7F030011
            public const int btnKakushiCommand = 2130903057;
            
            // aapt resource value: 0x7F030012
            public const int grdButtons = 2130903058;
            
            // aapt resource value: 0x7F030013
            public const int imgAlbum = 2130903059;
            
            // aapt resource value: 0x7F030014
            public const int imgMain = 2130903060;
            
            // aapt resource value: 0x7F030015
            public const int txtAlbumName = 2130903061;
            
            // aapt resource value: 0x7F030016
            public const int txtClearStatus = 2130903062;
            
            // aapt resource value: 0x7F030017
            public const int txtClock = 2130903063;
            
            // aapt resource value: 0x7F030018
            public const int txtKashi = 2130903064;
            
            // aapt resource value: 0x7F030019
            public const int txtMain = 2130903065;
            
            // aapt resource value: 0x7F03001A
            public const int txtMyouji = 2130903066;
            
            // aapt resource value: 0x7F03001B
            public const int txtNamae = 2130903067;
            
            // aapt resource value: 0x7F03001C
            public const int txtRenka = 2130903068;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7F040000
            public const int activity_main = 2130968576;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public partial class Raw {
            
            // aapt resource value: 0x7F050000
            public const int ayuyu = 2131034112;
            
            // aapt resource value: 0x7F050001
            public const int bygone = 2131034113;
            
            // aapt resource value: 0x7F050002
            public const int c23gengennorenka = 2131034114;
            
            // aapt resource value: 0x7F050003
            public const int endingbgm = 2131034115;
            
            // aapt resource value: 0x7F050004
            public const int idouchu = 2131034116;
            
            // aapt resource value: 0x7F050005
            public const int kei = 2131034117;
            
            // aapt resource value: 0x7F050006
            public const int keiayumary = 2131034118;
            
            // aapt resource value: 0x7F050007
            public const int mary = 2131034119;
            
            // aapt resource value: 0x7F050008
            public const int title = 2131034120;
            
            static Raw() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Raw() {
            }
        }
        
        public partial class String {
            
            // aapt resource value: 0x7F060000
            public const int app_name = 2131099648;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        public partial class Style {
            
            // aapt resource value: 0x7F070000
            public const int AppTheme = 2131165184;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
    }
}
#pragma warning restore 1591
