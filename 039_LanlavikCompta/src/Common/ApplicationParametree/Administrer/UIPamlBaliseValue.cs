/*
 * Describes a tag and the business model it can bind to. It holds the tag's identifier and path,
 * the module type and the optional presented master class. It also lists the candidate class data
 * definitions, relations, n-uples and business classes. The parent component path and several
 * nullable flags describe how the tag relates to its parent and to lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIPamlBaliseValue
    /// </summary>
    public class UIPamlBaliseValue
    {
        public System.Nullable<Guid> ClasseMaitrePresenteeId { get; set; }

        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeModuleEcranTravail TypeModule { get; set; }

        /// <summary>
        /// Id is a string here, not a Guid as in most of these types.
        /// </summary>
        public string Id { get; set; }

        public string BalisePath { get; set; }

        public List<UIDonneeDefinitionLienComposant> ListeDonneeDefinitionDeClasse { get; set; }

        public List<UIRelationLienComposant> ListeRelation { get; set; }

        public string CheminComposantParent { get; set; }

        public bool? EstCheminComposantParentObligatoire { get; set; }

        public bool? EstRelationClasseAutorise { get; set; }

        public string NomListe { get; set; }

        public bool? EstListeClasse { get; set; }

        public List<Nuple> ListeNuple { get; set; }

        public List<ClasseMetier> ListeClasseMetier { get; set; }
    }
}
