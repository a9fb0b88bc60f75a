/*
 * Describes the MouvementReleve table: a Guid Id, a Guid link column and fourteen data columns
 * made up of strings, decimals, dates and an order number, each built anew on every read. Several
 * property names differ from the stored column names, so a caller looking up a column in a table
 * should use the ColumnName of the returned object rather than the property name.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeMouvementReleve
    {
        #region table, entitÈ

        public virtual string NomTable
        {
            get { return "MouvementReleve"; }
        }
        public virtual string NomConteneur
        {
            get { return "MouvementReleve"; }
        }
        public virtual string NomEntite
        {
            get { return "EntiteMouvementReleve"; }
        }

        #endregion

        #region donnÈes mÈtier / identifiant

        public virtual DataColumn Id
        {
            get { return new DataColumn("Id", typeof(System.Guid)); }
        }

        #endregion

        #region colonne

        public virtual DataColumn CodeTVA
        {
            get { return new DataColumn("CodeTVA", typeof(string)); }
        }
        /// <summary>
        /// OperationReleveId yields a column named OperationReleveBancaireId, the same text
        /// EchangeLibelleReleveBancaire uses.
        /// </summary>
        public virtual DataColumn OperationReleveId
        {
            get { return new DataColumn("OperationReleveBancaireId", typeof(System.Guid)); }
        }
        public virtual DataColumn NumeroCompteComptable
        {
            get { return new DataColumn("NumeroCompteComptable", typeof(string)); }
        }
        public virtual DataColumn Libelle
        {
            get { return new DataColumn("Libelle", typeof(string)); }
        }
        public virtual DataColumn Numero
        {
            get { return new DataColumn("Numero", typeof(string)); }
        }
        /// <summary>
        /// MontantCredit and MontantDebit are stored as MontantCreditMRb and MontantDebitMRb.
        /// EchangeMvtCreditClientCaisse has its own MontantCredit property whose stored name has no
        /// suffix, so the same property name maps to different columns depending on the class.
        /// </summary>
        public virtual DataColumn MontantCredit
        {
            get { return new DataColumn("MontantCreditMRb", typeof(decimal)); }
        }
        public virtual DataColumn MontantDebit
        {
            get { return new DataColumn("MontantDebitMRb", typeof(decimal)); }
        }
        /// <summary>
        /// The rate and the VAT amounts are decimal columns, so their values keep exact decimal
        /// digits rather than binary floating-point ones.
        /// </summary>
        public virtual DataColumn TauxTva
        {
            get { return new DataColumn("TauxTva", typeof(decimal)); }
        }
        public virtual DataColumn MontantTvaCredit
        {
            get { return new DataColumn("MontantTvaCredit", typeof(decimal)); }
        }
        public virtual DataColumn MontantTvaDebit
        {
            get { return new DataColumn("MontantTvaDebit", typeof(decimal)); }
        }
        /// <summary>
        /// Date1 and Date2 are stored as Dt1 and Dt2.
        /// </summary>
        public virtual DataColumn Date1
        {
            get { return new DataColumn("Dt1", typeof(System.DateTime)); }
        }
        public virtual DataColumn Date2
        {
            get { return new DataColumn("Dt2", typeof(System.DateTime)); }
        }
        /// <summary>
        /// Unlike the dates above, Quantite1 and Quantite2 keep the same names as their properties.
        /// </summary>
        public virtual DataColumn Quantite1
        {
            get { return new DataColumn("Quantite1", typeof(decimal)); }
        }
        public virtual DataColumn Quantite2
        {
            get { return new DataColumn("Quantite2", typeof(decimal)); }
        }
        public virtual DataColumn NoOrdre
        {
            get { return new DataColumn("NoOrdre", typeof(int)); }
        }
        #endregion
    }
}
