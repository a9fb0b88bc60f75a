/*
 * Base for classes that update exchange data received from providers, built on the generic
 * data-transfer updater and tied to a definition type and to provider exchange notifications. It
 * keeps the provider data source for derived classes and exposes two payment-mode lookups that
 * hold no state and only delegate to ModeReglementRules.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Mise à niveau des données d'échanges de prestataires.
    /// </summary>
    /// <typeparam name="TDefinition">Type de la définition des données d'échanges</typeparam>
    public abstract class MiseANiveauEchangePrestBase<TDefinition> : Data.Transfer.DataTransferUpdaterBase<TDefinition, NotificationEchangesPrest> where TDefinition : class
    {
        #region Propriétés
        /// <summary>
        /// Fournisseur métier
        /// </summary>
        protected IFournisseurDonneesEchangePrest Fournisseur { get; private set; }
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="definition">Définition</param>
        /// <param name="fournisseur">Fournisseur métier</param>
        protected MiseANiveauEchangePrestBase(TDefinition definition, IFournisseurDonneesEchangePrest fournisseur)
            : base(definition)
        {
            // Only this constructor sets Fournisseur; the definition-only one leaves it null, and
            // the private setter keeps it that way afterwards.
            Fournisseur = fournisseur;
        }
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="definition">Définition</param>
        protected MiseANiveauEchangePrestBase(TDefinition definition)
            : base(definition)
        {
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Looks up a payment mode from both codes within the given list; the matching rule lives
        /// in ModeReglementRules.
        /// </summary>
        public ModeReglementCO DonnerModeReglement(string codeModeRglt, string codeTypeRglt, List<ModeReglementCO> listeModeRglt)
        {
            return ModeReglementRules.DonnerModeReglement(codeModeRglt, codeTypeRglt, listeModeRglt);
        }

        /// <summary>
        /// Looks up by a single code among the file's payment modes; the matching rule also lives
        /// in ModeReglementRules.
        /// </summary>
        public ModeReglementCO DonnerTypeReglement(string codeReglement, List<ModeReglementCO> modesDossier)
        {
            return ModeReglementRules.DonnerTypeReglement(codeReglement, modesDossier);
        }
        #endregion
    }
}
