/*
 * One version of a form. It extends GeVersionBase with whether the form accepts a document header
 * and footer, a summary flag, two image names, an optional language, module rights and its
 * business class tables.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [DataContract]
    public class VersionForme : GeVersionBase
    {
        [DataMember]
        public bool AccepteHautDocument { get; set; }
        [DataMember]
        public bool AccepteBasDocument { get; set; }
        [DataMember]
        public bool EstSommaire { get; set; }
        [DataMember]
        public string Image1 { get; set; }
        [DataMember]
        public string Image2 { get; set; }
        /// <summary>
        /// Nullable, so a version may have no language set.
        /// </summary>
        [DataMember]
        public LangueApplication? LangueId { get; set; }

        [DataMember]
        public List<string> DroitModule { get; set; }

        /// <summary>
        /// Liste de tableaux d'une feuille de travail.
        /// </summary>
        [DataMember]
        public List<VersionFormeClasseMetier> ClasseMetier { get; set; }
    }
}
