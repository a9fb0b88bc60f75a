using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Business partner of the firm (client, supplier, both or other), keyed by Id and queryable
    /// under "DPPartenaire". TypePartenaire holds a single-letter code and CodePartenaire may be
    /// empty, so neither can be relied on as a unique key. The agreement and convention dates are
    /// not nullable; a partner with no agreement or convention carries DateTime.MinValue there, so
    /// callers must test for that value rather than for null. PartenaireExos may arrive null as
    /// well as empty, and both cases should be handled before iterating. Coordinates and address
    /// are nested records that may also be absent.
    /// </summary>
    [DataContract]
    [MappingName(Name = "DPPartenaire")]
    [Queryable(Value = true)]
    public class DPPartenaire
    {
        /// <summary>
        /// Identifiant du DPPartenaire
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }
        /// <summary>
        /// Code du partenaire<br></br>
        /// Peut être vide
        /// </summary>
        [DataMember]
        [MappingName(Name = "CodePartenaire")]
        public string CodePartenaire { get; set; }

        /// <summary>
        /// Type du partenaire :<br></br>
        // - C : Client<br></br>
        // - F : Fournisseur<br></br>
        // - A : Les deux<br></br>
        // - E : Autre
        /// </summary>
        [DataMember]
        [MappingName(Name = "TypePartenaire")]
        public string TypePartenaire { get; set; }

        /// <summary>
        /// Nom du partenaire<br></br>
        /// ou raison sociale si partenaire est de type société
        /// </summary>
        [DataMember]
        [MappingName(Name = "NomPartenaire")]
        public string NomPartenaire { get; set; }

        /// <summary>
        /// Prénom du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "PrenomPartenaire")]
        public string PrenomPartenaire { get; set; }

        /// <summary>
        /// Intitulé interne du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "NomIntervPartenaire")]
        public string NomIntervPartenaire { get; set; }
        /// <summary>
        /// Numéro siret du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "NumeroSiret")]
        public string NumeroSiret { get; set; }
        /// <summary>
        /// Profession du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "Profession")]
        public string Profession { get; set; }
        /// <summary>
        /// Numéro de l'agrément du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "NumeroAgrement")]
        public string NumeroAgrement { get; set; }
        /// <summary>
        /// Date de création de l'agrément du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "DateAgrement")]
        public DateTime DateAgrement { get; set; }
        /// <summary>
        /// Type de la convention du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "LibelleTypeConvention")]
        public string LibelleTypeConvention { get; set; }
        /// <summary>
        /// Date de début de la convention du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "DateDebutConvention")]
        public DateTime DateDebutConvention { get; set; }
        /// <summary>
        /// Date de fin de la convention du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "DateFinConvention")]
        public DateTime DateFinConvention { get; set; }
        /// <summary>
        /// Code de la banque du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "CodeBanque")]
        public string CodeBanque { get; set; }
        /// <summary>
        /// Coordonnées du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "CoordPartenaire")]
        public DPCoordonnees CoordPartenaire { get; set; }
        /// <summary>
        /// Adresse du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "AdrPartenaire")]
        public DPAdresse AdrPartenaire { get; set; }
        /// <summary>
        /// Exonérations du partenaire
        /// </summary>
        [DataMember]
        [MappingName(Name = "PartenaireExos")]
        public List<DPPartenaireExo> PartenaireExos { get; set; }
    }
}
