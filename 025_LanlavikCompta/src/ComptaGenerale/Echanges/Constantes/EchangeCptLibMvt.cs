/*
 * Gives the names and columns of the CptLibMvt exchange table. Each label row has its own Guid Id,
 * refers to its account by the Guid CompteId and the String CompteNumero, and carries a String
 * Libelle. Every getter creates a new DataColumn on each read.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeCptLibMvt
    {
        public virtual string NomTable { get { return "CptLibMvt"; } }
        public virtual string NomEntite { get { return "EntiteCptLibMvt"; } }

        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(System.Guid)); } }
        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(System.Int32)); } }
        public virtual DataColumn CompteId { get { return new DataColumn("CompteId", typeof(System.Guid)); } }
        public virtual DataColumn CompteNumero { get { return new DataColumn("CompteNumero", typeof(System.String)); } }
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(System.Guid)); } }
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(System.String)); } }
    }
}
