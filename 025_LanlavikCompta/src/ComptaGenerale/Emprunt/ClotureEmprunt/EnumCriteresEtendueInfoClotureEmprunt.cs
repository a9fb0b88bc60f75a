using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ClotureEmprunt
{
    /// <summary>
    /// Enumération EnumCriteresEtendueInfoClotureEmprunt (valeurs nommées par le code).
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
