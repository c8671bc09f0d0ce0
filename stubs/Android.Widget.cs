// Stand-in for the Android platform (Android.Widget): the widgets that the layout uses.
using Android.Content;
using Android.Content.Res;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = "";
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        // Host side: the drawable shown, 0 for none
        public int ImageResource { get; private set; }

        // Fails loudly when the drawable's file is missing
        public void SetImageResource(int resId)
        {
            AppResources.File(Context, "drawable", AppResources.Name(Context, "Drawable", resId));
            ImageResource = resId;
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }
    }
}
