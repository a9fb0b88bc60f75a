/*
 * Extends EchangeAnaLigneAffMvtBase with six column definitions, each built as a new DataColumn on
 * every read. SiteCreation, CollaCreation, ProvenanceEcriId, NoOrdreEcriture and DtCreation use
 * the same names and types as in EchangeEcriAN and EchangeMouvementStockAppro. NoOrdreMvt is added
 * after them.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeAnaLigneAffMvt : EchangeAnaLigneAffMvtBase
    {
        public virtual DataColumn SiteCreation { get { return new DataColumn("SiteCreation", typeof(string)); } }

        public virtual DataColumn CollaCreation { get { return new DataColumn("CollaCreation", typeof(string)); } }

        public virtual DataColumn ProvenanceEcriId { get { return new DataColumn("ProvenanceEcriId", typeof(int)); } }

        public virtual DataColumn NoOrdreEcriture { get { return new DataColumn("NoOrdreEcriture", typeof(int)); } }

        public virtual DataColumn DtCreation { get { return new DataColumn("DtCreation", typeof(DateTime)); } }

        public virtual DataColumn NoOrdreMvt { get { return new DataColumn("NoOrdreMvt", typeof(int)); } }
    }
}
