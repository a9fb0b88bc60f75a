using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    ///  Classe servant au chargement la liste des feuilleTrv et des dossiers de controle DossierControleBrancheCommentaireUI
    /// </summary>
    public class InfosCommunesFeuilTrvEtDossierControle
    {
        /// <summary>
        /// Gets or sets the Key.
        /// </summary>
        /// <value>
        /// The Key.
        /// </value>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Gets or sets the CodeAffichage.
        /// </summary>
        /// <value>
        /// The CodeAffichage.
        /// </value>
        public string CodeAffichage { get; set; }

        /// <summary>
        /// Gets or sets the EstSpecifiqueExo.
        /// </summary>
        /// <value>
        /// The EstSpecifiqueExo.
        /// </value>
        public bool EstSpecifiqueExo { get; set; }

        /// <summary>
        /// Gets or sets the objet ProgTrvPerioBrancheFeuilTrv.
        /// </summary>
        /// <value>
        /// Objet ProgTrvPerioBrancheFeuilTrv.
        /// </value>
        public ProgTrvPerioBrancheFeuilTrv FeuilTrv { get; set; }

        /// <summary>
        /// Gets or sets the libellé de la branche.
        /// </summary>
        /// <value>
        /// The libellé de la branche.
        /// </value>
        public string Libelle { get; set; }

    }
}
