/*
 * Describes the address exchange table: its table, container and entity names plus one typed
 * DataColumn per field. Each column property builds a new DataColumn on every read, so callers can
 * add the result to any DataTable; a DataColumn already owned by one table can't be added to
 * another. Everything is virtual, so a subclass may rename the table or retype a column without
 * touching callers.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Répliquotte des attributs de la table IT_ADRESSES.
    /// </summary>
    public class EchangeAdresse
    {
        public virtual string NomTable => "Adresse";

        public virtual string NomConteneur => "Tiers";

        public virtual string NomEntite => "EntiteAdresse";

        /// <summary>
        /// AdresseId is the only Guid column; every other address field is typed as string.
        /// </summary>
        public virtual DataColumn AdresseId => new DataColumn("AdresseId", typeof(System.Guid));

        public virtual DataColumn PaysCodeIso => new DataColumn("PaysCodeIso", typeof(string));

        public virtual DataColumn LibelleAdresse => new DataColumn("LibelleAdresse", typeof(string));

        public virtual DataColumn Complement => new DataColumn("Complement", typeof(string));

        public virtual DataColumn CodePostal => new DataColumn("CodePostal", typeof(string));

        public virtual DataColumn Commune => new DataColumn("Commune", typeof(string));

        public virtual DataColumn CodeInseeCommune => new DataColumn("CodeInseeCommune", typeof(string));

        public virtual DataColumn Departement => new DataColumn("Departement", typeof(string));

        public virtual DataColumn Province => new DataColumn("Province", typeof(string));

        public virtual DataColumn BoitePostale => new DataColumn("BoitePostale", typeof(string));


        public virtual DataColumn CodePostalBureauDistrib => new DataColumn("CodePostalBureauDistrib", typeof(string));

        public virtual DataColumn CommuneBureauDistrib => new DataColumn("CommuneBureauDistrib", typeof(string));


        public virtual DataColumn Cedex => new DataColumn("Cedex", typeof(string));
    }
}
