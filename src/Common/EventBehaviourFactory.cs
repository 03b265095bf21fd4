using System;
using System.Windows;
using System.Windows.Input;

namespace Valdeto.Anketa.Common
{
    /// <summary>
    /// Makes attached properties that run a command when a routed event is raised on the element
    /// they are set on; the event arguments are the command parameter.
    /// </summary>
    public static class EventBehaviourFactory
    {
        public static DependencyProperty CreateCommandExecutionEventBehaviour(RoutedEvent _routedEvent, string _propertyName, Type _ownerType)
        {
            DependencyProperty _property = null;
            RoutedEventHandler _handler = (sender, e) =>
            {
                ICommand _command = ((DependencyObject)sender).GetValue(_property) as ICommand;
                if (_command != null && _command.CanExecute(e))
                {
                    _command.Execute(e);
                }
            };
            _property = DependencyProperty.RegisterAttached(_propertyName, typeof(ICommand), _ownerType,
                new PropertyMetadata(null, (d, e) =>
                {
                    UIElement _element = d as UIElement;
                    if (_element != null)
                    {
                        _element.RemoveHandler(_routedEvent, _handler);
                        if (e.NewValue != null)
                        {
                            _element.AddHandler(_routedEvent, _handler);
                        }
                    }
                }));
            return _property;
        }
    }
}
