namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using Lanlavik.Data.AdvancedFilter;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The KnownType list lets the serializer accept these parameter types inside the FilterElement
    /// conditions; a new type used there must be added or deserialization fails.
    /// </summary>
    [KnownType(typeof(CFGIP.General.Parametres.Tiers.CategorieService))]
    [KnownType(typeof(CFGIP.General.Parametres.Tiers.Activite))]
    [KnownType(typeof(CFGIP.General.Parametres.Tiers.CategorieJuridique))]
    [KnownType(typeof(CFGIP.General.Parametres.Tiers.TypeDenomination))]
    [KnownType(typeof(CFGIP.General.Parametres.Tiers.RegimeFiscal))]
    [KnownType(typeof(CFGIP.General.Parametres.Tiers.CategorieRevenu))]
    [DataContract]
    public class TableauBordCondition
    {
        /// <summary>
        /// Obtient ou définit le domaine où est ran
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Obtient ou défini le tableau de bord cble de la condition
        /// </summary>
        [DataMember]
        public Guid TableauBordId { get; set; }

        /// <summary>
        /// Obtient ou défini les conditions lié a cette consition extraite des criteres disponibles dans les pereimtre
        /// </summary>
        [DataMember]
        public List<FilterElement> Condition { get; set; }

    }
}
