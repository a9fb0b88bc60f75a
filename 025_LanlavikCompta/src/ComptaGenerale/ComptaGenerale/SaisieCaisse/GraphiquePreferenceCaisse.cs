using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Graphique de caisse paramétré dans les préférences : données affichées, format, périodicité et comparaison.
    /// </summary>
    [DataContract]
    public class GraphiquePreferenceCaisse
    {
        /// <summary> Identifiant. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Ordre du graphique. </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary> Libellé du graphique. </summary>
        [DataMember]
        public string LibelleGraphique { get; set; }

        /// <summary> Données représentées. </summary>
        [DataMember]
        public TypeDonneeGraphiqueCaisse TypeDonneeGraphiqueCaisse { get; set; }

        /// <summary> Format du graphique. </summary>
        [DataMember]
        public FormatGraphiqueCaisse FormatGraphiqueCaisse { get; set; }

        /// <summary> Périodicité des données. </summary>
        [DataMember]
        public Periodicite Periodicite { get; set; }

        /// <summary> Comparaison affichée (aucune si null). </summary>
        [DataMember]
        public ComparaisonGraphiqueCaisse? ComparaisonGraphiqueCaisse { get; set; }

        /// <summary> Le graphique est à créer. </summary>
        [DataMember]
        public bool EstACreer { get; set; }
    }
}
