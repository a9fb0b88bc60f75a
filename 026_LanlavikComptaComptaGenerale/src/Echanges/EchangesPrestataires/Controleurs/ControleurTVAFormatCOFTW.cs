using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    /// <summary>
    /// COFTW version of the VAT checker: rejected VAT lines and the reverse-charge codes are kept
    /// in a shared store and not written straight to the output.
    /// </summary>
    public class ControleurTVAFormatCOFTW : ControleurTVA
    {
        #region Champs privés

        /// <summary>
        /// Entrepot de données utilisée pour des formats possédant un numéro de dossier et d'exercice
        /// </summary>
        private EntrepotDonneesEchangePrest m_entrepot;

        #endregion Champs privés

        #region Propriétés
        /// <summary>
        /// Propriété permettant d'accéder au champs privé m_entrepot
        /// </summary>
        public EntrepotDonneesEchangePrest EntrepotDonnees
        {
            get { return m_entrepot; }
            private set { m_entrepot = value; }
        }

        #endregion Propriétés

        #region Constructeurs

        /// <summary>
        /// Constructeur d'un controleur de TVA simple pour le format source COFTW
        /// </summary>
        /// <param name="definition">Definition de l'échange</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="entrepot">Entrepôt de données utilisée pour des formats possédant un numéro dossier et exercice</param>
        public ControleurTVAFormatCOFTW(DefinitionEchangePrestBase definition, IFournisseurDonneesEchangePrest fournisseur, EntrepotDonneesEchangePrest entrepot)
            : base(definition, fournisseur)
        {
            // The store is used by both overrides with no null check, so a null argument makes
            // them throw on first use.
            this.EntrepotDonnees = entrepot;
        }

        #endregion Constructeurs

        #region Méthodes

        /// <summary>
        /// Permet l'ajout d'une ligne d'erreur dans le fichier de diffusion
        /// </summary>
        /// <param name="conteneur">Conteneur du fichier de diffusion</param>
        /// <param name="code">Code d'erreur à ajouter</param>
        protected override void AjouterLigneErreurDansDiffuseur(IDataTransferContainer conteneur, string code)
        {
            // Positions are added and never removed, so one code rejected twice adds its line
            // positions twice.
            m_entrepot.ListePositionElements.AddRange(ReceptionFormatCOFTWHelper.DonnerListePositionLignesRejeteesTva(conteneur, new List<string>() { code }));
        }

        /// <summary>
        /// Permet de mettre à jour le dictionnaire de données des TVA en autoliquidation
        /// </summary>
        /// <param name="tvaId">Identifiant technique de la TVA à mettre à jour</param>
        protected override void MAJDicoTVAAutoliquidation(Guid tvaId)
        {
            // The empty id is skipped; removing an id that is not in the dictionary does nothing.
            if (!tvaId.IsNullOrEmpty())
            {
                m_entrepot.DicoTVAIdCodeAutoLiquidation.Remove(tvaId);
            }
        }

        #endregion Méthodes
    }
}
