/*
 * Column layout for an IpaColonneDossier row, tying an IpaDossierFavoriId Guid to an interface
 * type and a column type, both ints, with an order number and a date format string. Every property
 * yields a new DataColumn per read.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeIpaColonneDossier
    {
        public virtual string NomTable => "IpaColonneDossier";
        public virtual string NomConteneur => "IpaColonneDossier";
        public virtual string NomEntite => "EntiteIpaColonneDossier";

        public virtual DataColumn Id => new DataColumn("Id", typeof(System.Guid));
        public virtual DataColumn IpaDossierFavoriId => new DataColumn("IpaDossierFavoriId", typeof(System.Guid));
        public virtual DataColumn IpaTypeInterfaceId => new DataColumn("IpaTypeInterfaceId", typeof(int));
        public virtual DataColumn IpaTypeColonneId => new DataColumn("IpaTypeColonneId", typeof(int));
        /// <summary>
        /// NoOrdre is a plain int position; nothing in this layout enforces uniqueness or a range.
        /// </summary>
        public virtual DataColumn NoOrdre => new DataColumn("NoOrdre", typeof(int));
        public virtual DataColumn FormatDate => new DataColumn("FormatDate", typeof(System.String));
    }
}
