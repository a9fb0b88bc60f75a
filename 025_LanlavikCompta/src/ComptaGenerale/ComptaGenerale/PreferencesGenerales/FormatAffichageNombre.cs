namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Classe de données (DTO) permettant de transmettre le format d'affichage nombre (identifiant et libellé), géré dans la préférence générale Format d'affichage des nombres.
    /// </summary>
    [DataContract]
    public class FormatAffichageNombre
    {
        /// <summary>
        /// Récupère ou définit l'identifiant
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public string Id { get; set; }

        /// <summary>
        /// Récupère ou définit le libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
