/*
 * Describes analytic allocation lines for exchange: a base class holds the shared columns and a
 * subclass adds a link to a statement movement. Every column getter returns a fresh DataColumn, so
 * repeated reads never share one instance across tables.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Unlike most other descriptors here, this one declares no NomConteneur.
    /// </summary>
    public class EchangeAnaLigneAffMvtBase
    {
        public virtual string NomTable => "AnaLigneAffMvt";

        public virtual string NomEntite => "EntiteAnaLigneAffMvt";

        public virtual DataColumn CodeAxe => new DataColumn("CodeAxe", typeof(string));
        public virtual DataColumn Ordre => new DataColumn("Ordre", typeof(int));
        public virtual DataColumn DtDebutExo => new DataColumn("DtDebutExo", typeof(System.DateTime));
        public virtual DataColumn DtFinExo => new DataColumn("DtFinExo", typeof(System.DateTime));
        public virtual DataColumn CodeActi => new DataColumn("CodeActi", typeof(string));
        public virtual DataColumn CodeDecoupe => new DataColumn("CodeDecoupe", typeof(string));
        public virtual DataColumn CodeQte => new DataColumn("CodeQte", typeof(string));
        public virtual DataColumn Prc => new DataColumn("Prc", typeof(decimal));
        public virtual DataColumn RadActivite => new DataColumn("RadActivite", typeof(string));
        public virtual DataColumn RadDecoupe => new DataColumn("RadDecoupe", typeof(string));
        public virtual DataColumn EstRepartitionProrata => new DataColumn("EstRepartitionProrata", typeof(bool));
        public virtual DataColumn DtModif => new DataColumn("DtModif", typeof(System.DateTime));
    }
    /// <summary>
    /// Inherits every base column and the base NomTable and NomEntite unchanged, and adds only the
    /// Guid MouvementReleveId column.
    /// </summary>
    public class EchangeAnaLigneAffMvtReleve: EchangeAnaLigneAffMvtBase
    {
        /// <summary>
        /// Id Mouvement caisse
        /// </summary>
        public virtual DataColumn MouvementReleveId => new DataColumn("MouvementReleveId", typeof(System.Guid));
    }
}
