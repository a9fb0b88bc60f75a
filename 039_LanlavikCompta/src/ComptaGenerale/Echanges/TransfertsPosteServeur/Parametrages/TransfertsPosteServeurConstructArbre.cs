/*
 * Builds the server-transfer preference tree once for each transfer mask handled on this machine,
 * rerunning the base build for each mask and keeping the current one in _masque. The command
 * parameter, the label of the mask rubrique, the action name and the rubrique filter all read that
 * field, which ties each repeated branch to its mask. The tree is visible only with the
 * ParamTransferts right at Update level.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Constantes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Classe de construction de l'arborescence de la saisie des paramètres serveur.
    /// </summary>
    public class TransfertsPosteServeurConstructArbre : PrefPosteConstructeurArbreBase
    {
        /// <summary>
        /// Shared state between DeterminerArbreDesRubriques and the overrides; once the loop ends
        /// it still holds the last handled mask.
        /// </summary>
        private MasqueTransfert _masque;
        /// <summary>
        /// Identifies the rubrique whose label ObtenirLibelle replaces with the mask's resource
        /// string.
        /// </summary>
        private const string _idRubriqueSaisieMasque = "0850946b-d56f-4293-bea1-6dc76b092653";
        
        /// <inheritdoc />
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            return UIFormProxy<SaisiePrefTransfertsPosteServeurFormProxy>.ShowCommand;
        }

        /// <inheritdoc />
        protected override object ObtenirParametreCommande(Guid idRubrique, Guid idRubriqueParente)
        {
            // Each parameter receives the mask that is current when it is created, so rubriques
            // from different branches pass different masks to the form.
            return new SaisiePrefTransfertsPosteServeurParametre() { IdMasque = _masque, IdRubrique = idRubrique, IdCategorie = IdCategorie, IdRubriqueParente = idRubriqueParente };
        }

        /// <inheritdoc />
        protected override string ObtenirLibelle(PreferenceRubrique rubrique)
        {
            // The constant is parsed again on every call; every other rubrique keeps its stored
            // label.
            return rubrique.Id.IsEqual(new Guid(_idRubriqueSaisieMasque))
                ? _masque.GetResourceString()
                : rubrique.Libelle;
        }

        /// <summary>
        /// Crée une arborescence de rubriques à partir d'une autre rubriques en fonction de la catégorie courante.        
        /// </summary>
        /// <param name="arbreParent">rubrique de base .</param>
        /// <param name="categorie">Catégorie de la rubrique de base.</param>
        public override void DeterminerArbreDesRubriques(Windows.Input.Action arbreParent, PreferenceCategorie categorie)
        {
            //Masques
            foreach (MasqueTransfert masque in Enum.GetValues(typeof(MasqueTransfert)))
            {
                if (MasqueEstGere(masque))
                {
                    // The mask is set before the base call so that any override reading _masque
                    // during that call sees this mask; with three handled masks, the base build
                    // runs three times.
                    _masque = masque;
                    base.DeterminerArbreDesRubriques(arbreParent, categorie);
                }
            }
        }
        /// <summary>
        /// Filtre les rubriques en fonction des droits.
        /// </summary>
        /// <param name="listePreferenceRubrique">liste des rubriques à filtrer</param>
        protected override List<PreferenceRubrique> FiltrerRubriques(List<PreferenceRubrique> listePreferenceRubrique)
        {
            var liste = new List<PreferenceRubrique>(listePreferenceRubrique.Count);
            // Only the Transfert mask drops RubriqueSvgDossiers, and the other masks keep every
            // rubrique; a new list is returned in both cases, leaving the input untouched.
            if (_masque == MasqueTransfert.Transfert)
                liste.AddRange(listePreferenceRubrique.Where(r => !r.Id.IsEqual(CstIdRubriquesPreference.RubriqueSvgDossiers)).ToList());
            else
                liste.AddRange(listePreferenceRubrique);

            return liste;
        }
        private static bool MasqueEstGere(MasqueTransfert masque)
        {
            switch (masque)
            {
                // Transfert is always handled, so the base build runs at least once per tree.
                case MasqueTransfert.Transfert:
                    return true;
                case MasqueTransfert.TransfertsOptionnels:
                case MasqueTransfert.MessagesRecus:
                    {
                        var paramEsc = false;
                        string nomMachine = Environment.MachineName;
                        // The service is queried with this machine name and the numeric value of
                        // TypePoste.Maitre, once for each optional mask, which makes two calls per
                        // tree build.
                        var resultPT = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(nomMachine, TypePoste.Maitre.GetNumericValue());
                        if (resultPT.IsSuccess && resultPT.Value != null)
                        {
                            // The optional masks appear only when the stored post type is Esclave
                            // and the user holds ParamCommun; a failed call, a null value or a
                            // missing type leaves them hidden.
                            paramEsc = resultPT.Value.TypePoste.HasValue && resultPT.Value.TypePoste.Value == TypePoste.Esclave && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.ParamCommun);
                        }

                        return paramEsc;
                    }
                default:
                    return false;
            }
        }

        /// <inheritdoc />
        public override bool EstVisible
        {
            get { return FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Transfert.ParamTransferts) == RightType.Update; }
        }

        /// <inheritdoc/>
        protected override string ObtenirNomAction(PreferenceRubrique rubrique)
        {
            // For example, an action name X under the Transfert mask becomes X_Transfert, which
            // keeps the action names of the repeated branches distinct.
            return rubrique.NomAction + "_" + _masque;
        }
    }
}
