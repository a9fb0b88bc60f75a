using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
    #region Declaration
    /// <summary>
    /// Classe de paramètres d'une saisie de MesEditionEtat
    /// </summary>
    [DataContract]
    public class ParamSaisieMesEditionsEtat
    {
        /// <summary>
        /// Permet de savoir si il s'agit d'une personnalisation de Chapitre ou de Rapport
        /// </summary>
        [DataMember]
        public TypePersonnalisation? TypePersonnalisation { get; set; }

        /// <summary>
        /// ID du chapitre auquel est rattaché le rapport
        /// </summary>
        [DataMember]
        public Guid MesEditionsChapitreId { get; set; }

        /// <summary>
        /// Rapport sélectionné (nouveau en création, correspondant à l'un de ceux de la grille en modif)
        /// </summary>
        [DataMember]
        public MesEditionsEtat MesEditionsEtat { get; set; }

        /// <summary>
        /// Liste des chapitres intervenants choisir le chapitre à l'enregistrement
        /// </summary>
        [DataMember]
        public List<MesEditionsChapitre> ListeMesEditionsChapitre { get; set; }
    }
    #endregion

}
