/*
 * Exposes the SaisieTiersCOForm form through a proxy whose constructor hands the base UIFormProxy
 * two strings, "CO.ComptaGenerale.UI" and the form's full type name. Every action method takes the
 * same path: it packs its arguments into an object array, in declaration order, and passes that
 * array with the target method's name to the inherited InvokeFunction. Only OuvrirModale sends an
 * argument and reads a result back. The seven role methods send an empty array and discard
 * whatever InvokeFunction returns. The class holds no fields of its own.
 */
using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche SaisieTiersCOForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier SaisieTiersCOForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de SaisieTiersCO.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SaisieTiersCOFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieTiersCOFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SaisieTiersCOFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode ShowRoleClient de SaisieTiersCOForm</para>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void ShowRoleClient()
        {
            // An empty array, not null, is built for a method without arguments, so InvokeFunction
            // always receives an array, here of length 0.
            object[] parameters = new object[] {};

            // The method name is a plain string, so the compiler does not tie it to the form's
            // ShowRoleClient; renaming only one side is not caught at build time.
            base.InvokeFunction("ShowRoleClient", parameters);
        }

        /// <summary>
        /// <para>Methode ShowRoleFournisseur de SaisieTiersCOForm</para>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void ShowRoleFournisseur()
        {
            object[] parameters = new object[] {};

            // Same pattern as ShowRoleClient: only the name string differs, and the value
            // InvokeFunction returns is dropped.
            base.InvokeFunction("ShowRoleFournisseur", parameters);
        }

        /// <summary>
        /// <para>Methode ShowRoleSalarie de SaisieTiersCOForm</para>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void ShowRoleSalarie()
        {
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowRoleSalarie", parameters);
        }

        /// <summary>
        /// <para>Methode ShowRoleCooperateur de SaisieTiersCOForm</para>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void ShowRoleCooperateur()
        {
            object[] parameters = new object[] {};

            // Each role has its own entry point on the form; the proxy does not pass the role as
            // an argument, so a new role needs a new method and a new name string.
            base.InvokeFunction("ShowRoleCooperateur", parameters);
        }

        /// <summary>
        /// <para>Methode ShowDialogRoleClient de SaisieTiersCOForm</para>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void ShowDialogRoleClient()
        {
            object[] parameters = new object[] {};

            // ShowDialogRoleClient and ShowRoleClient differ in this code only by the name string
            // sent. Any difference in behaviour comes from the form's own methods.
            base.InvokeFunction("ShowDialogRoleClient", parameters);
        }

        /// <summary>
        /// <para>Methode ShowDialogRoleFournisseur de SaisieTiersCOForm</para>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void ShowDialogRoleFournisseur()
        {
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowDialogRoleFournisseur", parameters);
        }

        /// <summary>
        /// <para>Methode ShowDialogRoleSalarie de SaisieTiersCOForm</para>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void ShowDialogRoleSalarie()
        {
            object[] parameters = new object[] {};

            // The Salarie pair follows the Client pair exactly; keep the name string identical to
            // the form method it targets.
            base.InvokeFunction("ShowDialogRoleSalarie", parameters);
        }

        /// <summary>
        /// <para>Methode OuvrirModale de SaisieTiersCOForm</para>
        /// </summary>
        /// <param name="param">Le type TiersCOParam</param>
        /// <returns>Retourne un TiersCOUI</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public TiersCOUI OuvrirModale(TiersCOParam param)
        {
            // The single TiersCOParam goes in slot 0. The array order is the order handed on, so a
            // parameter added on the form side must be inserted here at the same position.
            object[] parameters = new object[] {param};

            // The direct cast raises InvalidCastException if InvokeFunction returns an object that
            // is not a TiersCOUI. A null result passes through unchanged as a null TiersCOUI.
            TiersCOUI resultat = (TiersCOUI) base.InvokeFunction("OuvrirModale", parameters);

            return resultat;
        }

        /// <summary>
        /// <para>Methode ShowDialogRoleCooperateur de SaisieTiersCOForm</para>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void ShowDialogRoleCooperateur()
        {
            object[] parameters = new object[] {};

            // Declared after OuvrirModale, but member order has no effect: each method is a
            // separate InvokeFunction call, looked up by name.
            base.InvokeFunction("ShowDialogRoleCooperateur", parameters);
        }

        #endregion
    }
}
