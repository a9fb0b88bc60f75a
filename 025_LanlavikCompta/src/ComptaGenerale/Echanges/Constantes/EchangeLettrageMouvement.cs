using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Column catalogue for matched movements: the matching fields repeated on each movement row,
    /// together with the identifiers and amounts of the movement and its entry.
    /// </summary>
    public class EchangeLettrageMouvement
    {
        #region Public

        /// <summary>
        /// renvoi le nom de la table
        /// </summary>
        /// <returns></returns>
        public virtual string NomTable
        {
            get { return "LettrageMouvement"; }
        }

        public virtual string NomConteneur
        {
            get { return "LettrageMouvement"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteLettrageMouvement"; }
        }

        #region Colonnes

        /// <summary>
        /// Id du dossier
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(Guid)); }
        }

        /// <summary>
        /// Id du domaine
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        /// <summary>
        /// Date de l'exo (colonne de la dimension)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DtDebutExo
        {
            // DtDebutExo, DtFinExo and IdFonctionnelPeriode locate the fiscal-year dimension the
            // movement falls in.
            get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); }
        }
        /// <summary>
        /// Date de l'exo (colonne de la dimension)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DtFinExo
        {
            get { return new DataColumn("DtFinExo", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Id fonctionnel (colonne de la dimension)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn IdFonctionnelPeriode
        {
            get { return new DataColumn("IdFonctionnelPeriode", typeof(Guid)); }
        }

        /// <summary>
        /// Id du lettrage
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn LettrageId
        {
            get { return new DataColumn("LettrageId", typeof(Guid)); }
        }

        /// <summary>
        /// Mode de lettrage
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn ModeLettrageId
        {
            get { return new DataColumn("ModeLettrageId", typeof(int)); }
        }

        /// <summary>
        /// Code de lettrage
        /// </summary>
        public virtual DataColumn Code
        {
            get { return new DataColumn("Code", typeof(System.String)); }
        }

        /// <summary>
        /// Date de valeur
        /// </summary>
        public virtual DataColumn DtValeur
        {
            get { return new DataColumn("DtValeur", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Date de modif
        /// </summary>
        public virtual DataColumn DtModif
        {
            get { return new DataColumn("DtModif", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Utilisateur qui a créé le lettrage
        /// </summary>
        public virtual DataColumn CollaCreationLettrage
        {
            // Named CollaCreationLettrage here, while the header table uses CollaCreation; column
            // names differ between the two tables.
            get { return new DataColumn("CollaCreationLettrage", typeof(System.String)); }
        }

        /// <summary>
        /// Est ce que le lettrage est total ou partiel?
        /// </summary>
        public virtual DataColumn EstPartiel
        {
            get { return new DataColumn("EstPartiel", typeof(System.Boolean)); }
        }

        /// <summary>
        /// Rang du lettrage
        /// </summary>
        public virtual DataColumn LettrageRang
        {
            // Int32 rank of the match, kept apart from the string matching code.
            get { return new DataColumn("LettrageRang", typeof(System.Int32)); }
        }

        /// <summary>
        /// Id du mouvement
        /// </summary>
        public virtual DataColumn MouvementId
        {
            get { return new DataColumn("MouvementId", typeof(System.Guid)); }
        }

        /// <summary>
        /// Id de l'écriture où il y a le mouvement
        /// </summary>
        public virtual DataColumn EcritureId
        {
            // EcritureId, SiteCreation, CollaCreationEcriture, ProvenanceEcriId, NoOrdreEcriture
            // and DtCreation identify the entry that holds the movement; NoOrdreMouvement gives
            // the position of the movement within that entry.
            get { return new DataColumn("EcritureId", typeof(System.Guid)); }
        }

        /// <summary>
        /// Site de création de l'écriture
        /// </summary>
        public virtual DataColumn SiteCreation
        {
            get { return new DataColumn("SiteCreation", typeof(System.String)); }
        }

        /// <summary>
        /// Utilisateur qui a créé l'écriture
        /// </summary>
        public virtual DataColumn CollaCreationEcriture
        {
            get { return new DataColumn("CollaCreationEcriture", typeof(System.String)); }
        }

        /// <summary>
        /// Id de la provenance de l'écriture
        /// </summary>
        public virtual DataColumn ProvenanceEcriId
        {
            get { return new DataColumn("ProvenanceEcriId", typeof(System.Int32)); }
        }

        /// <summary>
        /// Numéro d'ordre de l'écriture
        /// </summary>
        public virtual DataColumn NoOrdreEcriture
        {
            get { return new DataColumn("NoOrdreEcriture", typeof(System.Int32)); }
        }

        /// <summary>
        /// Date de création de l'écriture
        /// </summary>
        public virtual DataColumn DtCreation
        {
            get { return new DataColumn("DtCreation", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Numéro d'ordre du mouvement
        /// </summary>
        public virtual DataColumn NoOrdreMouvement
        {
            get { return new DataColumn("NoOrdreMouvement", typeof(System.Int32)); }
        }

        /// <summary>
        /// Montant au débit du mouvement
        /// </summary>
        public virtual DataColumn MontantDebit
        {
            // The amount columns here are MontantDebit and MontantCredit; the reconciliation table
            // uses MontantDebitMouvement and MontantCreditMouvement for the same data.
            get { return new DataColumn("MontantDebit", typeof(System.Decimal)); }
        }

        /// <summary>
        /// Montant au crédit du mouvement
        /// </summary>
        public virtual DataColumn MontantCredit
        {
            get { return new DataColumn("MontantCredit", typeof(System.Decimal)); }
        }

        /// <summary>
        /// Numéro de compte du mouvement
        /// </summary>
        public virtual DataColumn Compte
        {
            get { return new DataColumn("Compte", typeof(System.String)); }
        }

        #endregion

        #endregion
    }
}
