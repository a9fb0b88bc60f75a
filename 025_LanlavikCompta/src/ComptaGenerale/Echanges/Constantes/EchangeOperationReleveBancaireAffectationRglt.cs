/*
 * Describes the exchange layout linking a bank statement operation to a movement: table, container
 * and entity names, plus seven columns that are each built anew on every read.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System.Data;

    using Lanlavik.ServiceModel;

    public class EchangeOperationReleveBancaireAffectationRglt
    {
        public virtual string NomTable { get => "OperationReleveBancaireAffectationRglt"; }

        public virtual string NomConteneur { get => "OperationReleveBancaireAffectationRglt"; }

        public virtual string NomEntite { get => "EntiteOperationReleveBancaireAffectationRglt"; }

        public virtual DataColumn OperationReleveBancaireId { get => new DataColumn("OperationReleveBancaireId", typeof(System.Guid)); }

        /// <summary>
        /// The properties ending in EcritureMouvement map to the short column names "SiteCreation",
        /// "CollaCreation", "DtCreation" and "ProvenanceEcriId". Only NoOrdreEcritureMouvement
        /// keeps its full name, so look these columns up by these strings, not by property name.
        /// </summary>
        public virtual DataColumn SiteCreationEcritureMouvement { get => new DataColumn("SiteCreation", typeof(string)); }

        public virtual DataColumn CollaCreationEcritureMouvement { get => new DataColumn("CollaCreation", typeof(string)); }

        public virtual DataColumn NoOrdreEcritureMouvement { get => new DataColumn("NoOrdreEcritureMouvement", typeof(int)); }

        public virtual DataColumn DtCreationEcritureMouvement { get => new DataColumn("DtCreation", typeof(System.DateTime)); }

        public virtual DataColumn ProvenanceEcriIdEcritureMouvement { get => new DataColumn("ProvenanceEcriId", typeof(int)); }

        public virtual DataColumn NoOrdreMouvement { get => new DataColumn("NoOrdreMouvement", typeof(int)); }
    }
}
