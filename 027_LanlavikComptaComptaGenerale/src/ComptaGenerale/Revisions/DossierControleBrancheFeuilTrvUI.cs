using System;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Classe permettant de récupérer les feuilles de travail d'un dossier de contrôle
    /// </summary>
    public class DossierControleBrancheFeuilTrvUI
    {
        /// <summary>
        /// Permet de determiner quel type de branche return
        /// </summary>
        public FeuilTrvActionDefaut ActionFeuilTrv { get; set; }

        /// <summary>
        /// Gets or sets the CodeFeuilTrv.
        /// </summary>
        /// <value>
        /// The CodeFeuilTrv.
        /// </value>
        public string CodeFeuilTrv { get; set; }

        /// <summary>
        /// Gets or sets le format d'export excel.
        /// </summary>
        /// <value>
        /// The le format d'export excel.
        /// </value>
        public ProgTrvPerioBrancheFeuilTrvCriteres Criteres { get; set; }

        /// <summary>
        /// Gets or sets the domaine id.
        /// </summary>
        /// <value>
        /// The domaine id.
        /// </value>
        public Int32 DomaineId { get; set; }

        /// <summary>
        /// Gets or sets the dossier id.
        /// </summary>
        /// <value>
        /// The dossier id.
        /// </value>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Est actif execution auto.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [est actif actu automatique].
        /// </value>
        public bool EstActifActuAuto { get; set; }

        /// <summary>
        /// Est-ce que le changement de période écrase les libellés modifiés par l'utilisateur.
        /// <para></para>
        /// Concerne les designations de la feuletrv de type Document
        /// </summary>
        /// <value>
        /// <c>true</c> if [est actif ecraser libelleActu].
        /// </value>
        public bool EstActifEcraserLibActu { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [est actif import balance apres actu].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [est actif import balance apres actu]; otherwise, <c>false</c>.
        /// </value>
        public bool EstActifImportBalanceApresActu { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [est actif import balance avant actu].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [est actif import balance avant actu]; otherwise, <c>false</c>.
        /// </value>
        public bool EstActifImportBalanceAvantActu { get; set; }

        /// <summary>
        /// Gets or sets the est actif import g l auto.
        /// </summary>
        /// <value>The est actif import g l auto.</value>
		public bool EstActifImportGLAuto { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [est non imprimable].
        /// </summary>
        /// <value>
        /// <c>true</c> if [est non imprimable]; otherwise, <c>false</c>.
        /// </value>
        public bool EstNonImprimable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [EstSpécifiqueDossier].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [EstSpécifiqueDossier].
        /// </value>
        public bool EstSpecifiqueDossier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is specifique periode.
        /// </summary>
        /// <value>
        ///   <c>true</c> if est la racine or any other periodes.
        /// </value>
        public bool EstSpecifiquePeriode { get; set; }

        /// <summary>
        /// Gets or sets the form key link with the feuilTrv.
        /// </summary>
        public EntityKey FormeKey { get; set; }

        /// <summary>
        /// Identifiant fonctionnel de la branche
        /// </summary>
        /// <value>
        /// The id fonctionnel.
        /// </value>
        public Guid IdFonctionnel { get; set; }

        /// <summary>
        /// Gets or sets the chapitre id fonctionnel.
        /// </summary>
        /// <value>
        /// The chapitre id fonctionnel.
        /// </value>
        public Guid IdFonctionnelChapitre { get; set; }

	    /// <summary>
	    /// Gets or sets the cycle id fonctionnel.
	    /// </summary>
	    /// <value>
	    /// The cycle id fonctionnel.
	    /// </value>
	    public Guid IdFonctionnelCycle { get; set; }      

        /// <summary>
		/// Gets or sets the id fonctionnel feuil trv.
		/// </summary>
		/// <value>
		/// The id fonctionnel feuil trv.
		/// </value>
		public Guid? IdFonctionnelFeuilTrv { get; set; }

	    /// <summary>
	    /// Gets or sets the id fonctionnel parent.
	    /// </summary>
	    /// <value>
	    /// The id fonctionnel parent.
	    /// </value>
	    public Guid IdFonctionnelParent { get; set; }

	    /// <summary>
	    /// Gets or sets the id fonctionnel precedent.
	    /// </summary>
	    /// <value>
	    /// The id fonctionnel precedent.
	    /// </value>
	    public Guid? IdFonctionnelPrecedent { get; set; }

        /// <summary>
        /// Identifiant technique de la branche
        /// </summary>
        [Key]
        public Guid IdTechnique { get; set; }

        /// <summary>
        /// Gets or sets the libelle.
        /// </summary>
        /// <value>
        /// The libelle.
        /// </value>
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or sets the PerimegtreId.
        /// </summary>
        /// <value>
        /// The PerimegtreId.
        /// </value>
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Gets or sets the PeriodeId.
        /// </summary>
        /// <value>
        /// The PeriodeId.
        /// </value>
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Gets or sets le format d'export excel.
        /// </summary>
        /// <value>
        /// The le format d'export excel.
        /// </value>
        public ProgTrvPerioBrancheFeuilTrvTableur Tableur { get; set; }

        /// <summary>
        /// Gets or sets the type feuil.
        /// </summary>
        /// <value>
        /// The type feuil.
        /// </value>
        public TypeFeuilTrv TypeFeuil { get; set; }

        /// <summary>
        /// Gets or sets the filter form type.
        /// </summary>
        /// <value>
        /// the filter on type of form link with TypeFeuil(Document).
        /// </value>
        public TypeForme? TypeFormeFiltre { get; set; }

	}

      
    
}
