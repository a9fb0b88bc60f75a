using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Parties d'une écriture modifiées par un échange ; elles se combinent.
    /// </summary>
    [Flags]
    public enum TypeModificationEcriture
    {
        Aucune = 0,
        Comptable = 1,
        Analytique = 2,
        Document = 4,
        Entete = 8,
        EcriturePouvantEtreValidee = 16,
        ImportationIO = 32,
        MisAJourEcriture = 64
    }
}
