/*
 * Gives the names and columns of the CptCommentaire exchange table, and creates each column anew
 * on every read. A row refers to its account both by the Guid CompteId and by the String
 * CompteNumero. No container name is defined for this table.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeCptCommentaire
    {
        public virtual string NomTable { get { return "CptCommentaire"; } }
        public virtual string NomEntite { get { return "EntiteCptCommentaire"; } }

        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(System.Guid)); } }
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(System.Int32)); } }
        public virtual DataColumn CompteId { get { return new DataColumn("CompteId", typeof(System.Guid)); } }
        public virtual DataColumn CompteNumero { get { return new DataColumn("CompteNumero", typeof(System.String)); } }
        public virtual DataColumn Commentaire { get { return new DataColumn("Commentaire", typeof(System.String)); } }
    }
}
