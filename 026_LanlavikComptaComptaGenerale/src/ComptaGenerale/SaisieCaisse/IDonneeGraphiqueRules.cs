namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
    using IntervalleDate = Lanlavik.Compta.Common.IntervalleDate;
    using Lanlavik.Data;

    /// <summary>
    /// Interface des régle metier des donnée graphique vente
    /// </summary>
    public interface IDonneeGraphiqueRules
    {
        /// <summary>
        /// Construire les données suivant la liste des préférences
        /// </summary>
        /// <param name="listeReleveCaisse">La liste des relevés caisse</param>
        /// <param name="listePreferenceGraphique">La liste de préférence</param>
        /// <param name="dateLundi">La date de lundi à prendre comme référence pour la construction des données</param>
        /// <param name="avecStatistique">Indique si l'affichage est avec statistique ou non</param>
        /// <param name="estEncart">Indique si l'affichage est reduit ou non</param>
        /// <param name="preferenceComptaCollaboratif">Preferences globale tout utilisateur</param>
        /// <returns>Les données</returns>
        List<ListeDonneeGraphiqueCaisse> ConstruireDonneeGraphique(IList<ReleveCaisse> listeReleveCaisse, List<GraphiquePreferenceCaisse> listePreferenceGraphique, DateTime dateLundi, bool avecStatistique, bool estEncart, CO_PrefComptaCollaboratif preferenceComptaCollaboratif);

        /// <summary>
        /// Determiner l'intervalle que l'ont doit avoir à partir de la liste de preference
        /// </summary>
        /// <param name="dateDebut">La date de début de l'exercice en cours</param>
        /// <param name="listePreference">La liste de préférence</param>
        /// <returns>L'intervalle que l'ont doit avoir à partir des préférences</returns>
        IntervalleDate DeterminerIntervalleFiltreReleve(DateTime dateDebut, List<GraphiquePreferenceCaisse> listePreference);

        /// <summary>
        /// Verifier que les préférences de l'utilisateur n'est pas null
        /// </summary>
        /// <param name="preferenceUtilisateur">Preferences utilisateur</param>
        /// <returns>Le resultat de la méthode</returns>
        BusinessResult VerifierPreferenceUtilisateur(PrefUtilisateurCollaboratif preferenceUtilisateur);

        /// <summary>
        /// Construit une preference graphique par défaut
        /// </summary>
        /// <param name="deviseParDefaut">La devise par défaut</param>
        /// <returns>La preference</returns>
        GraphiquePreferenceCaisse ConstruirePreferenceGraphique(string deviseParDefaut);
    }
}
