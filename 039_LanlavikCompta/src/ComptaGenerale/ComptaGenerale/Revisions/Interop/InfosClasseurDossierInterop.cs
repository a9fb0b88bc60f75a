#region using
using System.Runtime.Serialization;
using System;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Interop : Infos classeur feuilles de prog atelier
    /// </summary>
    [DataContract(Namespace = "")]
    public class InfosClasseurDossierInterop
    {

        /// <summary>
        /// Gets or sets - Identifiant du domaine
        /// </summary>
        /// <value>The domaine id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public int DomaineId { get; set; }

        /// <summary>
        /// Gets or sets - Identifiant du dossier
        /// </summary>
        /// <value>The dossier id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Gets or sets - Informations de la période
        /// </summary>
        /// <value>The info periode.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 2)]
        public InfoPeriodeClasseurInterop InfoPeriode { get; set; }

        /// <summary>
        /// Gets or sets - Identifiant de la branche
        /// </summary>
        /// <value>The branche id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 3)]
        public Guid BrancheId { get; set; }

        /// <summary>
        /// Gets or sets - nom du classeur
        /// </summary>
        /// <value>The classeur.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 4)]
        public string Classeur { get; set; }

        /// <summary>
        /// Gets or sets - Le classeur est-il modifiable ?
        /// </summary>
        /// <value><c>true</c> if [est modifiable]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 5)]
        public bool EstModifiable { get; set; }

        /// <summary>
        /// Gets or sets - Code d'affichage de la branche
        /// </summary>
        /// <value>The code affichage branche.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 6)]
        public string CodeAffichageBranche { get; set; }

        /// <summary>
        /// Gets or sets - libellé de la branche
        /// </summary>
        /// <value>The libelle branche.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 7)]
        public string LibelleBranche { get; set; }

        /// <summary>
        /// Gets or sets - Procédure d'actualisation automatique est activée ?
        /// </summary>
        /// <value><c>true</c> if [est actif actu auto]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 8)]
        public bool EstActifActuAuto { get; set; }

        /// <summary>
        /// Gets or sets - Procédure d'importation de soldes avant actualisation activée ?
        /// </summary>
        /// <value><c>true</c> if [est actif import bal avant actu]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 9)]
        public bool EstActifImportBalAvantActu { get; set; }

        /// <summary>
        /// Gets or sets - Procédure d'importation de soldes après actualisation activée ?
        /// </summary>
        /// <value><c>true</c> if [est actif import bal apres actu]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 10)]
        public bool EstActifImportBalApresActu { get; set; }

        /// <summary>
        /// Gets or sets - Procédure d'importation GL automatique est activée ?
        /// </summary>
        /// <value><c>true</c> if [est actif import GL auto]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 11)]
        public bool EstActifImportGLAuto { get; set; }

        /// <summary>
        /// Gets or sets - Branche non imprimable ?
        /// </summary>
        /// <value><c>true</c> if [est non imprimable]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 12)]
        public bool EstNonImprimable { get; set; }

        /// <summary>
        /// Gets or sets - Code de la feuille de travail courante 
        /// </summary>
        /// <value>The code feuil trv.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 13)]
        public string CodeFeuilTrv { get; set; }

        /// <summary>
        /// Gets or sets - Le TreeView est protégé ?
        /// </summary>
        /// <value><c>true</c> if [est protege]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 14)]
        public bool EstProtege { get; set; }

        /// <summary>
        /// Gets or sets - Ajout de feuille autorisé ?
        /// </summary>
        /// <value><c>true</c> if [est ajout feuille autorise]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 15)]
        public bool EstAjoutFeuilleAutorise { get; set; }

        /// <summary>
        /// Gets or sets - Ajout de lignes autorisés ?
        /// </summary>
        /// <value><c>true</c> if [est ajout ligne autorise]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 16)]
        public bool EstAjoutLigneAutorise { get; set; }

        /// <summary>
        /// Gets or sets - Visa collaborateur
        /// </summary>
        /// <value>The visa.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 17)]
        public VisaInterop Visa { get; set; }

        /// <summary>
        /// Gets or sets - Visa superviseur
        /// </summary>
        /// <value>The supervisa chapitre.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 18)]
        public VisaInterop SupervisaChapitre { get; set; }

        /// <summary>
        /// Gets or sets - Code cycle
        /// </summary>
        /// <value>The code cycle.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 19)]
        public string CodeCycle { get; set; }

        /// <summary>
        /// Gets or sets - Premier commentaire du chapitre sous forme de label sur la feuille
        /// </summary>
        /// <value>The premier commentaire.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 20)]
        public string PremierCommentaire { get; set; }

        /// <summary>
        /// Gets or sets - Infos relatives à la génération d'écriture automatique
        /// </summary>
        /// <value>The infos ecriture.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 21)]
        public InfosEcritureDossierInterop InfosEcriture { get; set; }

        /// <summary>
        /// Gets or sets - Liste des dictionnaires
        /// </summary>
        /// <value>The dictionnaires.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 22)]
        public StringInteropCollectionContainer Dictionnaires { get; set; }

        /// <summary>
        /// Gets or sets - Est spécifique à des exercices ?
        /// </summary>
        /// <value><c>true</c> if [est specifique exercice]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 23)]
        public bool EstSpecifiqueExercice { get; set; }

        /// <summary>
        /// Gets or sets - Identifiant fonctionnel de la branche
        /// </summary>
        /// <value>The identifiant fonctionnel branche.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 24)]
        public string IdFonctionnelBranche { get; set; }

        /// <summary>
        /// Gets or sets - Procédure de génération d'écriture automatique est activée ?
        /// </summary>
        /// <value><c>true</c> if [est actif generation ecri auto]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 25)]
        public bool EstActifGenereEcriAuto { get; set; }
    }
}
