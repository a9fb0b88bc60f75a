/*
 * Partner search criteria. Every member is nullable or a reference, so each can be left unset, and
 * MontrerDansListes has three states: true, false or null.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using System;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    public class CriteresPartenaire
    {
        public Guid? IdClient { get; set; }

        public TypePartenaire? TypePartenaire { get; set; }

        public String Denomination { get; set; }

        public String Telephone { get; set; }

        public String CPVille { get; set; }

        public String Code { get; set; }

        public bool? MontrerDansListes { get; set; }

        public string EMail { get; set; }
    }
}
