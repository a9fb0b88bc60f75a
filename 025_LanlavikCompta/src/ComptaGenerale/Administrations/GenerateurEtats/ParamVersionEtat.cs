/*
 * Version parameters of a state. They extend GeVersionBase with a domain characteristic Guid, two
 * ParamCaracteristiqueEtat lists, standard and domain visibility conditions held as FilterElement
 * lists, and the tables and annexes of a summary state.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data.AdvancedFilter;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// The KnownType list lets DataContractSerializer handle these six CFGIP tier parameter types
    /// wherever they appear behind a base-typed or object-typed member in the graph. VersionEtat
    /// declares the same six.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu))]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.RegimeFiscal))]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination))]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique))]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService))]
    [KnownType(typeof(Lanlavik.CFGIP.General.Parametres.Tiers.Activite))]
    public class ParamVersionEtat : GeVersionBase
    {
        [DataMember]
        public Guid CaracteristiqueDomaineId { get; set; }

        [DataMember]
        public List<ParamCaracteristiqueEtat> CaracteristiqueEtat { get; set; }

        [DataMember]
        public List<ParamCaracteristiqueEtat> GenerationEtat { get; set; }

        /// <summary>
        /// Standard and domain conditions are kept in separate lists, whereas VersionEtat has a
        /// single ListeConditionVisibilite.
        /// </summary>
        [DataMember]
        public List<FilterElement> ListeConditionVisibiliteStandard { get; set; }

        [DataMember]
        public List<FilterElement> ListeConditionVisibiliteDomaine { get; set; }

        /// <summary>
        /// Liste des tableaux et annexes d'un état de synthèse.
        /// </summary>
        [DataMember]
        public List<EtatForme> ListeEtatForme { get; set; }

    }
}
