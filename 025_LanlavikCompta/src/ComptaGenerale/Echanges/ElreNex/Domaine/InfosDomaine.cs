/*
 * In-process description of a domain. Unlike the JSON DTOs next to it, it carries no JsonProperty
 * attributes and uses typed enums for the structure, the licence and the synchro types.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    public class InfosDomaine
    {
        public string ClientId { get; set; }

        public int DomaineId { get; set; }

        /// <summary>
        /// Siret is a string here, while InfosDomainePost and InfosDomaineReponse hold it as a
        /// ulong, so moving a value between them needs a conversion; leading zeros survive only in
        /// this string form.
        /// </summary>
        public string Siret { get; set; }

        public string NomEntite { get; set; }

        public TypeStructure? TypeStructure { get; set; }

        public ModeFonctionnementApplication TypeLicence { get; set; }

        public List<TypeSynchro> ListeTypeSynchro { get; set; }

        public bool PossedeUtilisateurAdmin { get; set; }

        public bool EstDomaineCreeElreNex { get; set; }

        /// <summary>
        /// Indique si le support PFD est actif sur le domaine.
        /// </summary>
        public bool EstPfdActive { get; set; }
    }
}
