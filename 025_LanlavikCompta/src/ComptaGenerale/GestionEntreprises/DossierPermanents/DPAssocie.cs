using Data = Lanlavik.Data;
using Lanlavik.Compta.Common.DonneeParametrees;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Entité DP Associe
    /// </summary>
    [MappingName(Name = "DPAssocie"), Queryable(Value = true)]
    [DataContract]
    public class DPAssocie
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember, Data.Key]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Nom
        /// </summary>
        [DataMember, MappingName(Name = "Nom")]
        public string Nom { get; set; }

        /// <summary>
        /// NomMarital
        /// </summary>
        [DataMember, MappingName(Name = "NomMarital")]
        public string NomMarital { get; set; }

        /// <summary>
        /// Prenom
        /// </summary>
        [DataMember, MappingName(Name = "Prenom")]
        public string Prenom { get; set; }

        /// <summary>
        /// CodeTitre
        /// </summary>
        [DataMember, MappingName(Name = "CodeTitre")]
        public string CodeTitre { get; set; }

        /// <summary>
        /// LibelleTitre
        /// </summary>
        [DataMember, MappingName(Name = "LibelleTitre")]
        public string LibelleTitre { get; set; }

        /// <summary>
        /// DateEntree
        /// </summary>
        [DataMember, MappingName(Name = "DateEntree")]
        public Nullable<System.DateTime> DateEntree { get; set; }

        /// <summary>
        /// DateSortie
        /// </summary>
        [DataMember, MappingName(Name = "DateSortie")]
        public Nullable<System.DateTime> DateSortie { get; set; }

        /// <summary>
        /// DateNaissance
        /// </summary>
        [DataMember, MappingName(Name = "DateNaissance")]
        public Nullable<System.DateTime> DateNaissance { get; set; }

        /// <summary>
        /// CommuneNaissance
        /// </summary>
        [DataMember, MappingName(Name = "CommuneNaissance")]
        public string CommuneNaissance { get; set; }

        /// <summary>
        /// CodeDeptNaissance
        /// </summary>
        [DataMember, MappingName(Name = "CodeDeptNaissance")]
        public string CodeDeptNaissance { get; set; }

        /// <summary>
        /// CodeFormeJuridique
        /// </summary>
        [DataMember, MappingName(Name = "CodeFormeJuridique")]
        public string CodeFormeJuridique { get; set; }

        /// <summary>
        /// LibFormeJuridique
        /// </summary>
        [DataMember, MappingName(Name = "LibFormeJuridique")]
        public string LibFormeJuridique { get; set; }

        /// <summary>
        /// EstSociete
        /// </summary>
        [DataMember, MappingName(Name = "EstSociete")]
        public bool EstSociete { get; set; }

        /// <summary>
        /// NumeroSiret
        /// </summary>
        [DataMember, MappingName(Name = "NumeroSiret")]
        public string NumeroSiret { get; set; }

        /// <summary>
        /// NumeroSecu
        /// </summary>
        [DataMember, MappingName(Name = "NumeroSecu")]
        public string NumeroSecu { get; set; }

        /// <summary>
        /// NumeroSecuCle
        /// </summary>
        [DataMember, MappingName(Name = "NumeroSecuCle")]
        public string NumeroSecuCle { get; set; }

        /// <summary>
        /// CodePaysNaissance
        /// </summary>
        [DataMember, MappingName(Name = "CodePaysNaissance")]
        public string CodePaysNaissance { get; set; }

        /// <summary>
        /// LibellePaysNaissance
        /// </summary>
        [DataMember, MappingName(Name = "LibellePaysNaissance")]
        public string LibellePaysNaissance { get; set; }

        /// <summary>
        /// EstResponsable
        /// </summary>
        [DataMember, MappingName(Name = "EstResponsable")]
        public bool EstResponsable { get; set; }

        /// <summary>
        /// CodeFct
        /// </summary>
        [DataMember, MappingName(Name = "CodeFct")]
        public string CodeFct { get; set; }

        /// <summary>
        /// CodeRegMatrim
        /// </summary>
        [DataMember, MappingName(Name = "CodeRegMatrim")]
        public string CodeRegMatrim { get; set; }

        /// <summary>
        /// CodeSitFa
        /// </summary>
        [DataMember, MappingName(Name = "CodeSitFa")]
        public string CodeSitFa { get; set; }

        /// <summary>
        /// CodeSttConj
        /// </summary>
        [DataMember, MappingName(Name = "CodeSttConj")]
        public string CodeSttConj { get; set; }

        /// <summary>
        /// DtDeces
        /// </summary>
        [DataMember, MappingName(Name = "DtDeces")]
        public Nullable<System.DateTime> DtDeces { get; set; }

        /// <summary>
        /// FlParticpExpln
        /// </summary>
        [DataMember, MappingName(Name = "FlParticpExpln")]
        public Nullable<bool> FlParticpExpln { get; set; }

        /// <summary>
        /// LibFct
        /// </summary>
        [DataMember, MappingName(Name = "LibFct")]
        public string LibFct { get; set; }

        /// <summary>
        /// LibRegMatrim
        /// </summary>
        [DataMember, MappingName(Name = "LibRegMatrim")]
        public string LibRegMatrim { get; set; }

        /// <summary>
        /// LibSitFa
        /// </summary>
        [DataMember, MappingName(Name = "LibSitFa")]
        public string LibSitFa { get; set; }

        /// <summary>
        /// LibSttConj
        /// </summary>
        [DataMember, MappingName(Name = "LibSttConj")]
        public string LibSttConj { get; set; }

        /// <summary>
        /// DtDebActProf
        /// </summary>
        [DataMember, MappingName(Name = "DtDebActProf")]
        public Nullable<System.DateTime> DtDebActProf { get; set; }

        /// <summary>
        /// FlDirigNonAssoc
        /// </summary>
        [DataMember, MappingName(Name = "FlDirigNonAssoc")]
        public bool FlDirigNonAssoc { get; set; }

        /// <summary>
        /// FlSignat
        /// </summary>
        [DataMember, MappingName(Name = "FlSignat")]
        public bool FlSignat { get; set; }

        /// <summary>
        /// CoordAssocie
        /// </summary>
        [DataMember, MappingName(Name = "CoordAssocie")]
        public DPCoordonnees CoordAssocie { get; set; }

        /// <summary>
        /// PartenaireMSA
        /// </summary>
        [DataMember, MappingName(Name = "PartenaireMSA")]
        public DPPartenaire PartenaireMSA { get; set; }

        /// <summary>
        /// AdrAssocie
        /// </summary>
        [DataMember, MappingName(Name = "AdrAssocie")]
        public DPAdresse AdrAssocie { get; set; }

        /// <summary>
        /// AssocieExos
        /// </summary>
        [DataMember, MappingName(Name = "AssocieExos")]
        public System.Collections.Generic.List<DPAssocieExo> AssocieExos { get; set; }

    }//Class end
}
