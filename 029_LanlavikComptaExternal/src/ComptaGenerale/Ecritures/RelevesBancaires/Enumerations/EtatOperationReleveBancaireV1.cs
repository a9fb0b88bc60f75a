namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations
{
    /// <summary>
    /// État d'une opération de relevé bancaire
    /// </summary>
    public enum EtatOperationReleveBancaireV1
    {
        NonAffecte,
        Affecte,
        MiseEnAttente,
        EnAttenteUtilisateur,
        Bloquee,
        PackReconnu
    }
}
