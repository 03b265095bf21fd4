// Stand-in for Xceed.Wpf.Toolkit (not served by any registry here). IntegerUpDown is a working
// number box built from WPF controls; the other types are only type-tested by the program.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// A text box with up and down buttons over a nullable whole number.
    /// </summary>
    public class IntegerUpDown : ContentControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(int?), typeof(IntegerUpDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(IntegerUpDown), new PropertyMetadata(string.Empty, OnTextChanged));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(IntegerUpDown));

        public IntegerUpDown()
        {
            TextBox _text = new TextBox { MinWidth = 30 };
            _text.SetBinding(TextBox.TextProperty, new Binding("Text") { Source = this, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            RepeatButton _up = new RepeatButton { Content = "▲", FontSize = 6 };
            // Steps are a fixed 1 with no bounds, unlike the toolkit's IntegerUpDown with its
            // Increment, Minimum and Maximum.
            _up.Click += (s, e) => Value = (Value ?? 0) + 1;
            RepeatButton _down = new RepeatButton { Content = "▼", FontSize = 6 };
            _down.Click += (s, e) => Value = (Value ?? 0) - 1;
            StackPanel _buttons = new StackPanel();
            _buttons.Children.Add(_up);
            _buttons.Children.Add(_down);
            DockPanel _panel = new DockPanel();
            DockPanel.SetDock(_buttons, Dock.Right);
            _panel.Children.Add(_buttons);
            _panel.Children.Add(_text);
            Content = _panel;
        }

        public int? Value
        {
            get { return (int?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IntegerUpDown _upDown = (IntegerUpDown)d;
            int? _value = (int?)e.NewValue;
            string _text = _value.HasValue ? _value.Value.ToString(CultureInfo.CurrentCulture) : string.Empty;
            if (_upDown.Text != _text)
            {
                _upDown.Text = _text;
            }
            _upDown.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IntegerUpDown _upDown = (IntegerUpDown)d;
            string _text = (string)e.NewValue;
            int _number;
            if (string.IsNullOrWhiteSpace(_text))
            {
                _upDown.Value = null;
            }
            else if (int.TryParse(_text, NumberStyles.Integer, CultureInfo.CurrentCulture, out _number) && _upDown.Value != _number)
            {
                _upDown.Value = _number;
            }
        }
    }

    /// <summary>
    /// These carry only a plain Text property, with no Value and nothing drawn, unlike the
    /// toolkit's controls, where Text and a typed Value stay in step.
    /// </summary>
    public class DecimalUpDown : Control
    {
        public string Text { get; set; }
    }

    public class LongUpDown : Control
    {
        public string Text { get; set; }
    }

    public class DateTimePicker : Control
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// ButtonSpinner and ButtonChrome are empty here, unlike the toolkit's working spinner and
    /// chrome.
    /// </summary>
    public class ButtonSpinner : ContentControl
    {
    }
}

namespace Xceed.Wpf.Toolkit.Chromes
{
    public class ButtonChrome : System.Windows.Controls.Decorator
    {
    }
}
