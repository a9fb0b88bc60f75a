using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// Represente un proxy INDIRECT sur la fiche SaisieTiersCOForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier ! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de</remarks>
    [Lanlavik.ComponentModel.UIFormProxyOpenerCategoryAttribute(Lanlavik.ComponentModel.UIFormProxyOpenerCategory.Ignored, "A analyser. Exception has been thrown by the target of an invocation.")]
    public class SaisieTiersCOClientFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieTiersCOClientFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieTiersCOClientFormProxy():base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode ShowRoleClient de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowRoleClient()
        {
            // This proxy targets the same screen as the full one but exposes only the client
            // actions; the empty array matches their parameterless signatures.
            object[] parameters = new object[] {};

            // The name must stay identical to the one used by the full proxy, since both resolve
            // the same screen method.
            base.InvokeFunction("ShowRoleClient", parameters);
        }

        /// <summary>
        /// <para>Methode ShowDialogRoleClient de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowDialogRoleClient()
        {
            // No arguments are forwarded, and any result is dropped.
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowDialogRoleClient", parameters);
        }

        #endregion
    }
}
