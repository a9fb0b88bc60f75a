using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Entité de lookup des formes
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParamLookupFormeInterop
    {
        #region Proprietes

        #region EstMultiSelection

        /// <summary>
        /// Sélection multiple
        /// </summary>
        [XmlElement()]
        public bool EstMultiSelection
        {
            // No member carries DataMember, so only XmlSerializer writes this class's properties.
            get;
            set;
        }
        #endregion

        #region TypeEtat

        /// <summary>
        /// Type de forme <see cref="Lanlavik.Compta.ComptaGenerale.Entities.Forme.TypeEdi"/>
        /// </summary>
        [XmlElement()]
        public string TypeEdition
        {
            // The property is named TypeEdition while its region says TypeEtat; the XML element
            // takes the property name.
            get;
            set;
        }

        #endregion

        #region TypeStructure
        /// <summary>
        /// Type structure depuis FillComplexeFilter
        /// </summary>
        [XmlElement()]
        public int TypeStructure
        {
            get;
            set;
        }
        #endregion

        #region TypeUtilisateur
        /// <summary>
        /// Type utilisateur depuis FillComplexeFilter
        /// </summary>
        [XmlElement()]
        public int TypeUtilisateur
        {
            get;
            set;
        }
        #endregion

        #region ListeForme

        /// <summary>
        /// Collection d'interope des formes 
        /// </summary>
        private ListeFormeInteropCollectionContainer _ListeForme = new ListeFormeInteropCollectionContainer();
        /// <summary>
        /// Starts as an empty container, but the setter allows null to replace it.
        /// </summary>
        [XmlElement()]
        public ListeFormeInteropCollectionContainer ListeForme
        {
            get
            {
                return _ListeForme;
            }
            set
            {
                _ListeForme = value;
            }
        }

        #endregion

        #region FiltrageDroitModule

        /// <summary>
        /// Spécifie si on doit filtrer les formes par rapport aux droits des modules
        /// </summary>
        [XmlElement()]
        public bool FiltrageDroitModules
        {
            // The property is FiltrageDroitModules, plural, unlike the other lookup classes; the
            // XML element uses this exact name.
            get;
            set;
        }

        #endregion

        #endregion
    }
}
