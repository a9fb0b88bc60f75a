/*
 * Module code behind the work-programme branch administration screen, combining a command handler,
 * three bound text properties, data-loading helpers and a per-parent cache of child branches. The
 * handler receives the module itself as e.EntityView. It clears one of the three conditions of the
 * selected branch, both in the text shown through these properties and in the branch's stored
 * filter. The loading helpers obtain their providers through InstanceFor and return BusinessResult
 * wrappers. The IArbreDeBranche methods share the ArbreDeBranche map, and EstListeEnfantVide is
 * what tells a caller whether to add a child list or read the existing one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.UIControls;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>Représente le module UI permettant d'administrer les branches du programme de travail.</summary>
    public partial class ParamBrancheProgTravailModule
        : UIListModule<ProgTrvBranche, ProgTrvBrancheView>
        , IContexteInitialiseur<ContexteParamBrancheProgTrv>
        , IFournisseurFiltreEvolueCompta
        , IFournisseurDictionnaire
        , IArbreDeBranche
    {
        #region Méthodes Déclarées
        #region ParamBrancheProgTravail.SupprimerCondition
        /// <summary>Permet de supprimer la condition.</summary>
        /// <param name="sender">Objet à l'origine de l'événement.</param>
        /// <param name="e">Donnée associée à l'événement.</param>
        private static void SupprimerConditionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            // Si l'utilisateur a le droit de modifier
            if (e.EntityView.DroitModificationCaracteristiques == RightType.Update)
            {
                // On crée un filtre vide
                FiltreEvolueCompta filtreAVider = new FiltreEvolueCompta
                {
                    AssistantCondition = new List<FilterElement>()
                };

                // Suivant le paramètre, on supprime la condition associée pour l'entité sélectionnée
                if (e.Parameter.Equals(CONDI_VISA_AUTO))
                {
                    // Three steps clear the condition: the visible text is emptied, the entity's
                    // AssistantCondition is replaced with a fresh empty list, and the filter's
                    // values are overwritten from filtreAVider. Only one branch of this if chain
                    // runs, so the single filtreAVider instance is never applied to two
                    // conditions.
                    e.EntityView.ContenuConditionVisaAutomatique = string.Empty;
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.Entity.AssistantCondition = new List<FilterElement>();
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.SetValues(filtreAVider, true);
                }
                else if (e.Parameter.Equals(CONDI_VISA_MANUEL))
                {
                    // Same three-step reset as for the automatic visa, applied to the manual-visa
                    // condition of the selected branch.
                    e.EntityView.ContenuConditionVisaManuel = string.Empty;
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.Entity.AssistantCondition = new List<FilterElement>();
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.SetValues(filtreAVider, true);
                }
                else if (e.Parameter.Equals(CONDI_VISIBILITE))
                {
                    e.EntityView.ContenuConditionVisibilite = string.Empty;
                    // The display condition is reached as ConditionAffichage itself, while the
                    // visa conditions go through an extra .Condition level.
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.Entity.AssistantCondition = new List<FilterElement>();
                    e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.SetValues(filtreAVider, true);
                }
            }
        }
        #endregion
        #endregion

        #region Propriétés Déclarées
        #region ParamBrancheProgTravail.ContenuConditionVisibilite
        /// <summary>Propriété correspondant au contenu de la condition de visibilité.</summary>
        public string ContenuConditionVisibilite
        {
            // SupprimerConditionCommandProperty_Execute empties this value when the visibility
            // condition is removed.
            get { return GetValue(ContenuConditionVisibiliteProperty); }
            set { SetValue(ContenuConditionVisibiliteProperty, value); }
        }
        #endregion
        #region ParamBrancheProgTravail.ContenuConditionVisaAutomatique
        /// <summary>Propriété correspondant au contenu de la condition de visa automatique.</summary>
        public string ContenuConditionVisaAutomatique
        {
            // SupprimerConditionCommandProperty_Execute empties this value when the automatic-visa
            // condition is removed.
            get { return GetValue(ContenuConditionVisaAutomatiqueProperty); }
            set { SetValue(ContenuConditionVisaAutomatiqueProperty, value); }
        }
        #endregion
        #region ParamBrancheProgTravail.ContenuConditionVisaManuel
        /// <summary>Propriété correspondant au contenu de la condition de visa manuel.</summary>
        public string ContenuConditionVisaManuel
        {
            // SupprimerConditionCommandProperty_Execute empties this value when the manual-visa
            // condition is removed.
            get { return GetValue(ContenuConditionVisaManuelProperty); }
            set { SetValue(ContenuConditionVisaManuelProperty, value); }
        }
        #endregion
        #endregion

        #region Méthodes Déclarées
        /// <summary>Methode pour charger la liste des variables de dictionnaire à partir d'une liste de référence de variables (ttw_dico_variable).</summary>
        /// <param name="listeReferences">Liste des références de variables sous forme de chaine de caractère</param>
        /// <returns>Liste de variable de dictionnaire (Variable)</returns>
        public BusinessResult<List<Variable>> ChargerListeVariableDepuisReferences(List<string> listeReferences)
        {
            BusinessResult<List<Variable>> res = new BusinessResult<List<Variable>>();
            // The provider returns an IEnumerable, which is copied into a List below so that the
            // caller gets the List that the signature promises.
            BusinessResult<IEnumerable<Variable>> listeVariable = InstanceFor(VariableDicoQueryDataProvider.Description).DonnerListeVariableDepuisReferences(listeReferences);
            // Merge brings the provider's outcome into res, so the IsSuccess test below reflects
            // the provider call.
            res.Merge(listeVariable);
            if (res.IsSuccess)
            {
                // If the call fails or returns no sequence, res.Value keeps its default value
                // instead of holding an empty list.
                if (listeVariable.Value != null)
                {
                    res.Value = listeVariable.Value.ToList();
                }
            }
            return res;
        }

        /// <summary>
        /// Ignores listeCheminDonneeParametree and returns a result whose Value is a new, empty
        /// dictionary.
        /// </summary>
        public BusinessResult<Dictionary<string, DonneeValorisee>> ChargerListeDonneeDefinitionDepuisChemin(List<string> listeCheminDonneeParametree)
        {
            return new BusinessResult<Dictionary<string, DonneeValorisee>>()
            {
                Value= new Dictionary<string, DonneeValorisee>()
            };
        }

        /// <summary>
        /// Returns a new empty dictionary for any argument values.
        /// </summary>
        public BusinessResult<Dictionary<string, DonneeValorisee>> ChargerListeDonneeValeurDepuisChemin(UtiliserValeursBase utiliserDonneesParametrees, List<string> listeCheminDonneeParametree)
        {
            return new BusinessResult<Dictionary<string, DonneeValorisee>>()
            {
                Value = new Dictionary<string, DonneeValorisee>()
            };
        }

        public BusinessResult<Dictionnaire> DonnerDictionnaireParCode(string code)
        {
            // Looks up one dictionary entity by its code through the provider's KeyToEntity and
            // passes that result back unchanged.
            return InstanceFor(DictionnaireDataProvider.Description).KeyToEntity(code);
        }
        #endregion

        #region IArbreDeBranche
        public bool EstListeEnfantVide(ProgTrvBrancheView brancheParente)
        {
            // A parent counts as having an empty child list only when it has no entry in
            // ArbreDeBranche, so a parent stored with an empty list is reported as not empty.
            return !ArbreDeBranche.ContainsKey(brancheParente);
        }

        public void AjouterListeEnfant(ProgTrvBrancheView brancheParente, List<ProgTrvBrancheView> listeEnfant)
        {
            // Each parent is stored with Add, so callers check EstListeEnfantVide first and add a
            // parent's children only once.
            ArbreDeBranche.Add(brancheParente, listeEnfant);
        }

        public List<ProgTrvBrancheView> DonnerListeEnfant(ProgTrvBrancheView brancheParente)
        {
            // This indexer read is meant to follow a positive EstListeEnfantVide check. It returns
            // the stored list itself, so changes a caller makes to it also show in the cache.
            return ArbreDeBranche[brancheParente];
        }
        #endregion

    }
}
