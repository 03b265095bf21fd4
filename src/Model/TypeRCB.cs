using System;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// Kind of organisation that fills the questionnaire. Tree items carry one of these too;
    /// All marks the sections that every kind fills.
    /// </summary>
    [Flags]
    public enum TypeRCB
    {
        None = 0,
        All = 1,
        Registrator = 2,
        Depozitory = 4,
        Specdep = 8
    }

    /// <summary>
    /// Licensed activities; one licence may cover several.
    /// </summary>
    [Flags]
    public enum LicenseRCB
    {
        None = 0,
        Reg = 1,
        Depo = 2,
        Broker = 4,
        Diler = 8,
        Upravl = 16,
        Cliring = 32,
        Specdep = 64,
        UpravlPif = 128,
        Credit = 256
    }
}
