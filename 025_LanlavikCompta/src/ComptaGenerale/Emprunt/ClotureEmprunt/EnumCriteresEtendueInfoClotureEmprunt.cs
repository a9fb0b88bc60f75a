using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ClotureEmprunt
{
    /// <summary>
    /// EnumCriteresEtendueInfoClotureEmprunt
    /// </summary>
    [Flags]
    public enum EnumCriteresEtendueInfoClotureEmprunt
    {
        Tout = 1,
        Charge = 2,
        ResultatFinal = 4,
        ResultatIntermediaire = 8,
        CabloTom = 16
    }
}
