/// <summary>
/// " AnketaViewModel "
/// 
/// - Класс данных анкеты (рабочая область). 
///     Получает модель AnketaModel как параметр конструктора (может быть создан в вызывающем классе, когда ей нужно передавать готовую анкету (авто-заполнение).
///     Если параметром является null - создается новая модель с новой анкетой.
///     
///     Привязка к этому классу идет с коллекциями разделов главного окна MainView
///     
/// - Класс использует класс модели AnketaModel, Common.ViewModelBase
///         
/// </summary>

#region usings
using Valdeto.Anketa.Common;
using Valdeto.Anketa.Model;
#endregion

namespace Valdeto.Anketa.ViewModel
{
    /// <summary>
    /// Holds the questionnaire model that the sections of the main window bind to.
    /// </summary>
    public class AnketaViewModel : ViewModelBase
    {
        private AnketaModel _anketaModel;
        /// <summary>
        /// Модель анкеты с данными
        /// </summary>
        public AnketaModel AnketaModel
        {
            get { return _anketaModel; }
            set
            {
                // The change is raised only for a different instance; assigning the same model
                // again notifies nobody.
                if (_anketaModel != value)
                {
                    _anketaModel = value;
                    OnPropertyChanged("AnketaModel");
                }
            }
        }


        #region conctructor

        public AnketaViewModel(AnketaModel _model)
        {
            // Null gets a fresh model with a new questionnaire, while a given model is used as it
            // is.
            if (_model == null)
                AnketaModel = new AnketaModel() { Anketa = NewAnketaRCB.NewAnketa() };
            else
                AnketaModel = _model; 
        }
        #endregion
    }
}
