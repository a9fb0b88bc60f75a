/*
 * Gives the names and typed columns of the AnaAxe exchange table, and builds each column fresh on
 * every read. All members are virtual, so a subclass can change a name or type for every caller
 * that goes through an instance.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeAnaAxe
    {
        public virtual string NomTable { get { return "AnaAxe"; } }
        public virtual string NomConteneur { get { return "AnaAxe"; } }
        public virtual string NomEntite { get { return "EntiteAnaAxe"; } }
        public virtual DataColumn Code { get { return new DataColumn("Code", typeof(string)); } }
        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }
        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(string)); } }
        /// <summary>
        /// Ordre is Int32: a value such as "3" set on a row is converted to 3, and a value that
        /// cannot be converted makes the row assignment throw ArgumentException.
        /// </summary>
        public virtual DataColumn Ordre { get { return new DataColumn("Ordre", typeof(int)); } }
        public virtual DataColumn CodeActNonAffecte { get { return new DataColumn("CodeActNonAffecte", typeof(string)); } }
        public virtual DataColumn EstStructure { get { return new DataColumn("EstStructure", typeof(bool)); } }
        public virtual DataColumn EstAffectationMvt { get { return new DataColumn("EstAffectationMvt", typeof(bool)); } }
    }
}
