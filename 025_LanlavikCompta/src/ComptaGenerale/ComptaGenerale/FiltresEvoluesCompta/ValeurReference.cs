using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    /// <summary>
    /// Données représentantes des fonctionnalité applicatif (fiche dossier)
    /// </summary>
    [DataContract]
    public class ValeurReference
    {
        /// <summary>
        /// Identifiant du Régime fiscal associé à un dossier
        /// </summary>
        [DataMember]
        public EntityKey RegimeFiscalId { get; set; }

        /// <summary>
        /// Identifiant de la categorie de revenu associé au dossier
        /// </summary>
        [DataMember]
        public EntityKey CategRevenuId { get; set; }

        /// <summary>
        /// Identifiant de la forme juridique associé à un dossier
        /// </summary>
        [DataMember]
        public EntityKey FormeJuridiqueId { get; set; }

        /// <summary>
        /// Identifiant de la forme jsocietaire associé à un dossier
        /// </summary>
        [DataMember]
        public TypeDenomination FormeSocietaireId { get; set; }

        /// <summary>
        /// Identifiant de l'activité associé à un dossier
        /// </summary>
        [DataMember]
        public EntityKey ActiviteId { get; set; }

        /// <summary>
        /// Identifiant de la catégorie de service associé au dossier
        /// </summary>
        [DataMember]
        public EntityKey CategServiceId { get; set; }

        /// <summary>
        /// Identifiant du niveau du collaborateur en cours
        /// </summary>
        [DataMember]
        public int NiveauCollaId { get; set; }

        /// <summary>
        /// La valeur à substituer quand la condition est vraie
        /// </summary>
        [DataMember]
        public bool SubstitutionConditionVrai { get; set; }

        /// <summary>
        /// La liste des valeurs correspondant à une ou plusieurs variable(s) du dictionnaire
        /// </summary>
        [DataMember]
        public List<object> ListeVarDicoValeur { get; set; }

        /// <summary>
        /// La liste des identifiants de variables du dictionnaire
        /// </summary>
        [DataMember]
        public List<string> ListeVarDicoId { get; set; }

        /// <summary>
        /// De la donnée parametrée chemin (le chemin complet de l'element critere choisi via l'api)
        /// </summary>
        [DataMember]
        public List<string> ListeDonneeParametreeChemin { get; set; }

        /// <summary>
        /// De la donnée parametrée
        /// </summary>
        [DataMember]
        public List<object> ListeDonneeParametreeValeur { get; set; }
    }
}
