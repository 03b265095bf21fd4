/*
 * Exposes an attached TextChangedCommand property that pairs TextBoxBase.TextChangedEvent with a
 * command through EventBehaviourFactory, with the static Set and Get accessors WPF needs to use it
 * from XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Valdeto.Anketa.Common
{

    class TextBoxBehaviour
    {
        public static readonly DependencyProperty TextChangedCommand =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                TextBoxBase.TextChangedEvent, "TextChangedCommand", typeof(TextBoxBehaviour));

        public static void SetTextChangedCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(TextChangedCommand, value);
        }

        public static ICommand GetTextChangedCommand(DependencyObject o)
        {
            // Yields null when the property is unset or holds something that is not an ICommand.
            return o.GetValue(TextChangedCommand) as ICommand;
        }
    }
}
