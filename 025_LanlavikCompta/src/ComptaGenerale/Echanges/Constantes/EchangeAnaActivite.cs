/*
 * Defines the names and typed columns of the AnaActivite exchange table: three strings name the
 * table, its container and its entity, and each remaining property builds a DataColumn with a
 * fixed name and type. Every getter returns a new, unattached column, so a caller can add it to
 * any DataTable. Reading the same property twice yields two different objects that share one name.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeAnaActivite
    {
        public virtual string NomTable { get { return "AnaActivite"; } }
        public virtual string NomConteneur { get { return "AnaActivite"; } }
        public virtual string NomEntite { get { return "EntiteAnaActivite"; } }
        public virtual DataColumn CodeAxe { get { return new DataColumn("CodeAxe", typeof(System.String)); } }
        public virtual DataColumn Code { get { return new DataColumn("Code", typeof(System.String)); } }
        public virtual DataColumn Decoupe { get { return new DataColumn("Decoupe", typeof(System.String)); } }
        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }
        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(System.String)); } }
        /// <summary>
        /// EstAffectable and the three Boolean columns after it allow DBNull by default, so an
        /// absent flag reads as DBNull rather than false.
        /// </summary>
        public virtual DataColumn EstAffectable { get { return new DataColumn("EstAffectable", typeof(System.Boolean)); } }
        public virtual DataColumn RepriseGroupesSousActivites { get { return new DataColumn("RepriseGroupesSousActivites", typeof(System.Boolean)); } }
        public virtual DataColumn EstStructure { get { return new DataColumn("EstStructure", typeof(System.Boolean)); } }
        public virtual DataColumn CreationSousActiviteAutorisee { get { return new DataColumn("CreationSousActiviteAutorisee", typeof(System.Boolean)); } }
        public virtual DataColumn CodeActiRef { get { return new DataColumn("CodeActiRef", typeof(System.String)); } }
    }
}
