/*
 * Two XML-serializable data classes with no logic. Every property is marked XmlElement, so
 * XmlSerializer reads and writes each one as a child element named after it; the derived class
 * adds two string arguments on top of the inherited ones.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Informations UTILISÉES EN CONTEXTE D'INTEROPÉRABILITÉ pour définir le contexte d'entrée pour une application liée à CPTA
    /// </summary>
    public class InfosContexteEntreeAppliInterop
    {
        [XmlElement]
        public string CodeCollaborateur { get; set; }
        [XmlElement]
        public string MotDePasseCollaborateur { get; set; }
        [XmlElement]
        public DateTime DateJour { get; set; }
        [XmlElement]
        public string CodeDossier { get; set; }
        [XmlElement]
        public string CheminBaseCommune { get; set; }
        [XmlElement]
        public int DomaineId { get; set; }
        [XmlElement]
        public string Country { get; set; }
        [XmlElement]
        public string CodeModulesActifs { get; set; }
        [XmlElement]
        public string Etiquette { get; set; }
        [XmlElement]
        public bool EstContexteGIInitialise { get; set; }

        /// <summary>
        /// XmlSerializer writes this as the enum member's name, so renaming a member breaks XML
        /// written earlier.
        /// </summary>
        [XmlElement]
        public Enumerations.TypeEntreeDossier TypeEntreeDossier { get; set; }


    }
    public class InfosContexteTraitementAutoLigneCmd : InfosContexteEntreeAppliInterop
    {
        [XmlElement]
        public string ArgumentStr1 { get; set; }
        [XmlElement]
        public string ArgumentStr2 { get; set; }

    }
}
