using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using static Lanlavik.Compta.Common.IdentifiantsFonctionnalites;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Constantes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Rights;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Permet d'afficher les options des outils collaboratifs.
    /// </summary>
    public class ComptaCollaboratifPrefConstructArbre : PrefDossierConstructeurArbreBase
    {
        /// <summary>
        /// Retourne la commande d'affichage des préférences des outils collaboratifs.
        /// </summary>
        /// <param name="rubriqueId"></param>
        /// <returns></returns>
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            // The same show command is returned whatever the section id, so every section opens
            // the one preferences form.
            return UIFormProxy<ComptaCollaboratifPrefFormProxy>.ShowCommand;
        }

        /// <summary>
        /// Visibilité du menu
        /// </summary>
        protected override bool EstVisibleInterne
        {
            // The menu shows only for full access; any lesser right type hides it, not just having
            // no rights at all.
            get
            {
                // Si l'utilisateur n'a pas les droits pour accéder aux préférences des outils collaboratifs
                // => le menu doit être masqué
                return FunctionManagerHelper.GetFunctionRightType(Composites.PreferencesOutilsCollaboratif) == RightType.Update;
            }
        }

        /// <summary>
        /// Permet de filtrer les rubriques affichées dans l'arborescence des préférences dossier selon les modules activés et les droits.
        /// </summary>
        /// <param name="listePreferenceRubrique"></param>
        /// <returns></returns>
        protected override List<PreferenceRubrique> FiltrerRubriques(List<PreferenceRubrique> listePreferenceRubrique)
        {
            // Si la comptabilité en ligne n'est PAS activée => on masque la rubrique correspondante
            if (!ManagerDroitsCompta.Droit(Composites.PreferencesComptabiliteEnLigne))
            {
                // Each filter builds a new list, so the list the caller passed in is never
                // changed, and a filter that removes nothing just copies the list.
                listePreferenceRubrique = listePreferenceRubrique.Where(rubrique => !GuidHelper.IsEqual(rubrique.Id, CstIdRubriquesPreference.RubriqueComptaEnLigne)).ToList();
            }

            // Si l'utilisateur n'a pas le droit au module de caisse => on masque la rubrique Caisse            
            if (!ManagerDroitsCompta.Droit(Composites.AccesCategorieSaisieCaisse))
            {
                listePreferenceRubrique = listePreferenceRubrique.Where(rubrique => !GuidHelper.IsEqual(rubrique.Id, CstIdRubriquesPreference.RubriqueCaisse)).ToList();
            }

            // Si l'utilisateur n'a pas d'Cynebex-Fact => On masque les rubriques correspondantes
            if (!ManagerDroitsCompta.Droit(Composites.PreferencesCynebexFact))
            {
                // The four invoicing sections share one right and are always hidden together.
                listePreferenceRubrique = listePreferenceRubrique.Where(rubrique => !GuidHelper.IsEqual(rubrique.Id, CstIdRubriquesPreference.RubriqueCynebexFact) &&
                                                                                  !GuidHelper.IsEqual(rubrique.Id, CstIdRubriquesPreference.RubriqueCynebexFactParamJournaux) &&
                                                                                  !GuidHelper.IsEqual(rubrique.Id, CstIdRubriquesPreference.RubriqueCynebexFactParamTva) &&
                                                                                  !GuidHelper.IsEqual(rubrique.Id, CstIdRubriquesPreference.RubriqueCynebexFactParamComptes)).ToList();
            }

            // Si l'utilisateur n'a pas l'import paramétrable => On masque la rubrique correspondante
            if (!ManagerDroitsCompta.Droit(Composites.PreferencesImportParametrable))
            {
                listePreferenceRubrique = listePreferenceRubrique.Where(rubrique => !GuidHelper.IsEqual(rubrique.Id, CstIdRubriquesPreference.RubriqueImportParametrable)).ToList();
            }

            // The filters are independent and can run in any order; if the user lacks all four
            // rights, every matching section is gone and the others stay in their original order.
            return listePreferenceRubrique;
        }
    }
}
