/*
 * Describes the MouvementCreditCaisse table through a class whose own name differs from the table,
 * container and entity names it returns. It supplies dossier and domain columns, three Guid link
 * columns and nine more data columns, and each getter builds a new DataColumn.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeMvtCreditClientCaisse
    {
        #region table, entite

        public virtual string NomTable
        {
            get { return "MouvementCreditCaisse"; }
        }
        public virtual string NomConteneur
        {
            get { return "MouvementCreditCaisse"; }
        }
        public virtual string NomEntite
        {
            get { return "EntiteMouvementCreditCaisse"; }
        }

        #endregion

        #region dossier métier

        /// <summary>
        /// DossierId as a Guid and DomaineId as an int match the names and types used in
        /// EchangeTbBordDossier, EchangeTbBordPerimetresEmbarques and
        /// EchangeTbValeurIndicateurMois.
        /// </summary>
        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(System.Guid)); }
        }

        #endregion

        #region domaine métier

        public virtual DataColumn DomaineId
        {
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        #endregion

        #region colonne

        public virtual DataColumn CaisseId
        {
            get { return new DataColumn("CaisseId", typeof(System.Guid)); }
        }
        public virtual DataColumn ReleveCaisseId
        {
            get { return new DataColumn("ReleveCaisseId", typeof(System.Guid)); }
        }
        public virtual DataColumn CreditClientCaisseId
        {
            get { return new DataColumn("CreditClientCaisseId", typeof(System.Guid)); }
        }
        /// <summary>
        /// The four amount columns are decimals, and nothing in this class relates MontantTotal to
        /// the other amounts.
        /// </summary>
        public virtual DataColumn MontantAvance
        {
            get { return new DataColumn("MontantAvance", typeof(decimal)); }
        }
        public virtual DataColumn MontantCredit
        {
            get { return new DataColumn("MontantCredit", typeof(decimal)); }
        }
        public virtual DataColumn MontantRemboursement
        {
            get { return new DataColumn("MontantRemboursement", typeof(decimal)); }
        }
        public virtual DataColumn Compte
        {
            get { return new DataColumn("Compte", typeof(string)); }
        }
        /// <summary>
        /// TypeCompteId is an int, like TypeCompte in EchangeFavori, but the stored names differ.
        /// </summary>
        public virtual DataColumn TypeCompteId
        {
            get { return new DataColumn("TypeCompteId", typeof(int)); }
        }
        /// <summary>
        /// DateCloture and DateCreation are separate DateTime columns that allow DBNull by default,
        /// so a row can leave either one unset.
        /// </summary>
        public virtual DataColumn DateCloture
        {
            get { return new DataColumn("DateCloture", typeof(System.DateTime)); }
        }
        public virtual DataColumn DateCreation
        {
            get { return new DataColumn("DateCreation", typeof(System.DateTime)); }
        }
        public virtual DataColumn Libelle
        {
            get { return new DataColumn("Libelle", typeof(string)); }
        }
        public virtual DataColumn MontantTotal
        {
            get { return new DataColumn("MontantTotal", typeof(decimal)); }
        }

        #endregion
    }
}
