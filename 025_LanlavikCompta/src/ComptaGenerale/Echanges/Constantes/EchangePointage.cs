using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Column catalogue for reconciliation (pointing): header fields repeated on each movement row.
    /// </summary>
    public class EchangePointage
    {
        #region Public

        /// <summary>
        /// renvoi le nom de la table
        /// </summary>
        /// <returns></returns>
        public virtual string NomTable
        {
            get { return "Pointage"; }
        }

        public virtual string NomConteneur
        {
            get { return "Pointage"; }
        }

        public virtual string NomEntite
        {
            // NomEntite is "PointageMouvement", not "Entite" followed by the table name as in the
            // other catalogues; a lookup built as "Entite" plus NomTable will not find it.
            get { return "PointageMouvement"; }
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
        /// Id du pointage
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn PointageId
        {
            get { return new DataColumn("PointageId", typeof(Guid)); }
        }

        /// <summary>
        /// Id du compte visé par le pointage
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CompteId
        {
            get { return new DataColumn("CompteId", typeof(Guid)); }
        }

        /// <summary>
        /// Numéro du compte visé par le pointage
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn Compte
        {
            // Compte is the reconciled account number; ComptePointe holds the number of the
            // account that was checked against it.
            get { return new DataColumn("Compte", typeof(string)); }
        }

        /// <summary>
        /// Numéro du compte pointé
        /// </summary>
        public virtual DataColumn ComptePointe
        {
            get { return new DataColumn("ComptePointe", typeof(string)); }
        }

        /// <summary>
        /// Commentaire du pointage
        /// </summary>
        public virtual DataColumn Commentaire
        {
            get { return new DataColumn("Commentaire", typeof(string)); }
        }

        /// <summary>
        /// Date à laquelle le pointage a été fait
        /// </summary>
        public virtual DataColumn DatePointage
        {
            get { return new DataColumn("DatePointage", typeof(DateTime)); }
        }

        /// <summary>
        /// Solde à obtenir au débit
        /// </summary>
        public virtual DataColumn SoldeDebitAObtenir
        {
            // The target balance and the calculated balance are each split into debit and credit;
            // for a target of 500 debit, reconciliation balances when the calculated debit is 500
            // and the calculated credit is 0.
            get { return new DataColumn("SoldeDebitAObtenir", typeof(decimal)); }
        }

        /// <summary>
        /// Solde à obtenir au crédit
        /// </summary>
        public virtual DataColumn SoldeCreditAObtenir
        {
            get { return new DataColumn("SoldeCreditAObtenir", typeof(decimal)); }
        }

        /// <summary>
        /// Solde au débit calculé lors du pointage
        /// </summary>
        public virtual DataColumn SoldeDebitCalcule
        {
            get { return new DataColumn("SoldeDebitCalcule", typeof(decimal)); }
        }

        /// <summary>
        /// Solde au crédit calculé lors du pointage
        /// </summary>
        public virtual DataColumn SoldeCreditCalcule
        {
            get { return new DataColumn("SoldeCreditCalcule", typeof(decimal)); }
        }

        /// <summary>
        /// Est ce que le pointage est un rapprochement pour la TVA ?
        /// </summary>
        public virtual DataColumn EstRapprochementTVA
        {
            // true marks a reconciliation made for VAT rather than an ordinary account check.
            get { return new DataColumn("EstRapprochementTVA", typeof(bool)); }
        }

        /// <summary>
        /// Date de modification
        /// </summary>
        public virtual DataColumn DtModif
        {
            get { return new DataColumn("DtModif", typeof(DateTime)); }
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
        public virtual DataColumn MontantDebitMouvement
        {
            get { return new DataColumn("MontantDebitMouvement", typeof(System.Decimal)); }
        }

        /// <summary>
        /// Montant au crédit du mouvement
        /// </summary>
        public virtual DataColumn MontantCreditMouvement
        {
            get { return new DataColumn("MontantCreditMouvement", typeof(System.Decimal)); }
        }

        /// <summary>
        /// Rang du pointage
        /// </summary>
        public virtual DataColumn PointageRang
        {
            // Int rank of the reconciliation.
            get { return new DataColumn("PointageRang", typeof(int)); }
        }

        /// <summary>
        /// Date de l'exo (colonne de la dimension)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DtDebutExo
        {
            // Same dimension columns as EchangeLettrageMouvement, so rows from both tables can be
            // matched on fiscal year and period.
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
        #endregion

        #endregion
    }
}
