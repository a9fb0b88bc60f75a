using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Enumération NiveauContenuTiersCOFTW (valeurs nommées par le code).
    /// </summary>
    [Flags]
    public enum NiveauContenuTiersCOFTW
    {
        TiersOuCompteBancaire = 1,
        TiersCree = 2,
        CompteSeulement = 4
    }
}
