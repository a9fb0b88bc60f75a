/*
 * Describes the exchange layout of a bank-account record: a table name, a container name and an
 * entity name, then one property per column giving its name and .NET type. Every column property
 * builds a fresh DataColumn on each read, so the same property can be added to several DataTables
 * without the ArgumentException raised when a column already belongs to another table. Being
 * virtual, any property can be overridden to rename or retype a column.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeCompteBancaire
    {
        public virtual string NomTable => "CompteBancaire";
        public virtual string NomConteneur => "CompteBancaire";
        public virtual string NomEntite => "EntiteCompteBancaire";

        public virtual DataColumn Id => new DataColumn("Id", typeof(System.Guid));
        public virtual DataColumn CodeBanque => new DataColumn("CodeBanque", typeof(string));
        public virtual DataColumn CodeGuichet => new DataColumn("CodeGuichet", typeof(string));
        public virtual DataColumn NumeroCompte => new DataColumn("NumeroCompte", typeof(string));
        public virtual DataColumn CleRib => new DataColumn("CleRib", typeof(string));
        /// <summary>
        /// The column name is "Iban", differing in case from the property, so lookups by name
        /// should use the string given here.
        /// </summary>
        public virtual DataColumn IBan => new DataColumn("Iban", typeof(string));
        public virtual DataColumn CodeBic => new DataColumn("CodeBic", typeof(string));
        public virtual DataColumn TiersId => new DataColumn("TiersId", typeof(System.Guid));
        public virtual DataColumn Domiciliation => new DataColumn("Domiciliation", typeof(string));
        public virtual DataColumn Titulaire => new DataColumn("Titulaire", typeof(string));
        public virtual DataColumn DateCloture => new DataColumn("DateCloture", typeof(System.DateTime));
        public virtual DataColumn Libelle => new DataColumn("Libelle", typeof(string));
        public virtual DataColumn NumeroContrat => new DataColumn("NumeroContrat", typeof(string));
        public virtual DataColumn CountryId => new DataColumn("CountryId", typeof(System.String));
        public virtual DataColumn NormeSEPA => new DataColumn("NormeSEPA", typeof(int));
        public virtual DataColumn EstDefaut => new DataColumn("EstDefaut", typeof(bool));
        public virtual DataColumn DateDesactivation => new DataColumn("DateDesactivation", typeof(System.DateTime));
    }
}
