using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Partie commune d'une caisse et d'un coffre : libellé, journal et compte transitoire associés, saisies autorisées et jours d'ouverture.
    /// </summary>
    [DataContract]
    public class CaisseBase
    {
        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Libellé. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> Ordre. </summary>
        [DataMember]
        public int? Ordre { get; set; }

        /// <summary> La caisse est active. </summary>
        [DataMember]
        public bool EstActif { get; set; }

        /// <summary> La caisse est supprimable. </summary>
        [DataMember]
        public bool EstSupprimable { get; set; }

        /// <summary> Journal associé. </summary>
        [DataMember]
        public Guid? JnlAssocieId { get; set; }

        /// <summary> Compte transitoire. </summary>
        [DataMember]
        public Guid CptTransitoireId { get; set; }

        /// <summary> Les dépenses sont saisies. </summary>
        [DataMember]
        public bool DoitSaisirDepense { get; set; }

        /// <summary> Les apports sont saisis. </summary>
        [DataMember]
        public bool DoitSaisirApport { get; set; }

        /// <summary> Les sorties sont saisies. </summary>
        [DataMember]
        public bool DoitSaisirSortie { get; set; }

        /// <summary> Ouverte le lundi. </summary>
        [DataMember]
        public bool EstOuvertLundi { get; set; }

        /// <summary> Ouverte le mardi. </summary>
        [DataMember]
        public bool EstOuvertMardi { get; set; }

        /// <summary> Ouverte le mercredi. </summary>
        [DataMember]
        public bool EstOuvertMercredi { get; set; }

        /// <summary> Ouverte le jeudi. </summary>
        [DataMember]
        public bool EstOuvertJeudi { get; set; }

        /// <summary> Ouverte le vendredi. </summary>
        [DataMember]
        public bool EstOuvertVendredi { get; set; }

        /// <summary> Ouverte le samedi. </summary>
        [DataMember]
        public bool EstOuvertSamedi { get; set; }

        /// <summary> Ouverte le dimanche. </summary>
        [DataMember]
        public bool EstOuvertDimanche { get; set; }

    }
}
