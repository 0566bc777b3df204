// Stand-in for Silverlight's System.Windows types (not served here): named elements, a user control, a console message box and colours.
using System;

namespace System.Windows
{
    public class FrameworkElement
    {
        public string Name { get; set; }
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string text)
        {
            Console.WriteLine(text);
            return MessageBoxResult.OK;
        }
    }

    public enum MessageBoxResult
    {
        None,
        OK,
        Cancel
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public object Content { get; set; }

        public object FindName(string name)
        {
            FrameworkElement element = Content as FrameworkElement;
            return element != null && element.Name == name ? element : null;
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
    }

    public static class Colors
    {
        public static Color LightGray
        {
            get { return new Color { A = 255, R = 211, G = 211, B = 211 }; }
        }
    }
}

namespace System.Windows.Ink
{
    // An internal type is enough for another assembly's "using System.Windows.Ink;" to compile.
    internal static class NamespacePlaceholder
    {
    }
}

namespace System.Windows.Media.Animation
{
    // An internal type is enough for another assembly's "using System.Windows.Media.Animation;" to compile.
    internal static class NamespacePlaceholder
    {
    }
}
