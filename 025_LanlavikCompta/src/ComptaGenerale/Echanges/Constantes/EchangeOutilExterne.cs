/*
 * Describes the external tool exchange table with three virtual names and a single string column
 * that is built anew on every read.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeOutilExterne
    {
        public virtual string NomTable => "OutilExterne";

        public virtual string NomConteneur => "OutilExterne";

        public virtual string NomEntite => "EntiteOutilExterne";

        /// <summary>
        /// DossierId fonctionnel
        /// </summary>
        public virtual DataColumn DossierCynebexFactId => new DataColumn("DossierCynebexFactId", typeof(string));
    }
}
