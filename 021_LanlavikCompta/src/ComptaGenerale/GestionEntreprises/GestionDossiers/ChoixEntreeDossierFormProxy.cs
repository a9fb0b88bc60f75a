using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche ChoixEntreeDossierForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier ChoixEntreeDossierForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de ChoixEntreeDossier.UIFormOpenerProxy</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public class ChoixEntreeDossierFormProxy : global::Lanlavik.Windows.UIFormProxy<ChoixEntreeDossierFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public ChoixEntreeDossierFormProxy()
            : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreeDossierForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode LancerChoixDossier de ChoixEntreeDossierForm</para>
        /// </summary>
        /// <param name="parametres">Le type ChoixEntreeDossierParam</param>
        /// <returns>Retourne un BusinessResult&lt;AfterDomainIsSelectedResult&gt;</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public BusinessResult<AfterDomainIsSelectedResult> LancerChoixDossier(ChoixEntreeDossierParam parametres)
        {
            // The single settings object goes at index zero to match the one argument of
            // LancerChoixDossier.
            object[] parameters = new object[] { parametres };

            // The cast needs the exact closed generic type; a result with another type argument
            // throws instead of converting.
            BusinessResult<AfterDomainIsSelectedResult> resultat = (BusinessResult<AfterDomainIsSelectedResult>)base.InvokeFunction("LancerChoixDossier", parameters);

            return resultat;
        }

        #endregion
    }
}
