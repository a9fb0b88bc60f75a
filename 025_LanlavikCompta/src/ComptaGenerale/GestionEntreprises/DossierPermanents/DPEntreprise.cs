using Data = Lanlavik.Data;
using Lanlavik.Compta.Common.DonneeParametrees;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Entité DP Entreprise
    /// </summary>
    [MappingName(Name = "DPEntreprise"), Queryable(Value = true)]
    [DataContract]
    public class DPEntreprise
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember, Data.Key]
        public System.Guid Id { get; set; }

        /// <summary>
        /// CodeActivite
        /// </summary>
        [DataMember, MappingName(Name = "CodeActivite")]
        public string CodeActivite { get; set; }

        /// <summary>
        /// CodeAPE2
        /// </summary>
        [DataMember, MappingName(Name = "CodeAPE2")]
        public string CodeAPE2 { get; set; }

        /// <summary>
        /// CodeCategorieRevenu
        /// </summary>
        [DataMember, MappingName(Name = "CodeCategorieRevenu")]
        public string CodeCategorieRevenu { get; set; }

        /// <summary>
        /// CodeCategorieService
        /// </summary>
        [DataMember, MappingName(Name = "CodeCategorieService")]
        public string CodeCategorieService { get; set; }

        /// <summary>
        /// CodeCPF
        /// </summary>
        [DataMember, MappingName(Name = "CodeCPF")]
        public string CodeCPF { get; set; }

        /// <summary>
        /// CodeFormeJuridique
        /// </summary>
        [DataMember, MappingName(Name = "CodeFormeJuridique")]
        public string CodeFormeJuridique { get; set; }

        /// <summary>
        /// FormeSocietaire
        /// </summary>
        [DataMember, MappingName(Name = "FormeSocietaire")]
        public Nullable<bool> FormeSocietaire { get; set; }

        /// <summary>
        /// CodeRegimeFiscal
        /// </summary>
        [DataMember, MappingName(Name = "CodeRegimeFiscal")]
        public string CodeRegimeFiscal { get; set; }

        /// <summary>
        /// DateRCS
        /// </summary>
        [DataMember, MappingName(Name = "DateRCS")]
        public Nullable<DateTime> DateRCS { get; set; }

        /// <summary>
        /// DateRM
        /// </summary>
        [DataMember, MappingName(Name = "DateRM")]
        public Nullable<DateTime> DateRM { get; set; }

        /// <summary>
        /// LibelleActiviteExercee
        /// </summary>
        [DataMember, MappingName(Name = "LibelleActiviteExercee")]
        public string LibelleActiviteExercee { get; set; }

        /// <summary>
        /// LibelleActivite
        /// </summary>
        [DataMember, MappingName(Name = "LibelleActivite")]
        public string LibelleActivite { get; set; }

        /// <summary>
        /// LibelleCodeAPE2
        /// </summary>
        [DataMember, MappingName(Name = "LibelleCodeAPE2")]
        public string LibelleCodeAPE2 { get; set; }

        /// <summary>
        /// LibelleCategorieRevenu
        /// </summary>
        [DataMember, MappingName(Name = "LibelleCategorieRevenu")]
        public string LibelleCategorieRevenu { get; set; }

        /// <summary>
        /// CategorieService
        /// </summary>
        [DataMember, MappingName(Name = "LibelleCategorieService")]
        public string CategorieService { get; set; }

        /// <summary>
        /// LibelleCPF
        /// </summary>
        [DataMember, MappingName(Name = "LibelleCPF")]
        public string LibelleCPF { get; set; }

        /// <summary>
        /// LibelleFormeJuridique
        /// </summary>
        [DataMember, MappingName(Name = "LibelleFormeJuridique")]
        public string LibelleFormeJuridique { get; set; }

        /// <summary>
        /// LibelleRegimeFiscal
        /// </summary>
        [DataMember, MappingName(Name = "LibelleRegimeFiscal")]
        public string LibelleRegimeFiscal { get; set; }

        /// <summary>
        /// LibelleTypeDossier
        /// </summary>
        [DataMember, MappingName(Name = "LibelleTypeDossier")]
        public string LibelleTypeDossier { get; set; }

        /// <summary>
        /// LieuRCS
        /// </summary>
        [DataMember, MappingName(Name = "LieuRCS")]
        public string LieuRCS { get; set; }

        /// <summary>
        /// LieuRM
        /// </summary>
        [DataMember, MappingName(Name = "LieuRM")]
        public string LieuRM { get; set; }

        /// <summary>
        /// Nom
        /// </summary>
        [DataMember, MappingName(Name = "Nom")]
        public string Nom { get; set; }

        /// <summary>
        /// NomCommercial
        /// </summary>
        [DataMember, MappingName(Name = "NomCommercial")]
        public string NomCommercial { get; set; }

        /// <summary>
        /// NumeroInseeFormeJuridique
        /// </summary>
        [DataMember, MappingName(Name = "NumeroInseeFormeJuridique")]
        public string NumeroInseeFormeJuridique { get; set; }

        /// <summary>
        /// NumeroRCS
        /// </summary>
        [DataMember, MappingName(Name = "NumeroRCS")]
        public string NumeroRCS { get; set; }

        /// <summary>
        /// NumeroRM
        /// </summary>
        [DataMember, MappingName(Name = "NumeroRM")]
        public string NumeroRM { get; set; }

        /// <summary>
        /// NumeroSiret
        /// </summary>
        [DataMember, MappingName(Name = "NumeroSiret")]
        public string NumeroSiret { get; set; }

        /// <summary>
        /// NumeroTVA
        /// </summary>
        [DataMember, MappingName(Name = "NumeroTVA")]
        public string NumeroTVA { get; set; }

        /// <summary>
        /// Prenom
        /// </summary>
        [DataMember, MappingName(Name = "Prenom")]
        public string Prenom { get; set; }

        /// <summary>
        /// Titre
        /// </summary>
        [DataMember, MappingName(Name = "Titre")]
        public string Titre { get; set; }

        /// <summary>
        /// EstSoumisIS
        /// </summary>
        [DataMember, MappingName(Name = "EstSoumisIS")]
        public Nullable<bool> EstSoumisIS { get; set; }

        /// <summary>
        /// CodeNAFU
        /// </summary>
        [DataMember, MappingName(Name = "CodeNAFU")]
        public string CodeNAFU { get; set; }

        /// <summary>
        /// LibelleNAFU
        /// </summary>
        [DataMember, MappingName(Name = "LibelleNAFU")]
        public string LibelleNAFU { get; set; }

        /// <summary>
        /// InterlocuteurRecetteSIE
        /// </summary>
        [DataMember, MappingName(Name = "InterlocuteurRecetteSIE")]
        public string InterlocuteurRecetteSIE { get; set; }

        /// <summary>
        /// LibelleDossier
        /// </summary>
        [DataMember, MappingName(Name = "LibelleDossier")]
        public string LibelleDossier { get; set; }

        /// <summary>
        /// TypeComptaClient
        /// </summary>
        [DataMember, MappingName(Name = "TypeComptaClient")]
        public int TypeComptaClient { get; set; }

        /// <summary>
        /// LibelleComptaClient
        /// </summary>
        [DataMember, MappingName(Name = "LibelleComptaClient")]
        public string LibelleComptaClient { get; set; }
        
        /// <summary>
        /// TypeDossier
        /// </summary>
        [DataMember, MappingName(Name = "TypeDossier")]
        public int TypeDossier { get; set; }

        /// <summary>
        /// TypeFacturation
        /// </summary>
        [DataMember, MappingName(Name = "TypeFacturation")]
        public int TypeFacturation { get; set; }

        /// <summary>
        /// LibelleTypeFacturation
        /// </summary>
        [DataMember, MappingName(Name = "LibelleTypeFacturation")]
        public string LibelleTypeFacturation { get; set; }

        /// <summary>
        /// Comptabilite
        /// </summary>
        [DataMember, MappingName(Name = "Comptabilite")]
        public DPComptabilite Comptabilite { get; set; }

        /// <summary>
        /// CoordEntreprise
        /// </summary>
        [DataMember, MappingName(Name = "CoordEntreprise")]
        public DPCoordonnees CoordEntreprise { get; set; }

        /// <summary>
        /// AdrSiege
        /// </summary>
        [DataMember, MappingName(Name = "AdrSiege")]
        public DPAdresse AdrSiege { get; set; }

        /// <summary>
        /// Partenaires
        /// </summary>
        [DataMember, MappingName(Name = "Partenaires")]
        public System.Collections.Generic.List<DPPartenaire> Partenaires { get; set; }

        /// <summary>
        /// Juridique
        /// </summary>
        [DataMember, MappingName(Name = "Juridique")]
        public DPJuridique Juridique { get; set; }

        /// <summary>
        /// Associes
        /// </summary>
        [DataMember, MappingName(Name = "Associes")]
        public System.Collections.Generic.List<DPAssocie> Associes { get; set; }

        /// <summary>
        /// TVA
        /// </summary>
        [DataMember, MappingName(Name = "TVA")]
        public DPTVA TVA { get; set; }

        /// <summary>
        /// Fiscal
        /// </summary>
        [DataMember, MappingName(Name = "Fiscal")]
        public DPFiscal Fiscal { get; set; }

        /// <summary>
        /// AdrCorresp
        /// </summary>
        [DataMember, MappingName(Name = "AdrCorresp")]
        public DPAdresse AdrCorresp { get; set; }

        /// <summary>
        /// FRP
        /// </summary>
        [DataMember, MappingName(Name = "FRP")]
        public DPFRP FRP { get; set; }

        /// <summary>
        /// CollaPrincipal
        /// </summary>
        [DataMember, MappingName(Name = "CollaPrincipal")]
        public DPCollaborateur CollaPrincipal { get; set; }

        /// <summary>
        /// CollaResp
        /// </summary>
        [DataMember, MappingName(Name = "CollaResp")]
        public System.Collections.Generic.List<DPCollaborateur> CollaResp { get; set; }

        /// <summary>
        /// Entreprise
        /// </summary>
        [DataMember, MappingName(Name = "Entreprise")]
        public DPGIEntreprise Entreprise { get; set; }

        /// <summary>
        /// Participations
        /// </summary>
        [DataMember, MappingName(Name = "Participation")]
        public System.Collections.Generic.List<DPParticipation> Participations { get; set; }

        /// <summary>
        /// Etablissements
        /// </summary>
        [DataMember, MappingName(Name = "Etablissement")]
        public System.Collections.Generic.List<DPEtablissement> Etablissements { get; set; }
    }//Class end
}//Namespace end
