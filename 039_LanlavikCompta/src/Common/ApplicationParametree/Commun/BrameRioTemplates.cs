/*
 * Composite template over a PamlToXamlTransformer whose RegisterSubTemplates override registers
 * thirteen sub-templates: input settings, an action button, a detail grid and four Extracteur
 * templates. The internal constants pair the XAML prefixes "localCommun" and "local" with CLR
 * namespace strings that point at the Commun and Exploiter namespaces in the CO.ComptaGenerale.UI
 * assembly.
 */
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Transformer.Paml;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe de template spécifique à l'applixation ERPEF.
    /// </summary>
    public class BrameRioTemplates : PamlCompositeTemplate<PamlToXamlTransformer>
    {
        #region CONSTANTES

        /// <summary>
        /// Espace de nom commun.
        /// </summary>
        internal const string NamespaceCommun = "localCommun";
        /// <summary>
        /// Espace de nom pour PRIVEVEX.
        /// </summary>
        internal const string Namespace = "local"; 

        /// <summary>
        /// Espace de nom CLR commun.
        /// </summary>
        internal const string ClrNameSpaceCommun = @"clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Commun;assembly=CO.ComptaGenerale.UI";
        /// <summary>
        /// Espace de nom CLR pour PRIVEVEX.
        /// </summary>
        internal const string ClrNameSpaceExploiter = @"clr-namespace:Lanlavik.Compta.Common.ApplicationParametree.Exploiter;assembly=CO.ComptaGenerale.UI";

        #endregion

        #region METHODES

        /// <summary>
        /// Enregistrement des sous-templates.
        /// </summary>
        protected override void RegisterSubTemplates()
        {
            // Each sub-template is a fresh instance registered in the order listed, and every call
            // passes false as the second argument; a new sub-template is added here with its own
            // call, after the input-setting templates and before the grid and Extracteur groups.
            this.RegisterSubTemplate(new ExtendedBoolInputSettingTemplate(), false);
            this.RegisterSubTemplate(new ComputedFieldInputSettingTemplate(), false);
            this.RegisterSubTemplate(new ExtendedCurrencyInputSettingTemplate(), false);
            this.RegisterSubTemplate(new FormatedDateInputSettingTemplate(), false);
            this.RegisterSubTemplate(new DynamicEntityListMultiInputSettingTemplate(), false);
            this.RegisterSubTemplate(new AddressInputSettingTemplate(), false);
            this.RegisterSubTemplate(new CompteInputSettingTemplate(), false);
            this.RegisterSubTemplate(new ActionButtonTemplate(), false);
            this.RegisterSubTemplate(new DetailDataGridTemplate(), false);
            // The four Extracteur templates are registered together as the last group.
            this.RegisterSubTemplate(new ExtracteurComptableTemplate(), false);
            this.RegisterSubTemplate(new ExtracteurBalanceTemplate(), false);
            this.RegisterSubTemplate(new ExtracteurGrandLivreTemplate(), false);
            this.RegisterSubTemplate(new ExtracteurModuleTemplate(), false);
        }

        #endregion
    }
}
