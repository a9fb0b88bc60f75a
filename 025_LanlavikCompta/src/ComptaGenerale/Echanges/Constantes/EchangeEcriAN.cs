/*
 * Lays out the EcriAN exchange table with table, container and entity names plus virtual
 * DataColumn getters that each build a new column on each access. Its creation columns share names
 * and types with EchangeMouvementStockAppro.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeEcriAN
    {
        public virtual string NomTable { get { return "EcriAN"; } }

        public virtual string NomConteneur { get { return "EcriAN"; } }

        public virtual string NomEntite { get { return "EntiteEcriAN"; } }

        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }

        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }

        public virtual DataColumn SiteCreation { get { return new DataColumn("SiteCreation", typeof(string)); } }

        public virtual DataColumn CollaCreation { get { return new DataColumn("CollaCreation", typeof(string)); } }

        public virtual DataColumn ProvenanceEcriId { get { return new DataColumn("ProvenanceEcriId", typeof(int)); } }

        public virtual DataColumn NoOrdreEcriture { get { return new DataColumn("NoOrdreEcriture", typeof(int)); } }

        public virtual DataColumn DtCreation { get { return new DataColumn("DtCreation", typeof(System.DateTime)); } }

        /// <summary>
        /// The property ClasseEcritureId produces a column named "ClasseEcri", so row access must
        /// use that name.
        /// </summary>
        public virtual DataColumn ClasseEcritureId { get { return new DataColumn("ClasseEcri", typeof(int)); } }

        public virtual DataColumn EcritureId { get { return new DataColumn("EcritureId", typeof(Guid)); } }
    }
}
