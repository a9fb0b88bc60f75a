using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Entité métier de lookup des états/formes
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParamLookupEtatFormeInterop
    {
        #region Methodes publiques

        #region Proprietes

        #region CodeEtat

        /// <summary>
        /// Code état
        /// </summary>
        [XmlElement()]
        public string CodeEtat
        {
            // Under DataContract this member has only XmlElement, not DataMember, so
            // DataContractSerializer skips it; only XmlSerializer writes it.
            get;
            set;
        }

        #endregion

        #region TypeEdie

        /// <summary>
        /// Type de la forme/état
        /// </summary>
        [DataMember()]
        public string TypeEdie
        {
            // Marked DataMember, so unlike CodeEtat this is included by DataContractSerializer.
            get;
            set;
        }

        #endregion

        #region Proprietee

        /// <summary>
        /// Propriété de la forme/état
        /// </summary>
        [DataMember()]
        public string Proprietee
        {
            get;
            set;
        }

        #endregion

        #region FlGrille

        /// <summary>
        /// Champ formaté <see cref="Lanlavik.Compta.ComptaGenerale.Entities.Forme.FlGrille"/>
        /// </summary>
        [DataMember()]
        public int FlGrille
        {
            // Defaults to 0 when not set.
            get;
            set;
        }

        #endregion

        #region ToutSelectionner

        /// <summary>
        /// Permet de savoir si on doit sélectionner toute la liste lors du premier affichage
        /// </summary>
        [XmlElement()]
        public bool ToutSelectionner
        {
            // XmlElement only, so DataContractSerializer ignores this flag.
            get;
            set;
        }

        #endregion

        #region ListeEtatForme

        /// <summary>
        /// List d'interop des états/formes correspondant au résultat de l'overture du lookup
        /// </summary>
        private ListeEtatFormeInteropCollectionContainer _ListeEtatForme = new ListeEtatFormeInteropCollectionContainer();

        /// <summary>
        /// Initialized to an empty container, but the setter accepts null, so callers cannot assume
        /// non-null after assignment.
        /// </summary>
        [XmlElement()]
        public ListeEtatFormeInteropCollectionContainer ListeEtatForme
        {
            get
            {
                // Returns the stored instance, so changes made through it affect this object.
                return _ListeEtatForme;
            }
            set
            {
                _ListeEtatForme = value;
            }
        }

        #endregion

        #region FiltrageDroitModule

        /// <summary>
        /// Indique si on doit appliquer le filtrage des etats par rapport aux droits des modules
        /// </summary>
        [XmlElement()]
        public bool FiltrageDroitModule
        {
            // XmlElement only, so DataContractSerializer ignores this flag.
            get;
            set;
        }

        #endregion

        #endregion

        #endregion

    }
}
