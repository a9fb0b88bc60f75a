/*
 * Describes the exchange layout that ties a bank statement operation, through
 * OperationReleveBancaireId, to an entry: three virtual names and eight columns, each created
 * fresh on every read.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System.Data;

    using Lanlavik.ServiceModel;

    public class EchangeOperationReleveBancaireEcriture
    {
        public virtual string NomTable { get => "OperationReleveBancaireEcriture"; }

        public virtual string NomConteneur { get => "OperationReleveBancaireEcriture"; }
        
        public virtual string NomEntite { get => "EntiteOperationReleveBancaireEcriture"; }

        public virtual DataColumn OperationReleveBancaireId { get => new DataColumn("OperationReleveBancaireId", typeof(System.Guid)); }

        public virtual DataColumn SiteCreation { get => new DataColumn("SiteCreation", typeof(string)); }

        public virtual DataColumn CollaCreation { get => new DataColumn("CollaCreation", typeof(string)); }

        public virtual DataColumn NoOrdre { get => new DataColumn("NoOrdre", typeof(int)); }

        public virtual DataColumn DtCreation { get => new DataColumn("DtCreation", typeof(System.DateTime)); }

        public virtual DataColumn ProvenanceEcriId { get => new DataColumn("ProvenanceEcriId", typeof(int)); }

        /// <summary>
        /// The column is named "DtDerniereModif", which is shorter than the property. The other
        /// columns reuse their property names, and several of them use the same strings as the
        /// AffectationRglt layout.
        /// </summary>
        public virtual DataColumn DtDerniereModification { get => new DataColumn("DtDerniereModif", typeof(System.DateTime)); }

        public virtual DataColumn EcritureId { get => new DataColumn("EcritureId", typeof(System.Guid)); }
    }
}
