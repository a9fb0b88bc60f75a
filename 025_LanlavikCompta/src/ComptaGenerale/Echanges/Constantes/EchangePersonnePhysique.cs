/*
 * Extends the EchangeTiers layout for natural persons. It overrides the table and entity names and
 * adds six columns, each created fresh on every read.
 */
using System.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangePersonnePhysique : EchangeTiers
    {
        /// <summary>
        /// NomConteneur is not overridden here, so it keeps whatever EchangeTiers returns while the
        /// table and entity names change.
        /// </summary>
        public override string NomTable { get => "PersonnePhysique"; }

        public override string NomEntite { get => "EntitePersonnePhysique"; }

        public virtual DataColumn DateDescription { get => new DataColumn("DateDescription", typeof(System.DateTime)); }

        public virtual DataColumn Prenom { get => new DataColumn("Prenom", typeof(string)); }

        public virtual DataColumn NomNaissance { get => new DataColumn("NomNaissance", typeof(string)); }

        public virtual DataColumn NomUsage { get => new DataColumn("NomUsage", typeof(string)); }

        public virtual DataColumn AdresseId { get => new DataColumn("AdresseId", typeof(System.Guid)); }

        public virtual DataColumn CodeTitre { get => new DataColumn("CodeTitre", typeof(string)); }
    }
}
