namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
#region Using Directives


    using Lanlavik.Compta.ComptaGenerale.Administrations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
    using Lanlavik.Windows;
#endregion

#region Declarations des proxies
    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm"/>
    /// </summary>
    public class GenerationEcritureReglementFormProxy : UIFormProxy<GenerationEcritureReglementFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        public GenerationEcritureReglementFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglementForm")
        {
        }
    }
#endregion
}
