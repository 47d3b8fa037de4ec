// Stand-in for Silverlight's controls, threading, browser bridge and media: only the members that SimpleSLReport calls.
namespace System.Windows.Controls
{
    using System.Collections.Generic;

    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
        private readonly List<UIElement> _children = new List<UIElement>();

        public List<UIElement> Children { get { return this._children; } }
    }
}

namespace System.Windows.Threading
{
    using System;

    public class Dispatcher
    {
        public void BeginInvoke(Action action)
        {
            // Runs the action at once, unlike Silverlight, which queues it on the UI thread.
            action();
        }
    }
}

namespace System.Windows.Browser
{
    using System;

    public static class HtmlPage
    {
        private static readonly HtmlWindow _window = new HtmlWindow();

        public static HtmlWindow Window { get { return _window; } }
    }

    public class HtmlWindow
    {
        /// <summary>
        /// Writes the script that the hosting page would run to standard error.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }
}
