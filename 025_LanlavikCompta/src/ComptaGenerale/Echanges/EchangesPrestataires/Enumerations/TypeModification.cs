namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Type de modification d'un élément échangé avec un prestataire.
    /// </summary>
    public enum TypeModification
    {
        Modification,
        Creation,
        MiseAJour,
        Suppression,
        EnConflit
    }
}
