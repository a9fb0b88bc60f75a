using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Dossier retenu pour les statistiques des écritures, avec son dossier permanent et ses exercices.
    /// </summary>
    [DataContract]
    public class StatistiqueInfoDossier
    {
        /// <summary> Dossier. </summary>
        [DataMember]
        public Dossier Dossier { get; set; }

        /// <summary> Dossier permanent de l'entreprise du dossier. </summary>
        [DataMember]
        public DPEntreprise DPEntreprise { get; set; }

        /// <summary> Exercices du dossier. </summary>
        [DataMember]
        public List<Exercice> ListeExercice { get; set; }
    }
}
