using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Paramètres de la duplication d'une caisse d'un dossier source vers un dossier destination.
    /// </summary>
    [DataContract]
    public class ParametrageDuplicationCaisse
    {
        /// <summary>
        /// Identifiant du dossier source.
        /// </summary>
        [DataMember]
        public Guid DossierSourceId { get; set; }

        /// <summary>
        /// Identifiant du dossier destination.
        /// </summary>
        [DataMember]
        public Guid DossierDestinationId { get; set; }

        /// <summary>
        /// Identifiant de la caisse dupliquée.
        /// </summary>
        [DataMember]
        public Guid CaisseSourceId { get; set; }

        /// <summary>
        /// Libellé de la caisse créée.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Journal associé à la caisse créée.
        /// </summary>
        [DataMember]
        public Guid? JournalId { get; set; }

        /// <summary>
        /// Vrai pour reprendre les catégories de vente.
        /// </summary>
        [DataMember]
        public bool EstReprisCategorieVente { get; set; }

        /// <summary>
        /// Vrai pour reprendre les modes de règlement.
        /// </summary>
        [DataMember]
        public bool EstReprisModeReglement { get; set; }

        /// <summary>
        /// Vrai pour reprendre le paramétrage de saisie des mouvements.
        /// </summary>
        [DataMember]
        public bool EstReprisSaisieMouvement { get; set; }
    }
}
