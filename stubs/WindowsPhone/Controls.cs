// Stand-in for the Windows Phone runtime's elements and controls (System.Windows and below):
// only what the app and its XAML use. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement
    {
        public Visibility Visibility { get; set; }

        public event EventHandler<GestureEventArgs> Tap;

        /// <summary>
        /// Raises Tap only on this element; on the phone, Tap is a routed event that also bubbles
        /// up to the element's ancestors.
        /// </summary>
        internal void OnTap()
        {
            Tap?.Invoke(this, new GestureEventArgs());
        }

        internal virtual IEnumerable<UIElement> Inside => Enumerable.Empty<UIElement>();

        /// <summary>
        /// This element and all inside it; with visibleOnly, a collapsed element hides what it holds.
        /// </summary>
        internal IEnumerable<UIElement> Tree(bool visibleOnly)
        {
            if (visibleOnly && Visibility == Visibility.Collapsed)
            {
                return Enumerable.Empty<UIElement>();
            }
            return new[] { this }.Concat(Inside.Where(e => e != null).SelectMany(e => e.Tree(visibleOnly)));
        }
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }

        public object FindName(string name)
        {
            return Tree(false).OfType<FrameworkElement>().FirstOrDefault(e => e.Name == name);
        }
    }
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }

        internal override IEnumerable<UIElement> Inside => new[] { Content as UIElement };
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }

        internal override IEnumerable<UIElement> Inside => new[] { Content };
    }

    public class Panel : FrameworkElement
    {
        /// <summary>
        /// Internal and a plain list here, so app code cannot reach it; Silverlight exposes
        /// Children as a public UIElementCollection.
        /// </summary>
        internal List<UIElement> Children { get; } = new List<UIElement>();

        internal override IEnumerable<UIElement> Inside => Children;
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }
}

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement
    {
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs
    {
    }
}

namespace System.Windows.Media
{
    public abstract class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; }
    }
}
