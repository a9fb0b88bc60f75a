using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    ///     Objet de filtre de l'import des comptes
    /// </summary>
    [DataContract]
    public class FiltreImportCompte
    {
        #region Propriétés

        /// <summary>
        ///     Clé primaire du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        ///     Clé primaire du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        ///     Clé primaire du compte en cours pour la création (recherche de la structure)
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        ///     Compte à créer
        /// </summary>
        [DataMember]
        public string Compte { get; set; }

        #endregion Propriétés
    }
}
