using System.Windows.Media;

using Lanlavik.Compta.Common.Ged.DataProviders;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Colour and tooltip for a filing section code: red with an error tooltip when the code does
    /// not exist, black with the code itself otherwise.
    /// </summary>
    public static class GedRulesVisuel
    {
        #region Méthodes

        /// <summary>
        /// Retourne la couleur en fonction de l'existance du code section
        /// </summary>
        /// <param name="codeSection">Code de la section</param>
        public static SolidColorBrush ApparenceCodeSection(string codeSection, IUIModule module)
        {
            BusinessResult resultat;
            bool existeCodeSection = module.InstanceFor(SectionGedDataProvider.Description).ExisteCodeSection(codeSection, out resultat);

            // The business result is raised before the existence flag is used, so a failed lookup
            // never falls through to a black brush as if the code existed.
            module.ThrowBusinessResult(resultat);

            if (!existeCodeSection)
            {
                return Brushes.Red;
            }

            return Brushes.Black;
        }

        /// <summary>
        /// Retourne le contenu du tooltip
        /// </summary>
        /// <param name="codeSection">Code de la section</param>
        /// <param name="apparenceCodeSection">Apparance arctuelle du code section</param>
        public static string ContenuToolTipCodeSection(string codeSection, SolidColorBrush apparenceCodeSection)
        {
            // The tooltip is keyed on the brush colour, so it stays in step with
            // ApparenceCodeSection only while that method returns exactly Brushes.Red for a
            // missing code.
            if (apparenceCodeSection.Color == Colors.Red)
            {
                return ApplicationResources.Instance.GetString("Common.Ged.SaisieParametrageGedform.CodeSectionInexistant");
            }

            return codeSection;
        }

        #endregion
    }
}
