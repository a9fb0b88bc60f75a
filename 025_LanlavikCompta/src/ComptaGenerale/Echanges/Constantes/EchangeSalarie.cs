/*
 * Column layout for a Salarie record, with a PersonnePhysiqueTiersId Guid, a code, an account
 * number and an int TypePerimetreOrigine; each property returns a new DataColumn.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeSalarie
    {
        public virtual string NomTable => "Salarie";
        /// <summary>
        /// A second table name is given for account links, and the container below is "Tiers", not
        /// "Salarie".
        /// </summary>
        public virtual string NomTableLiensComptes => "LiensComptesSalarie";
        public virtual string NomConteneur => "Tiers";
        public virtual string NomEntite => "EntiteSalarie";

        public virtual DataColumn PersonnePhysiqueTiersId => new DataColumn("PersonnePhysiqueTiersId", typeof(Guid));
        public virtual DataColumn Code => new DataColumn("Code", typeof(string));
        public virtual DataColumn NumeroCompte => new DataColumn("NumeroCompte", typeof(string));
        public virtual DataColumn TypePerimetreOrigine => new DataColumn("TypePerimetreOrigine", typeof(int));
    }
}
