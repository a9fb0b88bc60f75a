using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Module d'écran d'une application paramétrée qui reçoit, à son affichage depuis une branche, le contexte
    /// paramétré (valeurs utilisées, zone de paramétrage).
    /// </summary>
    public interface IModuleContexteParametre
    {
        /// <summary>
        /// Initialise le module avec le contexte paramétré.
        /// </summary>
        /// <param name="contexteParametre">Le contexte paramétré</param>
        void InitialiserContexteParametre(ContexteParametre contexteParametre);
    }
}
