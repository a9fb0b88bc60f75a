/*
 * Gives the names and column definitions of the AnaQuantite exchange table. Each property returns
 * a new DataColumn whose name equals the property name. Callers build a table by adding the
 * properties they need and read rows back by ColumnName.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeAnaQuantite
    {
        public virtual string NomTable { get { return "AnaQuantite"; } }
        public virtual string NomConteneur { get { return "AnaQuantite"; } }
        public virtual string NomEntite { get { return "EntiteAnaQuantite"; } }
        /// <summary>
        /// Comparing two reads of the same property with == gives false, because each read is a new
        /// object; compare ColumnName instead.
        /// </summary>
        public virtual DataColumn Code { get { return new DataColumn("Code", typeof(System.String)); } }
        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }
        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(System.String)); } }
        public virtual DataColumn Unite { get { return new DataColumn("Unite", typeof(System.String)); } }
        public virtual DataColumn Format { get { return new DataColumn("Format", typeof(System.String)); } }
        public virtual DataColumn CalculAutoFormule { get { return new DataColumn("CalculAutoFormule", typeof(System.Boolean)); } }
        public virtual DataColumn FormuleCalcul { get { return new DataColumn("FormuleCalcul", typeof(System.String)); } }
        public virtual DataColumn EstCumulable { get { return new DataColumn("EstCumulable", typeof(System.Boolean)); } }
        /// <summary>
        /// NoQteV12 is the only Int32 column here; the rest are String, DateTime or Boolean.
        /// </summary>
        public virtual DataColumn NoQteV12 { get { return new DataColumn("NoQteV12", typeof(System.Int32)); } }
        public virtual DataColumn CodeQteReprise { get { return new DataColumn("CodeQteReprise", typeof(System.String)); } }
    }
}
