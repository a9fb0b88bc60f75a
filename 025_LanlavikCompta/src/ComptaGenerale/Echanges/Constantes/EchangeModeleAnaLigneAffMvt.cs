/*
 * Gives the names and columns of the ModeleAnaLigneAffMvt exchange table. MouvementModeleId has
 * the same Guid type as IdMouvementModele in EchangeMouvementModele, so the two can be matched
 * directly. Ordre is an Int32 column, so it sorts numerically, with 2 before 10, rather than as
 * text.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeModeleAnaLigneAffMvt
    {
        public virtual string NomTable { get { return "ModeleAnaLigneAffMvt"; } }
        public virtual string NomConteneur { get { return "ModeleAnaLigneAffMvt"; } }
        public virtual string NomEntite { get { return "EntiteModeleAnaLigneAffMvt"; } }
        public virtual DataColumn MouvementModeleId { get { return new DataColumn("MouvementModeleId", typeof(System.Guid)); } }
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(System.Int32)); } }
        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(System.Guid)); } }
        public virtual DataColumn Ordre { get { return new DataColumn("Ordre", typeof(System.Int32)); } }
        /// <summary>
        /// CodeAxe, CodeActivite and CodeDecoupe are String codes, the same type as Code in
        /// EchangeAnaAxe and EchangeAnaActivite.
        /// </summary>
        public virtual DataColumn CodeAxe { get { return new DataColumn("CodeAxe", typeof(System.String)); } }
        public virtual DataColumn CodeActivite { get { return new DataColumn("CodeActivite", typeof(System.String)); } }
        public virtual DataColumn CodeDecoupe { get { return new DataColumn("CodeDecoupe", typeof(System.String)); } }
        /// <summary>
        /// Prc is Decimal, so a value such as 33.33 is stored exactly instead of as a binary
        /// fraction.
        /// </summary>
        public virtual DataColumn Prc { get { return new DataColumn("Prc", typeof(System.Decimal)); } }
        public virtual DataColumn EstRepartitionProrata { get { return new DataColumn("EstRepartitionProrata", typeof(bool)); } }
        public virtual DataColumn CodeQuantite { get { return new DataColumn("CodeQuantite", typeof(System.String)); } }
    }
}
