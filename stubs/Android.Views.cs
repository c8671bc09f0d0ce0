// Stand-in for the Android platform (Android.Views): views, the window, and the inflater that
// builds the view tree from Resources/layout/<name>.xml at run time.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
    }

    public class Window
    {
        WindowManagerFlags current;

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
        {
            current = (current & ~mask) | (flags & mask);
        }
    }

    public class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        /// <summary>
        /// A view without android:id keeps 0 here, while Android starts every view at View.NO_ID,
        /// which is -1, so an id of 0 finds the first such view in this stub but nothing on
        /// Android.
        /// </summary>
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        internal ViewGroup Parent;

        public event EventHandler Click;

        // Host side: what the phone does on a tap
        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        // Visible, and so are all of its parents
        public bool IsShown => Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown);

        internal virtual View Find(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public void AddView(View child)
        {
            child.Parent = this;
            Children.Add(child);
        }

        internal override View Find(int id)
        {
            View found = base.Find(id);
            for (int i = 0; found == null && i < Children.Count; i++)
            {
                found = Children[i].Find(id);
            }
            return found;
        }
    }

    internal static class LayoutInflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        internal static View Inflate(Context context, int layoutResID)
        {
            string name = AppResources.Name(context, "Layout", layoutResID);
            return Build(context, XDocument.Load(AppResources.File(context, "layout", name)).Root);
        }

        // Tags name the widget; android:id, android:text and android:visibility are read
        static View Build(Context context, XElement element)
        {
            View view = element.Name.LocalName switch
            {
                "LinearLayout" => new LinearLayout(context),
                "RelativeLayout" => new RelativeLayout(context),
                "TextView" => new TextView(context),
                "Button" => new Button(context),
                "EditText" => new EditText(context),
                "ImageView" => new ImageView(context),
                _ => throw new InvalidOperationException("No view class for <" + element.Name.LocalName + ">"),
            };
            string id = (string)element.Attribute(android + "id");
            if (id != null)
            {
                view.Id = AppResources.Id(context, "Id", id.Substring(id.IndexOf('/') + 1));
            }
            if (view is TextView text)
            {
                // android:text is taken as written, so an @string/ reference stays literal here,
                // where Android's inflater would resolve it to the string.
                text.Text = (string)element.Attribute(android + "text") ?? "";
            }
            view.Visibility = (string)element.Attribute(android + "visibility") switch
            {
                "invisible" => ViewStates.Invisible,
                "gone" => ViewStates.Gone,
                _ => ViewStates.Visible,
            };
            foreach (XElement child in element.Elements())
            {
                ((ViewGroup)view).AddView(Build(context, child));
            }
            return view;
        }
    }
}
