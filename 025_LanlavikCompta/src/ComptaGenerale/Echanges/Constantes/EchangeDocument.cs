using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Représente un échange <see cref="IEchange"/> des données de la table SIFAC..DOCUMENT
    /// </summary>
    public class EchangeDocument
    {
        #region Implementation des membres de IEchange

        /// <summary>
        /// A document attached to an accounting entry.
        /// </summary>
        public virtual string NomTable
        {
            get { return "Document"; }
        }

        public virtual string NomConteneur
        {
            get { return "Document"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteDocument"; }
        }



        #endregion

        #region Colonnes de EchangeDocument

        /// <summary>
        ///  ID du dossier.
        /// </summary>
        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(Guid)); }
        }

        /// <summary>
        /// Domaine dans lequel se trouve le dossier, converti en int
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        /// <summary>
        /// Id du document
        /// </summary>
        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(Guid)); }
        }

        /// <summary>
        /// Id de la période à laquelle le document appartient
        /// </summary>
        public virtual DataColumn PeriodeId
        {
            get { return new DataColumn("PeriodeId", typeof(Guid)); }
        }

        /// <summary>
        /// Id fonctionnel de la période à laquelle le document appartient
        /// </summary>
        public virtual DataColumn IdFonctionnelPeriode
        {
            // The column is named "IdFonctionnel" alone, not "IdFonctionnelPeriode".
            get { return new DataColumn("IdFonctionnel", typeof(Guid)); }
        }

        /// <summary>
        /// Mode de stockage du fichier associé au document
        /// </summary>
        public virtual DataColumn ModeStockageFichierId
        {
            get { return new DataColumn("ModeStockageFichierId", typeof(int)); }
        }

        /// <summary>
        /// Type de l'emplacement du document
        /// </summary>
        public virtual DataColumn TypeEmplacementId
        {
            get { return new DataColumn("TypeEmplacementId", typeof(int)); }
        }

        /// <summary>
        /// Date de dernière modification de l'écriture
        /// </summary>
        public virtual DataColumn DtModif
        {
            get { return new DataColumn("DtModif", typeof(DateTime)); }
        }

        /// <summary>
        /// Nom du fichier du document
        /// </summary>
        public virtual DataColumn NomFichier
        {
            get { return new DataColumn("NomFichier", typeof(string)); }
        }

        /// <summary>
        /// Id de l'écriture à laquelle le document est associé
        /// </summary>
        public virtual DataColumn EcritureId
        {
            // The entry is referenced both by EcritureId and by the composite key columns below.
            get { return new DataColumn("EcritureId", typeof(Guid)); }
        }

        /// <summary>
        /// Code du site ayant crée l'écriture 
        /// </summary>
        public virtual DataColumn SiteCreation
        {
            get { return new DataColumn("SiteCreation", typeof(string)); }
        }

        /// <summary>
        /// colla , ayant crée l'écriture
        /// </summary>
        public virtual DataColumn CollaCreation
        {
            get { return new DataColumn("CollaCreation", typeof(string)); }
        }

        /// <summary>
        /// Provenance de l'écriture référencée par Id
        /// </summary>
        public virtual DataColumn ProvenanceEcriId
        {
            get { return new DataColumn("ProvenanceEcriId", typeof(int)); }
        }

        /// <summary>
        /// Numéro d'ordre de l'écriture à la quelle le document est associé
        /// </summary>
        public virtual DataColumn NoOrdreEcriture
        {
            // The property is NoOrdreEcriture but the column is "NoOrdre", unlike
            // "NoOrdreEcriture" in other exchanges.
            get { return new DataColumn("NoOrdre", typeof(int)); }
        }

        /// <summary>
        /// Date de création de l'écriture
        /// </summary>
        public virtual DataColumn DtCreation
        {
            get { return new DataColumn("DtCreation", typeof(DateTime)); }
        }

        /// <summary>
        /// Date d'envoi au prestataire electronique
        /// </summary>
        public virtual DataColumn DateEnvoiPrestataire
        {
            // Declared as DateTime. A document not yet sent holds DBNull.
            get { return new DataColumn("DateEnvoiPrestataire", typeof(DateTime)); }
        }

        /// <summary>
        /// Référence du document chez le prestataire (EXT) de GED
        /// </summary>
        public virtual DataColumn ReferenceId
        {
            get { return new DataColumn("ReferenceId", typeof(string)); }
        }
        #endregion
    }
}
