namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Data;

    /// <summary>
    ///   Interface de récupération des données du module générique d'import des fichiers paramétrables.
    /// </summary>
    public interface IFournisseurDonneesImportParam
    {
        /// <summary>
        /// Charger la liste des rapprochements d'un compte compte
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="compteId">identifiant du compte</param>
        /// <returns>la liste des rapprochements</returns>
        BusinessResult<List<Rapprochement>> ChargerListeRapprochement(Guid dossierId, Guid compteId);

        /// <summary>
        /// Donner la période d'un exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>La période de l'exercice</returns>
        BusinessResult<Periode> DonnerPeriodePourExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Recupère les préférences de saisie d'écriture liées au Dossier
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Les préférences de saisie d'écriture</returns>
        BusinessResult<CO_PrefEcritureDossier> ChargerPreferenceEcritureDossier(Guid dossierId);
    }
}
