// Stand-in for the Android platform (AndroidX.AppCompat.App): the compat activity adds nothing here.
using Android.App;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Activity
    {
    }
}
