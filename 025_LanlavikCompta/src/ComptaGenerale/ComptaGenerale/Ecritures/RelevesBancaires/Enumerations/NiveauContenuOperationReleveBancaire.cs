using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations
{
    /// <summary>
    /// Enumération NiveauContenuOperationReleveBancaire (valeurs nommées par le code).
    /// </summary>
    [Flags]
    public enum NiveauContenuOperationReleveBancaire
    {
        Commentaire = 1,
        Libelle = 2,
        Mouvement = 4,
        Notice = 8
    }
}
