#region using
using System.Runtime.Serialization;
using System;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Interop : Infos classeur feuilles de programme atelier
    /// </summary>
    [DataContract(Namespace = "")]
    public class InfosClasseurInterop
    {

        /// <summary>
        /// Gets or sets - nom du classeur
        /// </summary>
        /// <value>The classeur.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 5)]
        public string Classeur { get; set; }

        /// <summary>
        /// Gets or sets - Liste des dictionnaires
        /// </summary>
        /// <value>The dictionnaires.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 8)]
        public StringInteropCollectionContainer Dictionnaires { get; set; }

        /// <summary>
        /// Gets or sets - Identifiant du domaine
        /// </summary>
        /// <value>The domaine id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public int DomaineId { get; set; }

        /// <summary>
        /// Gets or sets - Est modifiable par Statut ?
        /// </summary>
        /// <value><c>true</c> if [est modifiable par statut]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 7)]
        public bool EstModifiableParStatut { get; set; }

        /// <summary>
        /// Gets or sets - Est perimetre courant est le propriétaire de la feuille ?
        /// </summary>
        /// <value><c>true</c> if [est perimetre courant proprietaire feuille]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 6)]
        public bool EstPerimetreCourantProprietaireFeuille { get; set; }

        /// <summary>
        /// Gets or sets - Code de la feuille de travail courante
        /// </summary>
        /// <value>The feuille code.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 2)]
        public string FeuilleCode { get; set; }

        /// <summary>
        /// Gets or sets - Identifiant de la feuille de travail
        /// </summary>
        /// <value>The feuille id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public Guid FeuilleId { get; set; }

        /// <summary>
        /// Gets or sets - Libellé de la feuille de travail
        /// </summary>
        /// <value>The feuille libelle.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 3)]
        public string FeuilleLibelle { get; set; }

        /// <summary>
        /// Gets or sets - Identifiant de version programme de travail
        /// </summary>
        /// <value>The version id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 4)]
        public Guid VersionId { get; set; }
    }
}
