namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Cas
    /// </summary>
    public enum CasSynchroOperationBancaire
    {
        /// <summary>
        /// Dossier dispo comptable et fichier validé
        /// </summary>
        DossierDispoComptableEtFichierValidee,

        /// <summary>
        /// Dossier validé et fichier dispo comptable
        /// </summary>
        DossierValideeEtFichierDispoComptable,

        /// <summary>
        /// Dossier validé et fichier validé
        /// </summary>
        DossierEtFichierValidee,
    }
}
