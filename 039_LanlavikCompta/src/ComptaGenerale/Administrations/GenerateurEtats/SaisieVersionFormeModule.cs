using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Module associé a une form de saisie d'une version d'une forme
    /// </summary>
    public class SaisieVersionFormeModule : SaisieVersionBaseModule<VersionForme, VersionFormeView>
    {
        /// <summary>
        /// Constructeur statique
        /// </summary>
        static SaisieVersionFormeModule()
        {
        }

        /// <summary>
        /// Méthode permettant de dupliquéer une version d'une forme
        /// </summary>
        /// <param name="version">Version à dupliquée</param>
        /// <returns>Une instance de VersionForme</returns>
        public override VersionForme DupliquerVersion(VersionForme version)
        {
            // The false argument is passed as is to FormeRules.DupliquerVersionForme; how it
            // changes the copy is defined there.
            return FormeRules.DupliquerVersionForme(version, false);
        }

    }
}
