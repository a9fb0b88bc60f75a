using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche ChoixRoleTiersForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier ChoixRoleTiersForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de ChoixRoleTiers.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class ChoixRoleTiersFormProxy : global::Lanlavik.Windows.UIFormProxy<ChoixRoleTiersFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public ChoixRoleTiersFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ChoixRoleTiersForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode OuvrirChoixRoleTiers de ChoixRoleTiersForm</para>
        /// </summary>
        /// <returns>Retourne un EnumRoleTiers?</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public EnumRoleTiers? OuvrirChoixRoleTiers()
        {
            // An empty array matches the parameterless OuvrirChoixRoleTiers on the screen; the
            // name string and argument count must track that method.
            object[] parameters = new object[] {};

            // Casting to a nullable enum lets a null result pass through as no value, so callers
            // must handle the case where no role comes back.
            EnumRoleTiers? resultat = (EnumRoleTiers?) base.InvokeFunction("OuvrirChoixRoleTiers", parameters);

            return resultat;
        }

        #endregion
    }
}
