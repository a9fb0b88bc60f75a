/*
 * Gives the table and entity names and the column factories for the CptDonneeExtraCompta rows
 * attached to an account. Each getter returns a fresh DataColumn, so two reads of one property are
 * different objects. Adding both reads to one DataTable throws DuplicateNameException.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeCptDonneeExtraCompta
    {
        public virtual string NomTable { get { return "CptDonneeExtraCompta"; } }
        public virtual string NomEntite { get { return "EntiteCptDonneeExtraCompta"; } }

        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(System.Guid)); } }
        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(System.Guid)); } }
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(System.Int32)); } }
        public virtual DataColumn CompteId { get { return new DataColumn("CompteId", typeof(System.Guid)); } }
        public virtual DataColumn CompteNumero { get { return new DataColumn("CompteNumero", typeof(System.String)); } }
        /// <summary>
        /// A row carries both the Guid ExerciceId and the DateTime columns DtDebutExo and DtFinExo,
        /// so a reader can select rows by either form.
        /// </summary>
        public virtual DataColumn ExerciceId { get { return new DataColumn("ExerciceId", typeof(System.Guid)); } }
        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }
        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(System.String)); } }
        public virtual DataColumn Unite { get { return new DataColumn("Unite", typeof(System.String)); } }
        /// <summary>
        /// TypeAutreDonneeCptId is Int32; EstCumulable and EstSaisie are Boolean and allow DBNull
        /// by default.
        /// </summary>
        public virtual DataColumn TypeAutreDonneeCptId { get { return new DataColumn("TypeAutreDonneeCptId", typeof(System.Int32)); } }
        public virtual DataColumn EstCumulable { get { return new DataColumn("EstCumulable", typeof(System.Boolean)); } }
        public virtual DataColumn Format { get { return new DataColumn("Format", typeof(System.String)); } }
        public virtual DataColumn EstSaisie { get { return new DataColumn("EstSaisie", typeof(System.Boolean)); } }
    }
}
