/*
 * Describes the columns of the TVA tiers line table of an exchange in the same way as the other
 * column classes. It gives one table name and one property per column. Each getter returns a new
 * DataColumn with its name and CLR type, so the same property can be read again for every
 * DataTable that is built. All members are virtual, so a derived layout can override any name or
 * type.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Colonnes de la table des lignes TVA tiers d'un mouvement ; la clé est l'Id, le mouvement est désigné par ses colonnes d'identifiant fonctionnel.
    /// </summary>
    public class EchangeTVATiers
    {
        public virtual string NomTable { get { return "TVATiers"; } }

        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(System.Guid)); } }
        public virtual DataColumn CodeTVA { get { return new DataColumn("CodeTVA", typeof(System.String)); } }
        public virtual DataColumn CollaCreation { get { return new DataColumn("CollaCreation", typeof(System.String)); } }
        public virtual DataColumn DtCreation { get { return new DataColumn("DtCreation", typeof(System.DateTime)); } }
        public virtual DataColumn EstIgnore { get { return new DataColumn("EstIgnore", typeof(System.Boolean)); } }
        public virtual DataColumn ModeTraitementEncaisId { get { return new DataColumn("ModeTraitementEncaisId", typeof(System.Int32)); } }
        /// <summary>
        /// Base and tax amounts are not stored as one signed value. Each is split into separate
        /// debit and credit Decimal columns, four in all.
        /// </summary>
        public virtual DataColumn MontantHTCredit { get { return new DataColumn("MontantHTCredit", typeof(System.Decimal)); } }
        public virtual DataColumn MontantHTDebit { get { return new DataColumn("MontantHTDebit", typeof(System.Decimal)); } }
        public virtual DataColumn MontantTVACredit { get { return new DataColumn("MontantTVACredit", typeof(System.Decimal)); } }
        public virtual DataColumn MontantTVADebit { get { return new DataColumn("MontantTVADebit", typeof(System.Decimal)); } }
        public virtual DataColumn NbLigneTiers { get { return new DataColumn("NbLigneTiers", typeof(System.Int32)); } }
        /// <summary>
        /// NoOrdreMouvement and NoOrdreEcriture are Int32 order numbers and are separate from the
        /// Guid Id column that keys the row itself.
        /// </summary>
        public virtual DataColumn NoOrdreMouvement { get { return new DataColumn("NoOrdreMouvement", typeof(System.Int32)); } }
        public virtual DataColumn NoOrdreEcriture { get { return new DataColumn("NoOrdreEcriture", typeof(System.Int32)); } }
        public virtual DataColumn ProvenanceEcriId { get { return new DataColumn("ProvenanceEcriId", typeof(System.Int32)); } }
        public virtual DataColumn SiteCreation { get { return new DataColumn("SiteCreation", typeof(System.String)); } }
        public virtual DataColumn Taux { get { return new DataColumn("Taux", typeof(System.Decimal)); } }
    }
}
