using System;

namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Classement d'un document de la GED (version 2.01) : le dossier et la section.
    /// </summary>
    [Serializable]
    public class RemotingClassement {

        /// <summary>
        /// Classement d'un document dans la section de chemin <paramref name="cheminSection"/> d'un dossier.
        /// </summary>
        internal RemotingClassement(string codeDossier, string codeSection, string cheminSection) {
            CodeDossier = codeDossier;
            CodeSection = codeSection;
            CheminSection = cheminSection;
        }

        /// <summary>
        /// Classement dans un dossier, sans section.
        /// </summary>
        public RemotingClassement(string codeDossier)
            : this(codeDossier, null) {
        }

        /// <summary>
        /// Classement dans une section d'un dossier.
        /// </summary>
        public RemotingClassement(string codeDossier, string codeSection)
            : this(codeDossier, codeSection, null) {
        }

        /// <summary>
        /// Obtient le code du dossier.
        /// </summary>
        public string CodeDossier { get; private set; }

        /// <summary>
        /// Obtient le code de la section.
        /// </summary>
        public string CodeSection { get; private set; }

        /// <summary>
        /// Obtient le chemin de la section, renseigné par la GED.
        /// </summary>
        public string CheminSection { get; private set; }

    }

}
