/*
 * Working settings of a screen, keyed by EcranId. They cover validation rules, an XML screen
 * description, instance selection criteria, the module type and the master business class. They
 * also hold lists of displayable screens, designated singletons, filtered and sorted relations and
 * reassignment rules. InformationFormulePourModificationEcran mirrors the relation and
 * validation-rule lists held here in its added, modified and deleted groups.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ParamEcranTravail
    {
        [DataMember]
        [Key]
        public Guid EcranId { get; set; }
        [DataMember]
        public List<ParamRegleValidation> ListeRegleValidation { get; set; }
        [DataMember]
        public string DescriptionXmlEcran { get; set; }
        [DataMember]
        public ParamRegle  CriteresSelectionInstance { get; set; }
        [DataMember]
        public EnumTypeModuleEcranTravail TypeModule { get; set; }
        /// <summary>
        /// Nullable, so the count of earlier periods can be left unset instead of being given as
        /// zero.
        /// </summary>
        [DataMember]
        public int? NombrePeriodesAnterieuresPresentees { get; set; }
        [DataMember]
        public Guid ClasseMetierMaitreId { get; set; }
        [DataMember]
        public List<Guid> ListeEcranAffichableId { get; set; }
        [DataMember]
        public List<Guid> ListeIdSingletonsDesignes { get; set; }
        [DataMember]
        public List<RelationClasseMetierFiltree> ListeRelationClasseMetierFiltree { get; set; }
        [DataMember]
        public List<RelationClasseMetierTriee> ListeRelationClasseMetierTriee { get; set; }
        [DataMember]
        public List<ParamRegleReaffectationCascade> ListeReglesDeReaffectation { get; set; }
    }
}
