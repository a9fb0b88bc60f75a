namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche PublicationEtalonsPlateformeForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier IxTree.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de IxTree.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class PublicationEtalonsPlateformeFormProxy : global::Lanlavik.Windows.UIFormProxy<PublicationEtalonsPlateformeFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public PublicationEtalonsPlateformeFormProxy():base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme.PublicationEtalonsPlateformeForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode AfficheModaleSiDroitsOk de PublicationEtalonsPlateformeForm</para>
        /// </summary>
        /// <returns>Retourne un DialogResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public global::Lanlavik.Windows.DialogResult AfficheModaleSiDroitsOk()
        {
            // The screen method takes no arguments, so the array is empty; its length and order
            // must match the target signature because the call is resolved by name at run time.
            object[] parameters = new object[] {};

            // The boxed result is unboxed straight to DialogResult, so the screen must return
            // exactly that type or the cast throws.
            global::Lanlavik.Windows.DialogResult resultat = (global::Lanlavik.Windows.DialogResult) base.InvokeFunction("AfficheModaleSiDroitsOk", parameters);

            return resultat;
        }

        #endregion
    }
}
