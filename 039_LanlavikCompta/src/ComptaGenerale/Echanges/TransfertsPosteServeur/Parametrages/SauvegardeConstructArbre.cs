/*
 * Builds the backup preference branch: every rubrique opens the same backup preference form, and
 * the rubriques listed are trimmed by two separate rights checks. The branch itself is shown only
 * when the user holds the ParametresSauvegardeDossiersModifies right.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Constantes;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Classe de construction de la rubrique Sauvegarde automatique du dossier
    /// </summary>
    public class SauvegardeConstructArbre : PrefPosteConstructeurArbreBase
    {
        /// <inheritdoc />
        public override ICommand ObtenirCommande(System.Guid rubriqueId)
        {
            // The rubrique id is ignored, so every rubrique in this branch gets the same show
            // command.
            return UIFormProxy<SaisiePrefSauvegardeFormProxy>.ShowCommand;
        }

        /// <summary>
        /// Filtre les rubriques en fonction des droits.
        /// </summary>
        /// <param name="listePreferenceRubrique">liste des rubriques à filtrer</param>
        protected override List<PreferenceRubrique> FiltrerRubriques(List<PreferenceRubrique> listePreferenceRubrique)
        {
            // The two checks are independent, so a user lacking both rights loses both the
            // RubriqueSvgAuto and RubriqueSvgManu entries; Where and ToList build a new list each
            // time, so the caller's list is not altered.
            if (!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresSauvegardeDossiersModifies))
            {
                listePreferenceRubrique = listePreferenceRubrique.Where(rubrique => !rubrique.Id.IsEqual(CstIdRubriquesPreference.RubriqueSvgAuto)).ToList();
            }

            if (!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Dossier.ParametrerSauvegarde))
            {
                listePreferenceRubrique = listePreferenceRubrique.Where(rubrique => !rubrique.Id.IsEqual(CstIdRubriquesPreference.RubriqueSvgManu)).ToList();
            }

            return listePreferenceRubrique;
        }

        /// <inheritdoc />
        public override bool EstVisible
        {
            get
            {
                // This uses the same right as the first filter, so whenever the branch is visible
                // the RubriqueSvgAuto entry is never filtered out.
                return ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresSauvegardeDossiersModifies);
            }
        }
    }
}
