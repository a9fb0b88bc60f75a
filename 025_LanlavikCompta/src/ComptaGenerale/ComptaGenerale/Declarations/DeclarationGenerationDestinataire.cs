/*
 * One recipient of a generated declaration, given as a partner code plus its TypePartenaire value.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    [Serializable]
    [DataContract]
    public class DeclarationGenerationDestinataire
    {
        [DataMember]
        public string CodePartenaire { get; set; }

        [DataMember]
        public TypePartenaire TypePartenaire { get; set; }
    }
}
