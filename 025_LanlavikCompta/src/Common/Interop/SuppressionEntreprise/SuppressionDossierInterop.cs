using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Interop.SuppressionEntreprise
{
    /// <summary>
    /// Classe correspondant à l'objet pour la suppression d'un dossier
    /// </summary>
	[DataContract(Namespace = "")]
    public class SuppressionDossierInterop
    {
        #region Proprietes

        /// <summary>
        /// Donnée correspondant au guid de l'entreprise à supprimer
        /// </summary>
        [DataMember(Order = 0)]
        public Guid IdEntreprise { get; set; }

        /// <summary>
        /// Donnée correspondant au type de module (module TP ou module complet)
        /// </summary>
        [DataMember(Order = 1)]
        public int TypeDossier { get; set; }

        /// <summary>
        /// Donnée correspondant au type de logiciel appelant (Compta, GI, Désac…)
        /// </summary>
        [DataMember(Order = 2)]
        public int TypeModule { get; set; }

        /// <summary>
        /// Donnée correspondant à la demande ou non de supplession des variables CFGIP
        /// </summary>
        [DataMember(Order = 3)]
        public bool SuppressionCFGIP { get; set; }

        /// <summary>
        /// Détermine si la supression est pour la mise sauvegarde pour la remontée SVG
        /// </summary>
        [DataMember(Order = 4)]
        public bool EstSuppressionPourRemonteeSvg { get; set; }

        /// <summary>
        /// Détermine si la supression est pour une suppression partielle
        /// </summary>
        [DataMember(Order = 5)]
        public bool EstSuppressionPartielleAFaire { get; set; } 

        #endregion
    }
}
