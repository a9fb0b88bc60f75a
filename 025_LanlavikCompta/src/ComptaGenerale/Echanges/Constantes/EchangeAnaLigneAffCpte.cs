/*
 * Describes the AnaLigneAffCpte exchange table through a table name, an entity name and virtual
 * getters that each construct a fresh, unattached DataColumn on every access. The caller decides
 * which of these columns to add to a DataTable, and in what order. Because each read is a new
 * instance, the same property can feed several tables without the conflict a shared DataColumn
 * would cause.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    using System;
    using System.Data;

    public class EchangeAnaLigneAffCpte
    {

        public virtual string NomTable { get { return "AnaLigneAffCpte"; } }

        public virtual string NomEntite { get { return "EntiteAnaLigneAffCpte"; } }

        /// <summary>
        /// Guid identifier columns (DossierId, CompteId, ExerciceId, AnaAxeId, AnaQteId,
        /// AnaActiviteId) sit alongside string code columns such as CompteNumero, CodeAxe, CodeQte
        /// and CodeActivite. DomaineId is the only integer identifier.
        /// </summary>
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(int)); } }

        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(Guid)); } }

        public virtual DataColumn CompteId { get { return new DataColumn("CompteId", typeof(Guid)); } }

        public virtual DataColumn CompteNumero { get { return new DataColumn("CompteNumero", typeof(string)); } }

        public virtual DataColumn ExerciceId { get { return new DataColumn("ExerciceId", typeof(Guid)); } }

        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(DateTime)); } }

        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(DateTime)); } }

        public virtual DataColumn AnaAxeId { get { return new DataColumn("AnaAxeId", typeof(Guid)); } }

        public virtual DataColumn CodeAxe { get { return new DataColumn("CodeAxe", typeof(string)); } }

        public virtual DataColumn AnaQteId { get { return new DataColumn("AnaQteId", typeof(Guid)); } }

        public virtual DataColumn CodeQte { get { return new DataColumn("CodeQte", typeof(string)); } }

        public virtual DataColumn AnaActiviteId { get { return new DataColumn("AnaActiviteId", typeof(Guid)); } }

        public virtual DataColumn CodeActivite { get { return new DataColumn("CodeActivite", typeof(string)); } }

        public virtual DataColumn CodeDecoupe { get { return new DataColumn("CodeDecoupe", typeof(string)); } }

        public virtual DataColumn Ordre { get { return new DataColumn("Ordre", typeof(int)); } }

        /// <summary>
        /// Prc is decimal, and EstRepartitionProrata is a separate boolean column stored beside it.
        /// </summary>
        public virtual DataColumn Prc { get { return new DataColumn("Prc", typeof(decimal)); } }

        public virtual DataColumn EstRepartitionProrata { get { return new DataColumn("EstRepartitionProrata", typeof(bool)); } }

        public virtual DataColumn DtModif { get { return new DataColumn("DtModif", typeof(DateTime)); } }

    }
}
