using System.ComponentModel;

namespace Valdeto.Anketa.Common
{

    /// <summary>
    /// Базовый ViewModel, который реализует INotifyPropertyChanged
    /// для свойств View.
    /// </summary>    
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Событие изменения любых свойств 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Обработка изменения любого свойства свойств
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed after the null check cannot cause
            // a NullReferenceException.
            var handler = PropertyChanged;
            // The event is raised for any name passed in, with no check that such a property
            // exists.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
