/*
 * Gives the names and column definitions of the CptExo exchange table; its rows carry DomaineId,
 * DossierId, ExerciceId and CompteId columns alongside the account number and the DtDebutExo and
 * DtFinExo dates. Each property creates a new DataColumn on every read. Read a column once when
 * building a table, then use its ColumnName to find it again.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeCptExo
    {
        public virtual string NomTable { get { return "CptExo"; } }
        public virtual string NomEntite { get { return "EntiteCptExo"; } }

        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(System.Int32)); } }
        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(System.Guid)); } }
        public virtual DataColumn ExerciceId { get { return new DataColumn("ExerciceId", typeof(System.Guid)); } }
        public virtual DataColumn DtDebutExo { get { return new DataColumn("DtDebutExo", typeof(System.DateTime)); } }
        public virtual DataColumn DtFinExo { get { return new DataColumn("DtFinExo", typeof(System.DateTime)); } }
        public virtual DataColumn CompteId { get { return new DataColumn("CompteId", typeof(System.Guid)); } }
        public virtual DataColumn CompteNumero { get { return new DataColumn("CompteNumero", typeof(System.String)); } }
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(System.String)); } }
        /// <summary>
        /// The Boolean flags from here on allow DBNull by default, so a table built from them can
        /// tell an unset flag apart from false.
        /// </summary>
        public virtual DataColumn EstTVADebit { get { return new DataColumn("EstTVADebit", typeof(bool)); } }
        public virtual DataColumn EstLettrable { get { return new DataColumn("EstLettrable", typeof(bool)); } }
        public virtual DataColumn EstLettrEnAuto { get { return new DataColumn("EstLettrEnAuto", typeof(bool)); } }
        /// <summary>
        /// DernierCodeLettr is a String column placed among the Boolean flags.
        /// </summary>
        public virtual DataColumn DernierCodeLettr { get { return new DataColumn("DernierCodeLettr", typeof(System.String)); } }
        public virtual DataColumn EstDetailANNonLettres { get { return new DataColumn("EstDetailANNonLettres", typeof(bool)); } }
        public virtual DataColumn EstPointable { get { return new DataColumn("EstPointable", typeof(bool)); } }
        /// <summary>
        /// IdFonctionnelCycle is a Guid column, so values placed in it are typed as Guid.
        /// </summary>
        public virtual DataColumn IdFonctionnelCycle { get { return new DataColumn("IdFonctionnelCycle", typeof(System.Guid)); } }
        public virtual DataColumn AccesAssistantRapprochement { get { return new DataColumn("AccesAssistantRapprochement", typeof(bool)); } }
    }
}
