/*
 * Gives the names and column factories of the MouvementModele exchange table. IdMouvementModele
 * and EcritureModeleId are Guid, the same type as the id columns of the other model tables, so
 * rows can be joined on them. Every getter returns a new, unattached DataColumn. Adding the same
 * property twice to one DataTable therefore throws DuplicateNameException.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeMouvementModele
    {
        public virtual string NomTable { get { return "MouvementModele"; } }
        public virtual string NomConteneur { get { return "MouvementModele"; } }
        public virtual string NomEntite { get { return "EntiteMouvementModele"; } }
        public virtual DataColumn IdMouvementModele { get { return new DataColumn("IdMouvementModele", typeof(System.Guid)); } }
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(System.Int32)); } }
        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(System.Guid)); } }
        public virtual DataColumn EcritureModeleId { get { return new DataColumn("EcritureModeleId", typeof(System.Guid)); } }
        /// <summary>
        /// TypeMvtTVAId, ClasseEcriId and QualifiantMvtId are Int32 ids; Numero and NoPiece are
        /// String, and NoOrdre is Int32.
        /// </summary>
        public virtual DataColumn TypeMvtTVAId { get { return new DataColumn("TypeMvtTVAId", typeof(System.Int32)); } }
        public virtual DataColumn ClasseEcriId { get { return new DataColumn("ClasseEcriId", typeof(System.Int32)); } }
        public virtual DataColumn QualifiantMvtId { get { return new DataColumn("QualifiantMvtId", typeof(System.Int32)); } }
        public virtual DataColumn Numero { get { return new DataColumn("Numero", typeof(System.String)); } }
        public virtual DataColumn NoPiece { get { return new DataColumn("NoPiece", typeof(System.String)); } }
        public virtual DataColumn NoOrdre { get { return new DataColumn("NoOrdre", typeof(System.Int32)); } }
        /// <summary>
        /// Debit and credit are separate Decimal columns, so a row can hold 150.00 in MontantDebit
        /// and 0 or DBNull in MontantCredit; no sign convention is applied here.
        /// </summary>
        public virtual DataColumn MontantDebit { get { return new DataColumn("MontantDebit", typeof(System.Decimal)); } }
        public virtual DataColumn MontantCredit { get { return new DataColumn("MontantCredit", typeof(System.Decimal)); } }
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(System.String)); } }
        public virtual DataColumn Compte { get { return new DataColumn("Compte", typeof(System.String)); } }
        /// <summary>
        /// TauxTVA is Decimal, so a rate such as 5.5 stays exact, while CodeTVA and CodeProduit are
        /// String.
        /// </summary>
        public virtual DataColumn TauxTVA { get { return new DataColumn("TauxTVA", typeof(System.Decimal)); } }
        public virtual DataColumn CodeTVA { get { return new DataColumn("CodeTVA", typeof(System.String)); } }
        public virtual DataColumn CodeProduit { get { return new DataColumn("CodeProduit", typeof(System.String)); } }
        /// <summary>
        /// Date1 and Date2 are two numbered DateTime columns, and Quantite1 to Quantite5 below are
        /// five numbered Decimal columns.
        /// </summary>
        public virtual DataColumn Date1 { get { return new DataColumn("Date1", typeof(System.DateTime)); } }
        public virtual DataColumn Date2 { get { return new DataColumn("Date2", typeof(System.DateTime)); } }
        public virtual DataColumn Quantite1 { get { return new DataColumn("Quantite1", typeof(decimal)); } }
        public virtual DataColumn Quantite2 { get { return new DataColumn("Quantite2", typeof(decimal)); } }
        public virtual DataColumn Quantite3 { get { return new DataColumn("Quantite3", typeof(decimal)); } }
        public virtual DataColumn Quantite4 { get { return new DataColumn("Quantite4", typeof(decimal)); } }
        public virtual DataColumn Quantite5 { get { return new DataColumn("Quantite5", typeof(decimal)); } }
    }
}
