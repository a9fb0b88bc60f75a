namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Etat d'une mise à jour transférée entre postes et serveurs.
    /// </summary>
    public enum EtatMiseAJour
    {
        Aucun,
        Cree,
        EnAttente,
        EnCoursEnvoiRecep,
        EnCoursPriseEnCompte,
        NonTraite,
        Recue,
        RefusTransferee,
        Supprimee,
        Terminee,
        TransfertARenouveler,
        TransfertEchecCodeRetourComportementInconnu,
        TransfertTermine
    }
}
