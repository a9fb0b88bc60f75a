/*
 * Describes which complementary modules take part in a provider exchange. It has twelve Coche
 * flags, Guid lists for ListeDeclarationTVA, Situations and ListeDossierEtalonId, nullable
 * ModeMajModule choices for the Emprunts, Contrats and Immos data, and five Disponible flags. The
 * Disponible flags sit beside the Coche flags with no link in this class, so nothing here stops a
 * module from being ticked while its Disponible flag is false. The lists and the ModeMajModule
 * values start null.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class ModulesComplementairesEchangesPrestUI
    {
        #region Proprietes 

        #region EstParametrageAnalytiqueCoche
        /// <summary>
        /// Corresponds by name to EstModuleAnalytiqueDisponible; Immobilisations, Emprunts,
        /// Contrats and Stocks also have a Disponible flag, the other seven Coche flags have none.
        /// </summary>
        public bool EstParametrageAnalytiqueCoche
        {
            get;
            set;
        }
        #endregion
        #region EstImmobilisationsCoche
        public bool EstImmobilisationsCoche
        {
            get;
            set;
        }
        #endregion
        #region EstEmpruntsCoche
        /// <summary>
        /// The mode for this module is held separately in TypeDonneesEmpruntsSelectionne; Contrats
        /// and Immobilisations split the same way.
        /// </summary>
        public bool EstEmpruntsCoche
        {
            get;
            set;
        }
        #endregion
        #region EstContratsCoche
        public bool EstContratsCoche
        {
            get;
            set;
        }
        #endregion
        #region EstStocksCoche
        public bool EstStocksCoche
        {
            get;
            set;
        }
        #endregion
        #region EstApprovisionnementsCoche
        public bool EstApprovisionnementsCoche
        {
            get;
            set;
        }
        #endregion
        #region EstDeclarationsTVACoche
        /// <summary>
        /// Goes with ListeDeclarationTVA, but the two are independent, so a ticked box may come
        /// with a null or empty list.
        /// </summary>
        public bool EstDeclarationsTVACoche
        {
            get;
            set;
        }
        #endregion
        #region EstModelesEcrituresCoche
        public bool EstModelesEcrituresCoche
        {
            get;
            set;
        }
        #endregion
        #region EstRelevesBancairesCoche
        public bool EstRelevesBancairesCoche
        {
            get;
            set;
        }
        #endregion
        #region EstDocumentsAssociesCoche
        public bool EstDocumentsAssociesCoche
        {
            get;
            set;
        }
        #endregion
        #region EstSituationsCoche
        /// <summary>
        /// Case d'échanges - Situations
        /// </summary>
        public bool EstSituationsCoche
        {
            get;
            set;
        }
        #endregion

        #region EstDossiersEtalonsCoche
        /// <summary>
        /// Case pour les échanges de type dossiers étalons
        /// </summary>
        public bool EstDossiersEtalonsCoche
        {
            get;
            set;
        }
        #endregion
        #region ListeDeclarationTVA
        /// <summary>
        /// Liste des déclarations de TVA
        /// </summary>
        public List<Guid> ListeDeclarationTVA
        {
            get;
            set;
        }
        #endregion
        #region Situations
        /// <summary>
        /// Liste des Situations
        /// </summary>
        public List<Guid> Situations
        {
            get;
            set;
        }
        #endregion

        #region ListeDossierEtalonId
        /// <summary>
        /// Starts null, and relates to EstDossiersEtalonsCoche the way ListeDeclarationTVA relates
        /// to EstDeclarationsTVACoche.
        /// </summary>
        public List<Guid> ListeDossierEtalonId
        {
            get;
            set;
        }
        #endregion
        #region TypeDonneesEmpruntsSelectionne
        /// <summary>
        /// Nullable, so null means that no ModeMajModule was picked for this module.
        /// </summary>
        public ModeMajModule? TypeDonneesEmpruntsSelectionne
        {
            get;
            set;
        }
        #endregion
        #region TypeDonneesContratsSelectionne
        public ModeMajModule? TypeDonneesContratsSelectionne
        {
            get;
            set;
        }
        #endregion
        #region TypeDonneesImmosSelectionne
        public ModeMajModule? TypeDonneesImmosSelectionne
        {
            get;
            set;
        } 
        #endregion

        #region EstModuleImmoDispo
        /// <summary>
        /// The region label says EstModuleImmoDispo, but the property is EstModuleImmoDisponible;
        /// bind to the property name.
        /// </summary>
        public bool EstModuleImmoDisponible
        {
            get;
            set;
        }
        #endregion

        #region EstModuleEmpruntDispo
        public bool EstModuleEmpruntDisponible
        {
            get;
            set;
        }
        #endregion

        #region EstModuleContratDispo
        public bool EstModuleContratDisponible
        {
            get;
            set;
        }
        #endregion

        #region EstModuleStockDispo
        public bool EstModuleStockDisponible
        {
            get;
            set;
        }
        #endregion
        #region EstModuleAnalytiqueDispo
        public bool EstModuleAnalytiqueDisponible
        {
            get;
            set;
        }
        #endregion
        #endregion // Proprietes 

    }
}
