/*
 * Builds the edition preferences tree once per transfer mask the workstation handles.
 * DeterminerArbreDesRubriques walks every MasqueTransfert value, stores the handled one in the
 * shared _masque field, then calls the base builder. The overridden hooks read _masque, so the
 * labels, action names and command parameters of each subtree reflect the mask being built at that
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Windows.Input;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Preference
{
    /// <summary>
    /// Constructeur d'arbre de préférences
    /// </summary>
    public class EditionConstrucArbre : PrefPosteConstructeurArbreBase
    {

        #region Attribut

        /// <summary>
        /// Mask currently being built; the hooks read it during the base call, and after the loop
        /// it keeps the last handled mask.
        /// </summary>
        private MasqueTransfert _masque;
        private const string _idRubriqueSaisieMasque = "c8153cff-6419-4f2d-8d08-b07954c19c00";

        #endregion

        #region Méthodes

        /// <summary>
        ///  Obtenir la commande associée
        /// </summary>
        /// <param name="rubriqueId">Id de la rubrique sélectionnée</param>
        /// <returns>La commande associée à la rubrique</returns>
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            // Every rubric, whatever its id, maps to the same edition preferences form command.
            return EditionPrefFormProxy.ShowCommand;
        }

        protected override object ObtenirParametreCommande(Guid idRubrique, Guid idRubriqueParente)
        {
            // Carries the mask held in _masque when this is called, together with the rubric, its
            // parent and the category.
            return new PrefEditionParametre
            {
                IdMasque = _masque,
                IdRubrique = idRubrique,
                IdCategorie = IdCategorie,
                IdRubriqueParente = idRubriqueParente
            };
        }
        #endregion

        protected override string ObtenirLibelle(PreferenceRubrique rubrique)
        {
            // Only the mask-entry rubric gets a mask-specific label, taken from the mask's
            // resource string, so each subtree shows which mask it configures.
            if (GuidHelper.IsEqual(rubrique.Id, new Guid(_idRubriqueSaisieMasque)))
            {
                return EnumHelper.GetResourceString(_masque);
            }
            return rubrique.Libelle;

        }
        
        public override void DeterminerArbreDesRubriques(Lanlavik.Windows.Input.Action arbreParent, PreferenceCategorie categorie)
        {
            // With all three handled masks accepted, the base builder runs three times, in enum
            // declaration order.
            foreach (MasqueTransfert masque in Enum.GetValues(typeof(MasqueTransfert)))
            {
                if (MasqueEstGere(masque))
                {
                    _masque = masque;
                    // _masque must be set before this call, since the base builder invokes the
                    // hooks that read it.
                    base.DeterminerArbreDesRubriques(arbreParent, categorie);
                }
            }
        }

        private static bool MasqueEstGere(MasqueTransfert masque)
        {
            switch (masque)
            {
                // Always built, whatever the workstation type.
                case MasqueTransfert.TousLesTransferts:
                    return true;

                // These two masks are built only when this machine is registered as a server
                // workstation and the user holds the common-parameters preference right.
                case MasqueTransfert.Comptagene:
                case MasqueTransfert.tousSaufComptagene:
                    //#6547 - Configurer le masque comptagene que si poste serveur
                    var res = false;
                    string nomDuPoste = Environment.MachineName;

                    // Looks up the preferences saved for this machine's name, passing the numeric
                    // value of TypePoste.SANS_OBJET.
                    BusinessResult<CO_PrefTransfPS> synthese =
                            ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(nomDuPoste, EnumHelper.GetNumericValue(TypePoste.SANS_OBJET));

                    // A failed call or a null value leaves res false, so the mask is skipped.
                    if (synthese.IsSuccess && synthese.Value != null)
                    {
                        res = synthese.Value.TypePoste == TypePoste.Serveur &&
                            ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Preferences.PreferencesParametresCommuns);
                    }
                    return res;

                default:
                    // Any other mask value gets no subtree.
                    return false;

            }
        }

        #region Propriétés

        /// <summary>
        /// EstVisible
        /// </summary>
        public override Boolean EstVisible
        {
            get
            {
                return true;
            }
        }

        #endregion Propriétés
        
        #region Méthodes protégées Redéfinies




        protected override string ObtenirNomAction(PreferenceRubrique rubrique)
        {
            // The mask suffix keeps action names distinct across subtrees, e.g. a rubric action
            // "X" becomes "X_TousLesTransferts".
            return rubrique.NomAction + "_" + _masque.ToString();
        }

        protected override List<PreferenceRubrique> FiltrerRubriques(List<PreferenceRubrique> listePreferenceRubrique)
        {
            // Keeps every rubric; no filtering is applied.
            return listePreferenceRubrique;
        }
        #endregion Méthodes protégées Redéfinies
    }
}
