using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Entité métier pour les Lookup d'états
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParamLookupEtatInterop
    {
        #region Methodes publiques

        #region Proprietes

        #region EstMultiSelection

        /// <summary>
        /// Permet de spécifier si l'on veut faire une sélection multiple ou non
        /// </summary>
        [XmlElement()]
        public bool EstMultiSelection
        {
            // None of these members carry DataMember, so DataContractSerializer writes no property
            // of this class; only XmlSerializer uses them.
            get;
            set;
        }

        #endregion

        #region TypeEtat

        /// <summary>
        /// Définit sur quel type d'Etat le lookup doit fonctionner
        /// Valeurs possibles : E, F
        /// </summary>
        [XmlElement()]
        public string TypeEtat
        {
            // Plain string; the expected values are not enforced here.
            get;
            set;
        }

        #endregion

        #region EtatAExclure

        /// <summary>
        /// Permet de spécifier le code de l'état à exclure
        /// </summary>
        [XmlElement()]
        public string EtatAExclure
        {
            // A single code; null or empty is not rejected here.
            get;
            set;
        }

        #endregion

        #region AvecJusteEtatActif

        /// <summary>
        /// Permet de  spécifier si l'on doit charger seulement les états actifs
        /// </summary>
        [XmlElement()]
        public bool AvecJusteEtatActif
        {
            get;
            set;
        }

        #endregion

        #region ListeEtatRetour

        /// <summary>
        /// Permet de stocker la letsre des états retournés par le lookup
        /// </summary>
        private ListeEtatInteropCollectionContainer _ListeEtat = new ListeEtatInteropCollectionContainer();
        /// <summary>
        /// Starts as an empty container, but the setter accepts null.
        /// </summary>
        [XmlElement()]
        public ListeEtatInteropCollectionContainer ListeEtat
        {
            get
            {
                return _ListeEtat;
            }
            set
            {
                _ListeEtat = value;
            }
        }
        #endregion

        #region FiltrageDroitModule

        /// <summary>
        /// Spécifie si on doit filtrer les états par rapport aux droits des modules
        /// </summary>
        [XmlElement()]
        public bool FiltrageDroitModule
        {
            // Defaults to false when not set.
            get;
            set;
        }

        #endregion

        #endregion

        #endregion
    }
}
