/*
 * Builds the web-transfer preference tree mask by mask. For each handled MasqueTransfert value it
 * stores the mask in _masque and reruns the base build. The overrides then use that field to pass
 * the mask to the web-transfer preference form, relabel the mask rubrique and suffix action names.
 * No rubrique is filtered out, and visibility requires Update rights on ParamTransferts.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using System;
using System.Collections.Generic;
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
    public class WebTransfertConstructArbre : PrefPosteConstructeurArbreBase
    {
        /// <summary>
        /// Written by the loop in DeterminerArbreDesRubriques and read by the overrides; after the
        /// loop it still holds the last handled mask.
        /// </summary>
        private MasqueTransfert _masque;
        /// <summary>
        /// Identifies the rubrique shown under the mask's resource string rather than under its own
        /// label.
        /// </summary>
        private const string _idRubriqueSaisieMasque = "8c3ff751-cf12-4e31-94bd-6fcdbf3b6b20";
        
        /// <inheritdoc />
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            // Every rubrique opens the same form, whatever rubriqueId is.
            return UIFormProxy<SaisiePrefWebTransfertFormProxy>.ShowCommand;
        }

        /// <inheritdoc />
        protected override object ObtenirParametreCommande(Guid idRubrique, Guid idRubriqueParente)
        {
            // MasqueTransfert is an enum, so the mask is copied into the parameter and a later
            // change of _masque does not affect it.
            return new SaisiePrefWebTransfertParametre() { IdMasque = _masque, IdRubrique = idRubrique, IdCategorie = IdCategorie, IdRubriqueParente = idRubriqueParente };
        }

        /// <inheritdoc />
        protected override string ObtenirLibelle(PreferenceRubrique rubrique)
        {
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
                    _masque = masque;
                    // Because the base build runs after _masque is set, a machine where only
                    // Transfert is handled gets one branch, while an Esclave post with ParamCommun
                    // gets three.
                    base.DeterminerArbreDesRubriques(arbreParent, categorie);
                }
            }
        }

        private static bool MasqueEstGere(MasqueTransfert masque)
        {
            switch (masque)
            {
                // Always handled, whatever the preference service returns.
                case MasqueTransfert.Transfert:
                    return true;
                case MasqueTransfert.TransfertsOptionnels:
                case MasqueTransfert.MessagesRecus:
                    {
                        var paramEsc = false;
                        string nomMachine = Environment.MachineName;
                        // Looks up preferences by machine name with the numeric value of
                        // TypePoste.Maitre; the result is checked for success and null before it
                        // is used.
                        var resultPT = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(nomMachine, TypePoste.Maitre.GetNumericValue());
                        if (resultPT.IsSuccess && resultPT.Value != null)
                        {
                            // Requires a stored post type equal to Esclave plus the ParamCommun
                            // right; any other outcome keeps both optional masks out of the tree.
                            paramEsc = resultPT.Value.TypePoste.HasValue && resultPT.Value.TypePoste.Value == TypePoste.Esclave && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Transfert.ParamCommun);
                        }

                        return paramEsc;
                    }
                // Any other mask value is never built.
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
            // Suffixing with the mask name gives each repeated branch its own action names, for
            // example X_MessagesRecus.
            return rubrique.NomAction + "_" + _masque;
        }

        /// <inheritdoc/>
        protected override List<PreferenceRubrique> FiltrerRubriques(List<PreferenceRubrique> listePreferenceRubrique)
        {
            // Unlike the server-transfer tree, every rubrique is kept for every mask, and the same
            // list instance is returned.
            return listePreferenceRubrique;
        }
    }
}
