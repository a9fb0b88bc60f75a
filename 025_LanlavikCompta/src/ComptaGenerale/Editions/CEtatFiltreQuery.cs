using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{

    #region Declaration
    /// <summary>
    /// Classe contenant l'ensemble des filtres d'un état
    /// </summary>
    [DataContract]
    public class CEtatFiltreQuery
    {
        /// <summary>
        /// Proprietee AvecJusteEtatActif
        /// </summary>
        [DataMember]
        public bool AvecJusteEtatActif { get; set; }
        /// <summary>
        /// Proprietee ClasseEcriture
        /// </summary>
        [DataMember]
        public string ClasseEcriture { get; set; }
        /// <summary>
        /// Proprietee Code Collaborateur
        /// </summary>
        [DataMember]
        public string CodeCollaborateur{get;set;}
        /// <summary>
        /// Proprietee Contexte de Travail
        /// </summary>
        [DataMember]
        public ContexteTravail ContexteTravail { get; set; }
        /// <summary>
        /// Proprietee Mode de fonctionnement (Cabinet / Societe)
        /// </summary>
        [DataMember]
        public ModeFonctionnementApplication ModeFonctionnement { get; set; }
        /// <summary>
        /// Proprietee etat a exclure
        /// </summary>
        [DataMember]
        public string EtatAExclure { get; set; }
        /// <summary>
        /// Proprietee FiltrageDroitModules
        /// </summary>
        [DataMember]
        public bool FiltrageDroitModules { get; set; }
        /// <summary>
        /// Proprietee FiltrageInfosJuridiques
        /// </summary>
        [DataMember]
        public bool FiltrageInfosJuridiques { get; set; }
        /// <summary>
        /// Liste de type d'etat
        /// </summary>
        [DataMember]
        public List<TypeEtat> ListeTypeEtat { get; set; }
        /// <summary>
        /// Proprietee SpecificitesAgricoles
        /// </summary>
        [DataMember]
        public bool SpecificitesAgricoles{ get; set; }
    }
    #endregion
}
