using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// Represente un proxy INDIRECT sur la fiche SaisieTiersCOForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier ! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de</remarks>
    [Lanlavik.ComponentModel.UIFormProxyOpenerCategoryAttribute(Lanlavik.ComponentModel.UIFormProxyOpenerCategory.Ignored, "A analyser. Exception has been thrown by the target of an invocation.")]
    public class SaisieTiersCOFournisseurFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieTiersCOFournisseurFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieTiersCOFournisseurFormProxy():base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode ShowRoleFournisseur de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowRoleFournisseur()
        {
            // This proxy exposes only the supplier actions of the shared screen; both take no
            // arguments.
            object[] parameters = new object[] {};

            // The name is checked only at run time, so keep it in step with the screen method.
            base.InvokeFunction("ShowRoleFournisseur", parameters);
        }

        /// <summary>
        /// <para>Methode ShowDialogRoleFournisseur de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowDialogRoleFournisseur()
        {
            // No arguments are forwarded, and any result is discarded.
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowDialogRoleFournisseur", parameters);
        }

        #endregion
    }
}
