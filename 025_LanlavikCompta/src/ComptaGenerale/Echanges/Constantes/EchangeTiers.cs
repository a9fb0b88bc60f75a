/*
 * Column layout for Tiers export data: Guid identifiers for the tiers, its CoordonneesId and the
 * export record, plus three string identification fields. Each property yields a new DataColumn.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeTiers
    {
        public virtual string NomTable => "Tiers";
        public virtual string NomConteneur => "Tiers";
        public virtual string NomEntite => "EntiteTiers";
        public virtual DataColumn TiersId => new DataColumn("TiersId", typeof(Guid));
        public virtual DataColumn CoordonneesId => new DataColumn("CoordonneesId", typeof(Guid));
        public virtual DataColumn TiersExportId => new DataColumn("TiersExportId", typeof(Guid));
        public virtual DataColumn TiersExportNrIdentification => new DataColumn("TiersExportNrIdentification", typeof(string));
        public virtual DataColumn TiersExportAutreIdentifiant => new DataColumn("TiersExportAutreIdentifiant", typeof(string));
        /// <summary>
        /// The column name is spelled "TiersExportTypeidentifiant", with a lowercase i, unlike the
        /// property.
        /// </summary>
        public virtual DataColumn TiersExportTypeIdentifiant => new DataColumn("TiersExportTypeidentifiant", typeof(string));
    }
}
