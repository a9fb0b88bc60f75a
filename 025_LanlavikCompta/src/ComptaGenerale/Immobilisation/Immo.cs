/*
 * Serializable description of a fixed asset. It holds an identity, label, account, establishment
 * and end-of-amortization date. It also holds the list of AmortissementImmo entries and the
 * engine's calculation criteria for the plan. Two optional blocks describe vehicle TVTS data and
 * property tax. These nested objects are held by reference, so any of them can be null when the
 * sender does not supply it.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisation
{
    [DataContract()]
    public class Immo
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public string Compte { get; set; }

        [DataMember]
        public string Etablissement { get; set; }

        /// <summary>
        /// DateFinAmort is a non-nullable DateTime, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        [DataMember]
        public DateTime DateFinAmort { get; set; }

        [DataMember]
        public List<AmortissementImmo> Amortissement { get; set; }

        [DataMember]
        public Lanlavik.Compta.MoteurComptable.Immobilisation.CriteresCalculImmoComptable CriteresCalculPlan { get; set; }

        [DataMember]
        public InfoTVTS InfosTVTS { get; set; }

        /// <summary>
        /// Informations de la taxe fonciere de l'immobilisation
        /// </summary>
        [DataMember]
        public TaxeFonciereComptable InfoTaxeFonciere { get; set; }
    }

    /// <summary>
    /// Both members are nullable, so a missing rental value or a missing subject flag stays
    /// distinct from zero and false.
    /// </summary>
    [DataContract()]
    public class TaxeFonciereComptable
    {
        [DataMember]
        public decimal? MontantValeurLocative { get; set; }

        /// <summary>
        /// soumis a taxe fonciere
        /// </summary>
        [DataMember]
        public bool? SoumisTaxeFonciere { get; set; }
    }

    /// <summary>
    /// Nearly every member is nullable, so unknown vehicle data is not confused with zero or false.
    /// CategorieVehicule is the exception and always holds an enum value, zero when unset.
    /// </summary>
    [DataContract()]
    public class InfoTVTS
    {
        [DataMember]
        public bool? AssujettiTVTS { get; set; }

        [DataMember]
        public DateTime? DateImmatriculation { get; set; }

        [DataMember]
        public string ImmatriculationVehicule { get; set; }

        [DataMember]
        public int? PuissanceFiscaleVehicule { get; set; }

        [DataMember]
        public int? TauxEmissionCO2 { get; set; }

        [DataMember]
        public Lanlavik.Compta.ComptaGenerale.Contrat.EnumSourceEnergieVehicule? SourceEnergie { get; set; }

        [DataMember]
        public String Marque { get; set; }

        [DataMember]
        public String Genre { get; set; }

        [DataMember]
        public String DesignationCommerciale { get; set; }

        [DataMember]
        public bool? ObjetReceptionIntraCommunautaire { get; set; }

        [DataMember]
        public string TypeCarrosserie { get; set; }

        /// <summary>
        /// Two optional contract ids: the contract this asset was acquired to replace, and the
        /// contract that replaces it.
        /// </summary>
        [DataMember]
        public Guid? AcquisEnRemplacementDeContratId { get; set; }

        [DataMember]
        public Guid? RemplaceParContratId { get; set; }

        [DataMember]
        public Lanlavik.Compta.ComptaGenerale.Contrat.EnumCategorieVehicule CategorieVehicule { get; set; }
    }
}
