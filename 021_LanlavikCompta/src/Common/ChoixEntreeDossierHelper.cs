namespace Lanlavik.Compta.Common
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using System;

    /// <summary>
    /// Classe utilitaire pour piloter l'ouverture d'un dossier
    /// </summary>
    public static class ChoixEntreeDossierHelper
    {

        /// <summary>
        /// Instance
        /// </summary>
        private static IChoixEntreDossierHelper Instance { get; set; }


        /// <summary>
        /// Définit l'instance à utiliser
        /// </summary>
        public static void SetInstance(IChoixEntreDossierHelper instance)
        {
            // Replaces any previous instance; every method of this helper forwards to the last
            // instance set here.
            Instance = instance;
        }


        /// <summary>
        /// Ouvre un dossier par technique d'ouverture par <see cref="Guid"/>
        /// </summary>
        /// <param name="idDossier">Id du dossier à ouvrir</param>
        /// <returns>résultat de l'ouverture</returns>
        public static BusinessResult OuvrirDossier(Guid idDossier)
        {
            // Every method below forwards to Instance with no null check, so calling any of them
            // before SetInstance throws NullReferenceException.
            return Instance.OuvrirDossier(idDossier);
        }


        /// <summary>
        /// Ouvre un dossier par technique d'ouverture par <see cref="Guid"/>
        /// </summary>
        /// <param name="idDossier">Id du dossier à ouvrir</param>
        /// <param name="typeEntreeDossier">Type d'entrée dans le dossier</param>
        /// <returns>résultat de l'ouverture</returns>
        public static BusinessResult OuvrirDossier(Guid idDossier, TypeEntreeDossier typeEntreeDossier)
        {
            // Same as the single-argument overload, with the way of entering the folder passed on
            // unchanged.
            return Instance.OuvrirDossier(idDossier, typeEntreeDossier);
        }


        /// <summary>
        /// Ouvre un dossier par technique d'ouverture par code dossier
        /// </summary>
        /// <param name="codeDossier">Code du dossier à ouvrir</param>
        /// <returns>résultat de l'ouverture</returns>
        public static BusinessResult OuvrirDossier(string codeDossier)
        {
            // Opening by code is handed to the instance as is; lookup and the handling of an
            // unknown code happen there and come back in the BusinessResult.
            return Instance.OuvrirDossier(codeDossier);
        }


        /// <summary>
        /// Ouvre un dossier par technique d'ouverture par code dossier
        /// </summary>
        /// <param name="codeDossier">Code du dossier à ouvrir</param>
        /// <param name="typeEntreeDossier">Type d'entrée dans le dossier</param>
        /// <returns>résultat de l'ouverture</returns>
        public static BusinessResult OuvrirDossier(string codeDossier, TypeEntreeDossier typeEntreeDossier)
        {
            // Same as opening by code, with the entry type passed on unchanged.
            return Instance.OuvrirDossier(codeDossier, typeEntreeDossier);
        }


        /// <summary>
        /// Ouvre un dossier par technique d'ouverture par <see cref="Dossier"/>
        /// </summary>
        /// <param name="dossier">Le dossier à ouvrir</param>
        /// <returns>résultat de l'ouverture</returns>
        public static BusinessResult OuvrirDossier(Dossier dossier)
        {
            // Opening from an already loaded Dossier object; the helper does no check on the
            // object itself.
            return Instance.OuvrirDossier(dossier);
        }


        /// <summary>
        /// Ouvre un dossier par technique d'ouverture par <see cref="Dossier"/>
        /// </summary>
        /// <param name="dossier">Le dossier à ouvrir</param>
        /// <param name="typeEntreeDossier">Type d'entrée dans le dossier</param>
        /// <returns>résultat de l'ouverture</returns>
        public static BusinessResult OuvrirDossier(Dossier dossier, TypeEntreeDossier typeEntreeDossier)
        {
            // Same as opening from a Dossier, with the entry type passed on unchanged.
            return Instance.OuvrirDossier(dossier, typeEntreeDossier);
        }


        /// <summary>
        /// Ouvrir le contexte hors dossier
        /// </summary>
        /// <param name="estTraitementUtilisateur">Permet de gérer si pour les comportements de la recherche d'espace de travail</param>
        /// <returns>Succés ou non du chargement de l'espace de travail</returns>
        public static BusinessResult OuvrirContexteHorsDossier(bool estTraitementUtilisateur = false)
        {
            // The default of false is applied here at the call site, so callers that omit the
            // argument always send false to the instance.
            return Instance.OuvrirContexteHorsDossier(estTraitementUtilisateur);
        }


        /// <summary>
        /// Retourne au contexte hors dossier
        /// </summary>
        /// <returns>Résultat de la remontée hors dossier</returns>
        public static BusinessResult RemonterDossier()
        {
            // Returns to the context outside any folder; the outcome is reported through the
            // BusinessResult and not by an exception.
            return Instance.RemonterDossier();
        }


        /// <summary>
        /// Alimente les modules actifs
        /// </summary>
        /// <param name="infosContexteEntreeAppliInterop">Informations de contexte</param>
        /// <param name="entrepriseId">Id entreprise</param>
        public static void AlimenterModulesActifs(
            InfosContexteEntreeAppliInterop infosContexteEntreeAppliInterop, Guid? entrepriseId)
        {
            // A null entrepriseId is passed through; any meaning it has is decided by the
            // instance.
            Instance.AlimenterModulesActifs(infosContexteEntreeAppliInterop, entrepriseId);
        }


        /// <summary>
        /// Mise à jour du singletong des infos de l'exercice par défaut
        /// </summary>
        public static void MettreAjourInfosExerciceDefaut()
        {
            // Refreshes the shared default fiscal-year information, so it should be called after
            // the folder context has changed.
            Instance.MettreAjourInfosExerciceDefaut();
        }


        /// <summary>
        /// MAJ du titre de l'application avec les informations de la société
        /// </summary>
        /// <param name="contexte">Contexte CCF</param>
        /// <param name="dossier">Dossier</param>
        public static void MiseAJourTitreApplication(IObjectProvider contexte, Dossier dossier)
        {
            // The title is built by the instance from the given context and folder.
            Instance.MiseAJourTitreApplication(contexte, dossier);
        }


        /// <summary>
        /// MAJ du complément de log d'Information
        /// </summary>
        /// <param name="codeDossier">Code dossier</param>
        public static void MettreAJourComplementLogInformation(string codeDossier)
        {
            // The folder code is handed on unchanged to extend the information log.
            Instance.MettreAJourComplementLogInformation(codeDossier);
        }


        /// <summary>
        /// Affiche ou cache l'icone du bloc-notes du dossier
        /// </summary>
        /// <param name="dossierId">Id dossier</param>
        public static void AffichageIconeBlocNotes(Guid dossierId)
        {
            // Whether the notepad icon is shown or hidden is decided by the instance for the given
            // folder id.
            Instance.AffichageIconeBlocNotes(dossierId);
        }
    }
}
