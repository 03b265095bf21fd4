/*
 * Holds one AnketaRCB document and exposes each of its lists to a WPF view in two forms. A Model*
 * property reads a collection from inside the document, or replaces it there. A DataContext*
 * property takes that collection and wraps it in a long-lived MainDataContext with a freshly built
 * CollectionViewSource. The constructor creates the document and one wrapper per list. The view
 * sources are then rebuilt on every read, so data flows from the document, through a Model*
 * getter, into a DataContext* getter. This class caches no collection, so whatever Anketa
 * currently refers to is the state that all properties share.
 */
using System.ComponentModel;
using Valdeto.Anketa.Common;
using Valdeto.Anketa.DataContext;

namespace Valdeto.Anketa.Model
{
  /// <summary>
  /// Setters report changes by calling OnPropertyChanged with the property's name as a string
  /// literal, so each string must be kept equal to its property's name when a property is renamed.
  /// </summary>
  public class AnketaModel : ViewModelBase
  {
    /// <summary>
    /// The document that every Model* property reads and writes; all exposed collections live
    /// inside it, not in this class. When it is null, the Model* getters return null, while the
    /// Model* setters still dereference it.
    /// </summary>
    AnketaRCB _anketa;
    /// <summary>
    /// One wrapper per exposed list, each created once in the constructor and returned by the
    /// matching DataContext* property. Afterwards, only its CollectionViewSource is replaced.
    /// </summary>
    private MainDataContext<Colleg> _dataContextColleg;
    private MainDataContext<Filial> _dataContextFilial;
    private MainDataContext<License> _dataContextLicense;
    private MainDataContext<Emitent> _dataContextEmitent;
    /// <summary>
    /// The three Emitent wrappers are separate instances even though they share an element type.
    /// Each DataContext* getter overwrites its wrapper's CollectionViewSource, so one shared
    /// wrapper would show whichever list was read last.
    /// </summary>
    private MainDataContext<Emitent> _dataContextEmitentPif;
    private MainDataContext<Emitent> _dataContextEmitentIcu;
    private MainDataContext<Reestr> _dataContextReestr;
    private MainDataContext<Reestr> _dataContextReestrPif;
    private MainDataContext<Reestr> _dataContextReestrIcu;
    private MainDataContext<OperVolume> _dataContextOperVolume;
    private MainDataContext<Tagent> _dataContextTagent;
    private MainDataContext<TagentEmitent> _dataContextTagentEmitent;
    private MainDataContext<Nominal> _dataContextNominal;
    private MainDataContext<NominalEmitent> _dataContextNominalEmitent;
    /// <summary>
    /// The four CbService wrappers pair one-to-one with ModelCbService1 to ModelCbService4, and the
    /// numbered CbUchet and Fond groups below pair the same way.
    /// </summary>
    private MainDataContext<CbService> _dataContextCbService1;
    private MainDataContext<CbService> _dataContextCbService2;
    private MainDataContext<CbService> _dataContextCbService3;
    private MainDataContext<CbService> _dataContextCbService4;
    private MainDataContext<CbUchet> _dataContextCbUchet1;
    private MainDataContext<CbUchet> _dataContextCbUchet2;
    private MainDataContext<CbUchet> _dataContextCbUchet3;
    private MainDataContext<Fond> _dataContextFond1;
    private MainDataContext<Fond> _dataContextFond2;
    private MainDataContext<Fond> _dataContextFond3;
    private MainDataContext<Fond> _dataContextFond4;
    private MainDataContext<Fond> _dataContextFond5;
    private MainDataContext<Insur> _dataContextInsur;
    /// <summary>
    /// The three Software wrappers draw from different parts of the document: Registr.Soft,
    /// Depo.Soft and Depo.SoftSD.
    /// </summary>
    private MainDataContext<Software> _dataContextSoft;
    private MainDataContext<Software> _dataContextSoftDepo;
    private MainDataContext<Software> _dataContextSoftSD;
    private MainDataContext<FinanceResult> _dataContextFinanceResult;



    /// <summary>
    /// Builds the document first and then every wrapper. No view source is assigned here, because
    /// each DataContext* getter creates its own on every read.
    /// </summary>
    public AnketaModel()
    {
      // The Model* getters reach into nested parts of this document (GeneralInfo, Registr, Depo,
      // FinanceResults), so those parts must be non-null in whatever NewAnketa returns.
      _anketa = NewAnketaRCB.NewAnketa();

      // Wrappers get no data at construction; they are linked to a list only through the
      // CollectionViewSource set in each DataContext* getter.
      _dataContextColleg = new MainDataContext<Colleg>();
      _dataContextFilial = new MainDataContext<Filial>();
      _dataContextLicense = new MainDataContext<License>();
      _dataContextEmitent = new MainDataContext<Emitent>();
      _dataContextEmitentPif = new MainDataContext<Emitent>();
      _dataContextEmitentIcu = new MainDataContext<Emitent>();
      _dataContextReestr = new MainDataContext<Reestr>();
      _dataContextReestrPif = new MainDataContext<Reestr>();
      _dataContextReestrIcu = new MainDataContext<Reestr>();
      _dataContextOperVolume = new MainDataContext<OperVolume>();
      _dataContextTagent = new MainDataContext<Tagent>();
      _dataContextTagentEmitent = new MainDataContext<TagentEmitent>();
      _dataContextNominal = new MainDataContext<Nominal>();
      _dataContextNominalEmitent = new MainDataContext<NominalEmitent>();
      _dataContextCbService1 = new MainDataContext<CbService>();
      _dataContextCbService2 = new MainDataContext<CbService>();
      _dataContextCbService3 = new MainDataContext<CbService>();
      _dataContextCbService4 = new MainDataContext<CbService>();
      _dataContextCbUchet1 = new MainDataContext<CbUchet>();
      _dataContextCbUchet2 = new MainDataContext<CbUchet>();
      _dataContextCbUchet3 = new MainDataContext<CbUchet>();
      _dataContextFond1 = new MainDataContext<Fond>();
      _dataContextFond2 = new MainDataContext<Fond>();
      _dataContextFond3 = new MainDataContext<Fond>();
      _dataContextFond4 = new MainDataContext<Fond>();
      _dataContextFond5 = new MainDataContext<Fond>();
      _dataContextInsur = new MainDataContext<Insur>();
      _dataContextSoft = new MainDataContext<Software>();
      _dataContextSoftDepo = new MainDataContext<Software>();
      _dataContextSoftSD = new MainDataContext<Software>();
      _dataContextFinanceResult = new MainDataContext<FinanceResult>();
    }

    /// <summary>
    /// Replacing the document switches every Model* and DataContext* property to the new document's
    /// lists the next time each one is read.
    /// </summary>
    public AnketaRCB Anketa
    {
      get
      {
        return _anketa;
      }
      // Only the name "Anketa" is announced. Bindings to Model* or DataContext* properties are not
      // told of the swap, so they keep the old document's lists until those properties are read
      // again.
      set
      {
        // Assigning the document already held does nothing and raises no notification.
        if (_anketa != value)
        {
          _anketa = value;
          OnPropertyChanged("Anketa");
        }
      }
    }

    /// <summary>
    /// Every DataContext* getter takes three steps: it makes a new CollectionViewSource, points it
    /// at the current list, and returns the same wrapper. For example, if Anketa changes from
    /// document A to document B, the next read here builds a view over B's GeneralInfo.Colleg. A
    /// CollectionViewSource taken from an earlier read still has A's list as its Source.
    /// </summary>
    public MainDataContext<Colleg> DataContextColleg
    {
      get
      {
        // Because a new view source is made on every read, sorting, filtering or grouping set on
        // the previous one does not carry over. Anything that configures the view has to do so
        // again after each read.
        _dataContextColleg.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        // The Source is taken from ModelColleg at read time. It is null when Anketa is null, and
        // it requires GeneralInfo to be set when Anketa is not.
        _dataContextColleg.CollectionViewSource.Source = ModelColleg;
        // The wrapper instance returned is always the same one, so a caller holding it sees the
        // replaced CollectionViewSource through its property.
        return _dataContextColleg;
      }
    }


    public MainDataContext<Filial> DataContextFilial
    {
      get
      {
        _dataContextFilial.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextFilial.CollectionViewSource.Source = ModelFilial;
        return _dataContextFilial;
      }
    }

    public MainDataContext<License> DataContextLicense
    {
      get
      {
        _dataContextLicense.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextLicense.CollectionViewSource.Source = ModelLicense;
        return _dataContextLicense;
      }
    }

    public MainDataContext<Emitent> DataContextEmitent
    {
      get
      {
        _dataContextEmitent.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextEmitent.CollectionViewSource.Source = ModelEmitent;
        return _dataContextEmitent;
      }
    }

    /// <summary>
    /// Uses the Emitent element type like DataContextEmitent, but views the document's EmitentPif
    /// list through its own wrapper.
    /// </summary>
    public MainDataContext<Emitent> DataContextEmitentPif
    {
      get
      {
        _dataContextEmitentPif.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextEmitentPif.CollectionViewSource.Source = ModelEmitentPif;
        return _dataContextEmitentPif;
      }
    }
    public MainDataContext<Emitent> DataContextEmitentIcu
    {
      get
      {
        _dataContextEmitentIcu.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextEmitentIcu.CollectionViewSource.Source = ModelEmitentIcu;
        return _dataContextEmitentIcu;
      }
    }

    /// <summary>
    /// The three Reestr views (plain, Pif, Icu) follow the Emitent pattern: one wrapper for each
    /// list of the same element type.
    /// </summary>
    public MainDataContext<Reestr> DataContextReestr
    {
      get
      {
        _dataContextReestr.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextReestr.CollectionViewSource.Source = ModelReestr;
        return _dataContextReestr;
      }
    }
    public MainDataContext<Reestr> DataContextReestrPif
    {
      get
      {
        _dataContextReestrPif.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextReestrPif.CollectionViewSource.Source = ModelReestrPif;
        return _dataContextReestrPif;
      }
    }

    public MainDataContext<Reestr> DataContextReestrIcu
    {
      get
      {
        _dataContextReestrIcu.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextReestrIcu.CollectionViewSource.Source = ModelReestrIcu;
        return _dataContextReestrIcu;
      }
    }

    public MainDataContext<OperVolume> DataContextOperVolume
    {
      get
      {
        _dataContextOperVolume.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextOperVolume.CollectionViewSource.Source = ModelOperVolume;
        return _dataContextOperVolume;
      }
    }

    public MainDataContext<Tagent> DataContextTagent
    {
      get
      {
        _dataContextTagent.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextTagent.CollectionViewSource.Source = ModelTagent;
        return _dataContextTagent;
      }
    }

    /// <summary>
    /// TagentEmitent has its own wrapper and list, separate from both the Tagent and the Emitent
    /// views.
    /// </summary>
    public MainDataContext<TagentEmitent> DataContextTagentEmitent
    {
      get
      {
        _dataContextTagentEmitent.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextTagentEmitent.CollectionViewSource.Source = ModelTagentEmitent;
        return _dataContextTagentEmitent;
      }
    }

    public MainDataContext<Nominal> DataContextNominal
    {
      get
      {
        _dataContextNominal.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextNominal.CollectionViewSource.Source = ModelNominal;
        return _dataContextNominal;
      }
    }

    public MainDataContext<NominalEmitent> DataContextNominalEmitent
    {
      get
      {
        _dataContextNominalEmitent.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextNominalEmitent.CollectionViewSource.Source = ModelNominalEmitent;
        return _dataContextNominalEmitent;
      }
    }

    /// <summary>
    /// The number selects the list, so DataContextCbService1 shows ModelCbService1, and so on up to
    /// 4.
    /// </summary>
    public MainDataContext<CbService> DataContextCbService1
    {
      get
      {
        _dataContextCbService1.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextCbService1.CollectionViewSource.Source = ModelCbService1;
        return _dataContextCbService1;
      }
    }

    public MainDataContext<CbService> DataContextCbService2
    {
      get
      {
        _dataContextCbService2.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextCbService2.CollectionViewSource.Source = ModelCbService2;
        return _dataContextCbService2;
      }
    }

    public MainDataContext<CbService> DataContextCbService3
    {
      get
      {
        _dataContextCbService3.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextCbService3.CollectionViewSource.Source = ModelCbService3;
        return _dataContextCbService3;
      }
    }
    public MainDataContext<CbService> DataContextCbService4
    {
      get
      {
        _dataContextCbService4.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextCbService4.CollectionViewSource.Source = ModelCbService4;
        return _dataContextCbService4;
      }
    }

    /// <summary>
    /// The three CbUchet views map by number onto ModelCbUchet1 to ModelCbUchet3.
    /// </summary>
    public MainDataContext<CbUchet> DataContextCbUchet1
    {
      get
      {
        _dataContextCbUchet1.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextCbUchet1.CollectionViewSource.Source = ModelCbUchet1;
        return _dataContextCbUchet1;
      }
    }

    public MainDataContext<CbUchet> DataContextCbUchet2
    {
      get
      {
        _dataContextCbUchet2.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextCbUchet2.CollectionViewSource.Source = ModelCbUchet2;
        return _dataContextCbUchet2;
      }
    }

    public MainDataContext<CbUchet> DataContextCbUchet3
    {
      get
      {
        _dataContextCbUchet3.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextCbUchet3.CollectionViewSource.Source = ModelCbUchet3;
        return _dataContextCbUchet3;
      }
    }

    /// <summary>
    /// The five Fond views map by number onto ModelFond1 to ModelFond5, each wrapper keeping its
    /// own view source.
    /// </summary>
    public MainDataContext<Fond> DataContextFond1
    {
      get
      {
        _dataContextFond1.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextFond1.CollectionViewSource.Source = ModelFond1;
        return _dataContextFond1;
      }
    }


    public MainDataContext<Fond> DataContextFond2
    {
      get
      {
        _dataContextFond2.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextFond2.CollectionViewSource.Source = ModelFond2;
        return _dataContextFond2;
      }
    }

    public MainDataContext<Fond> DataContextFond3
    {
      get
      {
        _dataContextFond3.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextFond3.CollectionViewSource.Source = ModelFond3;
        return _dataContextFond3;
      }
    }
    public MainDataContext<Fond> DataContextFond4
    {
      get
      {
        _dataContextFond4.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextFond4.CollectionViewSource.Source = ModelFond4;
        return _dataContextFond4;
      }
    }
    public MainDataContext<Fond> DataContextFond5
    {
      get
      {
        _dataContextFond5.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextFond5.CollectionViewSource.Source = ModelFond5;
        return _dataContextFond5;
      }
    }

    public MainDataContext<Insur> DataContextInsur
    {
      get
      {
        _dataContextInsur.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextInsur.CollectionViewSource.Source = ModelInsur;
        return _dataContextInsur;
      }
    }

    /// <summary>
    /// Views Registr.Soft, whereas DataContextSoftDepo and DataContextSoftSD below view two
    /// separate lists inside Depo.
    /// </summary>
    public MainDataContext<Software> DataContextSoft
    {
      get
      {
        _dataContextSoft.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextSoft.CollectionViewSource.Source = ModelSoft;
        return _dataContextSoft;
      }
    }
    public MainDataContext<Software> DataContextSoftDepo
    {
      get
      {
        _dataContextSoftDepo.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextSoftDepo.CollectionViewSource.Source = ModelSoftDepo;
        return _dataContextSoftDepo;
      }
    }
    public MainDataContext<Software> DataContextSoftSD
    {
      get
      {
        _dataContextSoftSD.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextSoftSD.CollectionViewSource.Source = ModelSoftSD;
        return _dataContextSoftSD;
      }
    }

    /// <summary>
    /// Views the FinanceResult list nested inside the document's FinanceResults part.
    /// </summary>
    public MainDataContext<FinanceResult> DataContextFinanceResult
    {
      get
      {
        // A null Anketa leaves this view source with a null Source, because ModelFinanceResult
        // returns null in that case. A non-null Anketa with a null FinanceResults part throws
        // instead.
        _dataContextFinanceResult.CollectionViewSource = new System.Windows.Data.CollectionViewSource();
        _dataContextFinanceResult.CollectionViewSource.Source = ModelFinanceResult;
        return _dataContextFinanceResult;
      }
    }


    /// <summary>
    /// Each Model* property passes straight through to a collection stored in the document. The
    /// getter guards against a null document and the setter does not, so Anketa must be set before
    /// any Model* property is assigned.
    /// </summary>
    public TrulyObservableCollection<Filial> ModelFilial
    {
      get
      {
        return _anketa == null ? null : _anketa.Filial;
      }
      set
      {
        // The comparison skips both the assignment and the notification when the collection
        // already held is given again.
        if (_anketa.Filial != value)
        {
          _anketa.Filial = value;
          // Only "ModelFilial" is announced. DataContextFilial keeps the old list as its Source
          // until it is read again, and that read picks up the new one.
          OnPropertyChanged("ModelFilial");
        }
      }
    }
    /// <summary>
    /// Unlike most lists, this one sits one level down, inside GeneralInfo.
    /// </summary>
    public TrulyObservableCollection<Colleg> ModelColleg
    {
      get
      {
        // Only the document is null-checked; GeneralInfo is assumed to be present.
        return _anketa == null ? null : _anketa.GeneralInfo.Colleg;
      }
      set
      {
        if (_anketa.GeneralInfo.Colleg != value)
        {
          _anketa.GeneralInfo.Colleg = value;
          OnPropertyChanged("ModelColleg");
        }
      }
    }
    public TrulyObservableCollection<License> ModelLicense
    {
      get
      {
        return _anketa == null ? null : _anketa.License;
      }
      set
      {
        if (_anketa.License != value)
        {
          _anketa.License = value;
          OnPropertyChanged("ModelLicense");
        }
      }
    }
    /// <summary>
    /// The three Emitent properties read separate document lists (Emitent, EmitentPif, EmitentIcu),
    /// so replacing one leaves the other two as they were.
    /// </summary>
    public TrulyObservableCollection<Emitent> ModelEmitent
    {
      get
      {
        return _anketa == null ? null : _anketa.Emitent;
      }
      set
      {
        if (_anketa.Emitent != value)
        {
          _anketa.Emitent = value;
          OnPropertyChanged("ModelEmitent");
        }
      }
    }
    public TrulyObservableCollection<Emitent> ModelEmitentPif
    {
      get
      {
        return _anketa == null ? null : _anketa.EmitentPif;
      }
      set
      {
        if (_anketa.EmitentPif != value)
        {
          _anketa.EmitentPif = value;
          OnPropertyChanged("ModelEmitentPif");
        }
      }
    }
    public TrulyObservableCollection<Emitent> ModelEmitentIcu
    {
      get
      {
        return _anketa == null ? null : _anketa.EmitentIcu;
      }
      set
      {
        if (_anketa.EmitentIcu != value)
        {
          _anketa.EmitentIcu = value;
          OnPropertyChanged("ModelEmitentIcu");
        }
      }
    }
    /// <summary>
    /// ModelReestr, ModelReestrPif and ModelReestrIcu each write to their own field of the
    /// document; a collection assigned to one is not placed in the others.
    /// </summary>
    public TrulyObservableCollection<Reestr> ModelReestr
    {
      get
      {
        return _anketa == null ? null : _anketa.Reestr;
      }
      set
      {
        if (_anketa.Reestr != value)
        {
          _anketa.Reestr = value;
          OnPropertyChanged("ModelReestr");
        }
      }
    }
    public TrulyObservableCollection<Reestr> ModelReestrPif
    {
      get
      {
        return _anketa == null ? null : _anketa.ReestrPif;
      }
      set
      {
        if (_anketa.ReestrPif != value)
        {
          _anketa.ReestrPif = value;
          OnPropertyChanged("ModelReestrPif");
        }
      }
    }
    public TrulyObservableCollection<Reestr> ModelReestrIcu
    {
      get
      {
        return _anketa == null ? null : _anketa.ReestrIcu;
      }
      set
      {
        if (_anketa.ReestrIcu != value)
        {
          _anketa.ReestrIcu = value;
          OnPropertyChanged("ModelReestrIcu");
        }
      }
    }
    /// <summary>
    /// OperVolume is read from the top level of the document, so only the null check on the
    /// document itself applies.
    /// </summary>
    public TrulyObservableCollection<OperVolume> ModelOperVolume
    {
      get
      {
        return _anketa == null ? null : _anketa.OperVolume;
      }
      set
      {
        if (_anketa.OperVolume != value)
        {
          _anketa.OperVolume = value;
          OnPropertyChanged("ModelOperVolume");
        }
      }
    }
    public TrulyObservableCollection<Tagent> ModelTagent
    {
      get
      {
        return _anketa == null ? null : _anketa.Tagent;
      }
      set
      {
        if (_anketa.Tagent != value)
        {
          _anketa.Tagent = value;
          OnPropertyChanged("ModelTagent");
        }
      }
    }
    /// <summary>
    /// Setting this list changes neither ModelTagent nor ModelEmitent; each of the three is its own
    /// document field.
    /// </summary>
    public TrulyObservableCollection<TagentEmitent> ModelTagentEmitent
    {
      get
      {
        return _anketa == null ? null : _anketa.TagentEmitent;
      }
      set
      {
        if (_anketa.TagentEmitent != value)
        {
          _anketa.TagentEmitent = value;
          OnPropertyChanged("ModelTagentEmitent");
        }
      }
    }
    public TrulyObservableCollection<Nominal> ModelNominal
    {
      get
      {
        return _anketa == null ? null : _anketa.Nominal;
      }
      set
      {
        if (_anketa.Nominal != value)
        {
          _anketa.Nominal = value;
          OnPropertyChanged("ModelNominal");
        }
      }
    }
    /// <summary>
    /// NominalEmitent is its own document field, separate from Nominal, and is shown through
    /// DataContextNominalEmitent.
    /// </summary>
    public TrulyObservableCollection<NominalEmitent> ModelNominalEmitent
    {
      get
      {
        return _anketa == null ? null : _anketa.NominalEmitent;
      }
      set
      {
        if (_anketa.NominalEmitent != value)
        {
          _anketa.NominalEmitent = value;
          OnPropertyChanged("ModelNominalEmitent");
        }
      }
    }
    /// <summary>
    /// CbService1 to CbService4 are four independent lists of one element type, and the number in
    /// the name picks the document field.
    /// </summary>
    public TrulyObservableCollection<CbService> ModelCbService1
    {
      get
      {
        return _anketa == null ? null : _anketa.CbService1;
      }
      set
      {
        if (_anketa.CbService1 != value)
        {
          _anketa.CbService1 = value;
          OnPropertyChanged("ModelCbService1");
        }
      }
    }

    public TrulyObservableCollection<CbService> ModelCbService2
    {
      get
      {
        return _anketa == null ? null : _anketa.CbService2;
      }
      set
      {
        if (_anketa.CbService2 != value)
        {
          _anketa.CbService2 = value;
          OnPropertyChanged("ModelCbService2");
        }
      }
    }

    public TrulyObservableCollection<CbService> ModelCbService3
    {
      get
      {
        return _anketa == null ? null : _anketa.CbService3;
      }
      set
      {
        if (_anketa.CbService3 != value)
        {
          _anketa.CbService3 = value;
          OnPropertyChanged("ModelCbService3");
        }
      }
    }

    public TrulyObservableCollection<CbService> ModelCbService4
    {
      get
      {
        return _anketa == null ? null : _anketa.CbService4;
      }
      set
      {
        if (_anketa.CbService4 != value)
        {
          _anketa.CbService4 = value;
          OnPropertyChanged("ModelCbService4");
        }
      }
    }

    /// <summary>
    /// Setting one CbUchet list announces only its own name. For example, assigning ModelCbUchet2
    /// reports "ModelCbUchet2" and leaves CbUchet1 and CbUchet3 untouched.
    /// </summary>
    public TrulyObservableCollection<CbUchet> ModelCbUchet1
    {
      get
      {
        return _anketa == null ? null : _anketa.CbUchet1;
      }
      set
      {
        if (_anketa.CbUchet1 != value)
        {
          _anketa.CbUchet1 = value;
          OnPropertyChanged("ModelCbUchet1");
        }
      }
    }

    public TrulyObservableCollection<CbUchet> ModelCbUchet2
    {
      get
      {
        return _anketa == null ? null : _anketa.CbUchet2;
      }
      set
      {
        if (_anketa.CbUchet2 != value)
        {
          _anketa.CbUchet2 = value;
          OnPropertyChanged("ModelCbUchet2");
        }
      }
    }

    public TrulyObservableCollection<CbUchet> ModelCbUchet3
    {
      get
      {
        return _anketa == null ? null : _anketa.CbUchet3;
      }
      set
      {
        if (_anketa.CbUchet3 != value)
        {
          _anketa.CbUchet3 = value;
          OnPropertyChanged("ModelCbUchet3");
        }
      }
    }
    /// <summary>
    /// Fond1 to Fond5 follow the numbered pattern: five separate document fields with one element
    /// type.
    /// </summary>
    public TrulyObservableCollection<Fond> ModelFond1
    {
      get
      {
        return _anketa == null ? null : _anketa.Fond1;
      }
      set
      {
        if (_anketa.Fond1 != value)
        {
          _anketa.Fond1 = value;
          OnPropertyChanged("ModelFond1");
        }
      }
    }

    public TrulyObservableCollection<Fond> ModelFond2
    {
      get
      {
        return _anketa == null ? null : _anketa.Fond2;
      }
      set
      {
        if (_anketa.Fond2 != value)
        {
          _anketa.Fond2 = value;
          OnPropertyChanged("ModelFond2");
        }
      }
    }

    public TrulyObservableCollection<Fond> ModelFond3
    {
      get
      {
        return _anketa == null ? null : _anketa.Fond3;
      }
      set
      {
        if (_anketa.Fond3 != value)
        {
          _anketa.Fond3 = value;
          OnPropertyChanged("ModelFond3");
        }
      }
    }

    public TrulyObservableCollection<Fond> ModelFond4
    {
      get
      {
        return _anketa == null ? null : _anketa.Fond4;
      }
      set
      {
        if (_anketa.Fond4 != value)
        {
          _anketa.Fond4 = value;
          OnPropertyChanged("ModelFond4");
        }
      }
    }

    /// <summary>
    /// The last of the Fond lists; its view counterpart is DataContextFond5.
    /// </summary>
    public TrulyObservableCollection<Fond> ModelFond5
    {
      get
      {
        return _anketa == null ? null : _anketa.Fond5;
      }
      set
      {
        if (_anketa.Fond5 != value)
        {
          _anketa.Fond5 = value;
          OnPropertyChanged("ModelFond5");
        }
      }
    }
    /// <summary>
    /// Read from the top level of the document; the view counterpart is DataContextInsur.
    /// </summary>
    public TrulyObservableCollection<Insur> ModelInsur
    {
      get
      {
        return _anketa == null ? null : _anketa.Insur;
      }
      set
      {
        if (_anketa.Insur != value)
        {
          _anketa.Insur = value;
          OnPropertyChanged("ModelInsur");
        }
      }
    }
    /// <summary>
    /// ModelSoft, ModelSoftDepo and ModelSoftSD read from nested parts, so both their getters and
    /// setters need Registr or Depo to be non-null, not just the document.
    /// </summary>
    public TrulyObservableCollection<Software> ModelSoft
    {
      get
      {
        return _anketa == null ? null : _anketa.Registr.Soft;
      }
      set
      {
        if (_anketa.Registr.Soft != value)
        {
          // The new list is written into Registr, so it becomes part of the document returned by
          // later reads of Anketa.
          _anketa.Registr.Soft = value;
          OnPropertyChanged("ModelSoft");
        }
      }
    }
    public TrulyObservableCollection<Software> ModelSoftDepo
    {
      get
      {
        return _anketa == null ? null : _anketa.Depo.Soft;
      }
      set
      {
        if (_anketa.Depo.Soft != value)
        {
          // ModelSoftDepo and ModelSoftSD both write into Depo, but to different members (Soft and
          // SoftSD), so setting one does not replace the other.
          _anketa.Depo.Soft = value;
          OnPropertyChanged("ModelSoftDepo");
        }
      }
    }

    public TrulyObservableCollection<Software> ModelSoftSD
    {
      get
      {
        return _anketa == null ? null : _anketa.Depo.SoftSD;
      }
      set
      {
        if (_anketa.Depo.SoftSD != value)
        {
          _anketa.Depo.SoftSD = value;
          OnPropertyChanged("ModelSoftSD");
        }
      }
    }
    /// <summary>
    /// Both the comparison and the assignment go through FinanceResults, which must exist whenever
    /// the document does.
    /// </summary>
    public TrulyObservableCollection<FinanceResult> ModelFinanceResult
    {
      get
      {
        return _anketa == null ? null : _anketa.FinanceResults.FinanceResult;
      }
      set
      {
        if (_anketa.FinanceResults.FinanceResult != value)
        {
          // The new list replaces the one inside FinanceResults, and only "ModelFinanceResult" is
          // announced; DataContextFinanceResult shows it from its next read onward.
          _anketa.FinanceResults.FinanceResult = value;
          OnPropertyChanged("ModelFinanceResult");
        }
      }
    }



  }
}
