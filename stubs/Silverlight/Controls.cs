// Stand-in for Silverlight's controls and brushes: the members that src/ and the host call.
using System.Collections.Generic;

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public FrameworkElement Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
        public Media.SolidColorBrush Background { get; set; }
    }

    public class Label : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class TextBox : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Slider : FrameworkElement
    {
        private double value;

        public double Minimum { get; set; }

        // Silverlight's default; MainPage.xaml sets 255.
        public double Maximum { get; set; } = 1;

        public event EventHandler<RoutedPropertyChangedEventArgs<double>> ValueChanged;

        // Kept between Minimum and Maximum; ValueChanged follows only a real change.
        public double Value
        {
            get
            {
                return this.value;
            }
            set
            {
                value = Math.Max(this.Minimum, Math.Min(this.Maximum, value));
                if (value != this.value)
                {
                    this.value = value;
                    this.ValueChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<double>());
                }
            }
        }
    }
}

namespace System.Windows.Media
{
    /// <summary>
    /// ToString here gives the record's member list, unlike Silverlight, where a Color prints as a
    /// hex string such as #FFFF0000.
    /// </summary>
    public record struct Color(byte A, byte R, byte G, byte B)
    {
        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color(a, r, g, b);
        }
    }

    public record SolidColorBrush(Color Color);
}
