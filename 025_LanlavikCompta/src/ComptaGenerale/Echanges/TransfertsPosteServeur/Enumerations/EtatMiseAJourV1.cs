namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Etat d'une mise à jour transférée, dans le format des services V1.
    /// </summary>
    public enum EtatMiseAJourV1
    {
        Aucun,
        Cree,
        EnAttente,
        EnCoursEnvoiRecep,
        EnCoursPriseEnCompte,
        TransfertTermine,
        TransfertARenouveler,
        TransfertEchecCodeRetourComportementInconnu
    }
}
