namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Point du graphique de la caisse : la valeur d'une date et celle de la date comparée.
    /// </summary>
    [DataContract]
    public class DonneeGraphiqueCaisse
    {
        [DataMember]
        public DateTime? Date { get; set; }

        [DataMember]
        public decimal? Valeur { get; set; }

        [DataMember]
        public DateTime? DateComparaison { get; set; }

        [DataMember]
        public decimal? ValeurComparaison { get; set; }
    }
}
