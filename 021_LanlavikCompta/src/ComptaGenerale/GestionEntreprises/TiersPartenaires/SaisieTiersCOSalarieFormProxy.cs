using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// Represente un proxy INDIRECT sur la fiche SaisieTiersCOForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier ! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de</remarks>
    [Lanlavik.ComponentModel.UIFormProxyOpenerCategoryAttribute(Lanlavik.ComponentModel.UIFormProxyOpenerCategory.Ignored, "A analyser. Exception has been thrown by the target of an invocation.")]
    public class SaisieTiersCOSalarieFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieTiersCOSalarieFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieTiersCOSalarieFormProxy():base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode ShowRoleSalarie de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowRoleSalarie()
        {
            // This proxy exposes only the salaried actions of the shared screen; both take no
            // arguments.
            object[] parameters = new object[] {};

            // The string must match the screen method name, because it is looked up at run time.
            base.InvokeFunction("ShowRoleSalarie", parameters);
        }

        /// <summary>
        /// <para>Methode ShowDialogRoleSalarie de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowDialogRoleSalarie()
        {
            // No arguments are forwarded, and any result is discarded.
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowDialogRoleSalarie", parameters);
        }

        #endregion
    }
}
