using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Paramètres d'une publication du paramétrage d'un dossier (ou d'un étalon) vers ElreNex.
    /// </summary>
    public class ElreNexPublicationParam
    {
        /// <summary>
        /// Dossier publié.
        /// </summary>
        public IdentifiantDossier IdentifiantDossier { get; set; }

        /// <summary>
        /// Login du collaborateur à l'origine de la publication.
        /// </summary>
        public string Collaborateur { get; set; }

        /// <summary>
        /// Nom du poste à l'origine de la publication.
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// Identifiant du rapport de traitement de la publication.
        /// </summary>
        public Guid RapportTraitementId { get; set; }

        /// <summary>
        /// Type de publication.
        /// </summary>
        public TypePublicationParametrageElreNex TypePublication { get; set; }

        /// <summary>
        /// Vrai quand tout le paramétrage est envoyé, même ce qui n'a pas changé depuis le dernier envoi.
        /// </summary>
        public bool EstEnvoiComplet { get; set; }
    }
}
