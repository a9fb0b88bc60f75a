using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
    /// <summary>
    /// Parameters of the quantity lookup. The first five members are required by the calling
    /// screen, the two nullable ones are optional.
    /// </summary>
    [DataContract]
    public class QuantiteLookupParams : IEtalonLookupParams
    {
        // Parametres obligatoires

        ///<summary>
        /// Flag d'activation du mode Etalons
        ///</summary>
        [DataMember]
        public bool ActiverGestionEtalon { get; set; }

        ///<summary>
        /// Flag d'autorisation de saisie d'un identifiant non existant
        ///</summary>
        [DataMember]
        public bool AutoriseSaisieInexistant { get; set; }

        ///<summary>
        /// Flag d'autorisation de création automatique
        ///</summary>
        [DataMember]
        public bool AutoriseCreationAutomatique { get; set; }

        /// <summary>
        /// Required. Identifies the folder whose quantities are listed.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Required alongside the folder identifier.
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        // Parametres optionnels
        [DataMember]
        public bool? FiltreQuantiteCumulable { get; set; }

        /// <summary>
        /// Optional: null means no domain filter is passed.
        /// </summary>
        [DataMember]
        public int? DomaineId { get; set; }

    }
}
