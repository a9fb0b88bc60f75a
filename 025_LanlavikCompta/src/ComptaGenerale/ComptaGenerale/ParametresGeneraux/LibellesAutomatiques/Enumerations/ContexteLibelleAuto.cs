namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Contexte d'utilisation des libellés automatiques.
    /// </summary>
    public enum ContexteLibelleAuto
    {
        Saisie,
        Dossier,
        Ecritures,
        LibelleSaisieOuCritereReconnaissance,
        Reconnaissance,
        ReleveBancaire,
        Ecriture,
        EcrituresValidees,
        LibelleEcriture,
        LookupParametrageLiaisonComptable,
        ParametrageLibelleReco,
        SaisiePieceManuelle,
        SaisieRapide,
        Tresorerie
    }
}
