using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Column catalogue for account balances per period. Each getter returns a fresh DataColumn, so
    /// two reads of the same property give different instances.
    /// </summary>
    public class EchangeBalance
    {
        #region Public

        /// <summary>
        /// renvoi le nom de la table
        /// </summary>
        /// <returns></returns>
        public virtual string NomTable
        {
            get { return "Balance"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteBalance"; }
        }

        public virtual string NomConteneur
        {
            get { return "Balance"; }
        }

        #region Colonnes

        /// <summary>
        /// Id du domaine pour le dossier donné
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DomaineId
        {
            // DomaineId is int while DossierId is Guid; rows are matched on both, so neither type
            // can change on its own.
            get { return new DataColumn("DomaineId", typeof(int)); }
        }

        /// <summary>
        /// Ref du dossier
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DossierId
        {
            get { return new DataColumn("DossierId", typeof(Guid)); }
        }

        /// <summary>
        /// Id de la période (mois, sous ou exercice comptable)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn PeriodeId
        {
            get { return new DataColumn("PeriodeId", typeof(Guid)); }
        }

        /// <summary>
        /// Date de fin de la période
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn DtFin
        {
            get { return new DataColumn("DtFin", typeof(System.DateTime)); }
        }

        /// <summary>
        /// Id de la classe d'écriture
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn ClasseEcriId
        {
            get { return new DataColumn("ClasseEcriId", typeof(int)); }
        }

        /// <summary>
        /// Id du compte
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CompteId
        {
            get { return new DataColumn("CompteId", typeof(Guid)); }
        }

        /// <summary>
        /// L'écriture est une écriture d'A N
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn EstAN
        {
            // Lets opening-balance rows be told apart from movements of the period in the same
            // table.
            get { return new DataColumn("EstAN", typeof(System.Boolean)); }
        }

        /// <summary>
        /// Cumul des crédits
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CumulCredit
        {
            // Debit and credit totals are kept in separate columns rather than as a signed
            // balance; for example a debit of 150 and a credit of 40 give a balance of 110 only
            // once the reader subtracts them.
            get { return new DataColumn("CumulCredit", typeof(System.Decimal)); }
        }

        #region Cumuls débit

        /// <summary>
        /// Cumul des débits
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CumulDebit
        {
            get { return new DataColumn("CumulDebit", typeof(System.Decimal)); }
        }

        /// <summary>
        /// Cumul de la première quantité au débit
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CumulQte1Debit
        {
            get { return new DataColumn("CumulQte1Debit", typeof(decimal)); }
        }

        /// <summary>
        /// Cumul de la première quantité au crédit
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CumulQte1Credit
        {
            get { return new DataColumn("CumulQte1Credit", typeof(decimal)); }
        }

        /// <summary>
        /// Cumul de la deuxième quantité au débit
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CumulQte2Debit
        {
            get { return new DataColumn("CumulQte2Debit", typeof(decimal)); }
        }

        /// <summary>
        /// Cumul de la deuxième quantité au crédit
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn CumulQte2Credit
        {
            get { return new DataColumn("CumulQte2Credit", typeof(decimal)); }
        }

        #endregion

        /// <summary>
        /// Nombre de mouvement
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public virtual DataColumn NbMvt
        {
            // Int32 count of movements behind the totals.
            get { return new DataColumn("NbMvt", typeof(System.Int32)); }
        }

        /// <summary>
        /// Numéro de compte
        /// </summary>
        public virtual DataColumn NumeroCompte
        {
            // The property is NumeroCompte but the column name is "Compte"; rows must be read by
            // the column name, not the property name.
            get { return new DataColumn("Compte", typeof(System.String)); }
        }

        /// <summary>
        /// Id fonctionnel de la période
        /// </summary>
        public virtual DataColumn PeriodeIdFonctionnel
        {
            // The property is PeriodeIdFonctionnel but the column is "IdFonctionnel", a separate
            // value from the PeriodeId Guid.
            get { return new DataColumn("IdFonctionnel", typeof(System.Guid)); }
        }
        #endregion

        #endregion
    }
}
