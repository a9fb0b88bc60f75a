/*
 * Gathers everything one provider exchange needs into a single object: the folder concerned, the
 * destination type and recipient, the target directory or email, file names, the entry type and
 * document options. Its four nested criteria objects, CriteresExercice, CriteresSelectionFiltres,
 * ModulesComplementaires and CriteresAvances, use the other classes in this namespace and all
 * start null, so code that fills or reads them must create or check each one first. Every other
 * member is a plain auto-property with no validation.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class EchangesPrestUI
    {
        #region Proprietes 

        #region EstPfdActive
        public bool EstPfdActive
        {
            get;
            set;
        }
        #endregion
        #region CodeDossier
        public string CodeDossier
        {
            get;
            set;
        }
        #endregion
        #region LibelleDossier
        public string LibelleDossier
        {
            get;
            set;
        }
        #endregion

        #region DossierId
        /// <summary>
        /// DossierId is the only member here with the [Key] attribute; as a Guid it reads
        /// Guid.Empty until set.
        /// </summary>
        [Key()]
        public Guid DossierId
        {
            get;
            set;
        }
        #endregion
        
        #region VersionGeneration
        public string VersionGeneration
        {
            get;
            set;
        }
        #endregion
        
        #region TypeDestinationEchange
        public TypeDestinationEchange TypeDestinationEchange
        {
            get;
            set;
        }
        #endregion

        #region CriteresExercice
        /// <summary>
        /// Starts null; the year choices live in this object, not on EchangesPrestUI itself.
        /// </summary>
        public CriteresExerciceEchangesPrestUI CriteresExercice
        {
            get;
            set;
        }
        #endregion

        #region CriteresSelectionFiltres
        public CriteresSelectionFiltresEchangesPrestUI CriteresSelectionFiltres
        {
            get;
            set;
        }
        #endregion

        #region ModulesComplementaires
        public ModulesComplementairesEchangesPrestUI ModulesComplementaires
        {
            get;
            set;
        }
        #endregion

        #region RepertoireDestination
        public string RepertoireDestination
        {
            get;
            set;
        }
        #endregion

        #region EmailDestination
        public string EmailDestination
        {
            get;
            set;
        }
        #endregion

        #region EmailInformation
        public bool EmailInformation
        {
            get;
            set;
        }
        #endregion

        #region Destinataire
        public TypeDestinataireEchange Destinataire
        {
            get;
            set;
        }
        #endregion

        #region Commentaires
        public string Commentaires
        {
            get;
            set;
        }
        #endregion


        #region CheminFichierAImporter
        public string CheminFichierAImporter
        {
            get;
            set;
        }
        #endregion

        #region NomFichier
        public string NomFichier
        {
            get;
            set;
        }
        #endregion

        #region TypeEcrituresATransferer
        public TypeEcrituresATransferer TypeEcrituresATransferer
        {
            get;
            set;
        }
        #endregion

        #region CriteresAvances
        public CriteresAvancesEchangePrestUI CriteresAvances
        {
            get;
            set;
        }
        #endregion

        #region ObjectifEchange
        /// <summary>
        /// A bool despite its name, false until set.
        /// </summary>
        public bool ObjectifEchange
        {
            get;
            set;
        }
        #endregion

        #region DocumentsAssocies
        /// <summary>
        /// Held apart from ModulesComplementaires.EstDocumentsAssociesCoche, and the two values are
        /// not kept in step here.
        /// </summary>
        public TypeDocumentsAssocies DocumentsAssocies
        {
            get;
            set;
        }
        #endregion

        #region EstIntegrerEcriAjoutModifSupprCoche
        /// <summary>
        /// Sits at exchange level beside the per-year EstIntegrerEcriAjoutModifSupprExo1Coche and
        /// Exo2Coche flags in CriteresExercice; the three are separate values and nothing here
        /// keeps them consistent.
        /// </summary>
        public bool EstIntegrerEcriAjoutModifSupprCoche
        {
            get;
            set;
        } 
        #endregion

        #endregion // Proprietes
    }
}
