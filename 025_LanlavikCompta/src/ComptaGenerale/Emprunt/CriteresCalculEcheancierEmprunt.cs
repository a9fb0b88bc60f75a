using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Critères de calcul de l'échéancier d'un emprunt
    /// </summary>
    [DataContract]
    public class CriteresCalculEcheancierEmprunt
    {
        /// <summary>
        /// Critères simples de calcul
        /// </summary>
        [DataMember]
        public CriteresSimplesCalculEcheancierComptable CriteresSimples { get; set; }

        /// <summary>
        /// Taux d'intérêt par date
        /// </summary>
        [DataMember]
        public List<TauxSimpleEmprunt> TauxInterets { get; set; }

        /// <summary>
        /// Déblocages de capital
        /// </summary>
        [DataMember]
        public List<DeblocageCapitalEmprunt> DeblocagesCapital { get; set; }

        /// <summary>
        /// Paliers de versement
        /// </summary>
        [DataMember]
        public List<PalierEmprunt> Paliers { get; set; }

        /// <summary>
        /// Assurance
        /// </summary>
        [DataMember]
        public AssuranceEmprunt Assurance { get; set; }

        /// <summary>
        /// Autres frais
        /// </summary>
        [DataMember]
        public AutresFraisEmprunt AutresFrais { get; set; }

        /// <summary>
        /// Gestion des assurances
        /// </summary>
        [DataMember]
        public bool? GestionAssurances { get; set; }

        /// <summary>
        /// Gestion des autres frais
        /// </summary>
        [DataMember]
        public bool? GestionAutresFrais { get; set; }

        /// <summary>
        /// Gestion du détail des intérêts
        /// </summary>
        [DataMember]
        public bool? GestionDetailsInterets { get; set; }

        /// <summary>
        /// Gestion d'un différé
        /// </summary>
        [DataMember]
        public bool? GestionDiffere { get; set; }

        /// <summary>
        /// Gestion de plusieurs taux d'intérêt
        /// </summary>
        [DataMember]
        public bool? GestionInteretsMultiples { get; set; }

        /// <summary>
        /// Gestion des paliers
        /// </summary>
        [DataMember]
        public bool? GestionPaliers { get; set; }

        /// <summary>
        /// Nombre de périodes de différé
        /// </summary>
        [DataMember]
        public int? NombrePeriodesDiffere { get; set; }

        /// <summary>
        /// Versement forcé
        /// </summary>
        [DataMember]
        public bool? VersementForce { get; set; }
    }
}
