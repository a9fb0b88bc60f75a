using Lanlavik.Data;
using System.Collections.Generic;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Interface des classes de règles métier des préférences graphiques
    /// </summary>
    public interface IPreferenceGraphiqueCaisseRules
    {
        /// <summary>
        /// Test si la liste des préférences donnée en paramètre correspond à des préférences personnalisée du dossier parametré
        /// </summary>
        /// <param name="listePreference">Liste des préférences à analyser</param>
        /// <returns>bool</returns>
        BusinessResult<bool> EstPreferenceDossierParametre(List<GraphiquePreferenceCaisse> listePreference);

        /// <summary>
        /// Test si la liste des préférences donnée en paramètre correspond à des préférences personnalisée du dossier étalon parametré
        /// </summary>
        /// <param name="listePreference">Liste des préférences à analyser</param>
        /// <returns>bool</returns>
        BusinessResult<bool> EstPreferenceDossierEtalonParametre(List<GraphiquePreferenceCaisse> listePreference);

        /// <summary>
        /// Renvoit la liste des préférences associées au logiciel
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Domaine du dossier</param>
        /// <param name="avecPreferenceStat">Vrai si il y a des préférences qui viennent du dossier stat</param>
        /// <returns>Liste des préférences parametrées</returns>
        List<GraphiquePreferenceCaisse> DonnerPreferenceParDefaut(Guid dossierId, int domaineId, bool avecPreferenceStat);

        /// <summary>
        /// Controle la cohérence de la liste des préférences donnée en paramètre
        /// </summary>
        /// <param name="listePreference">Liste de préférences à contrôler</param>
        /// <returns>Le résultat du contrôle</returns>
        BusinessResult ControlerCoherencePrefGraphiqueCaisse(List<GraphiquePreferenceCaisse> listePreference);

        /// <summary>
        /// Contrôle si la liste de préférences à enregistrer est cohérent avec la liste des préférences déjà présente dans le dossier
        /// </summary>
        /// <param name="listePreferenceDossier">La liste des préférences du dossier ET les préférences à enregistrer à la suite</param>
        /// <param name="listePreferenceAAjoute">La liste des préférences à ajouter à la suite</param>
        /// <param name="listePreferenceASupprimer">La liste des préférences à supprimer à la suite</param>
        /// <returns>Le résultat du controle</returns>
        BusinessResult ControlerNombrePreference(List<GraphiquePreferenceCaisse> listePreferenceDossier, List<GraphiquePreferenceCaisse> listePreferenceAAjoute, List<GraphiquePreferenceCaisse> listePreferenceASupprimer);
    }
}
