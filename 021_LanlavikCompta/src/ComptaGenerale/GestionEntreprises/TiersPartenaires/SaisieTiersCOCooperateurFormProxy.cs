using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// Represente un proxy INDIRECT sur la fiche SaisieTiersCOForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier ! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de</remarks>
    [Lanlavik.ComponentModel.UIFormProxyOpenerCategoryAttribute(Lanlavik.ComponentModel.UIFormProxyOpenerCategory.Ignored, "A analyser. Exception has been thrown by the target of an invocation.")]
    public class SaisieTiersCOCooperateurFormProxy : global::Lanlavik.Windows.UIFormProxy<SaisieTiersCOCooperateurFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieTiersCOCooperateurFormProxy():base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode ShowRoleClient de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowRoleClient()
        {
            // This proxy names the same screen as the full one and repeats all eight role actions;
            // each takes no arguments.
            object[] parameters = new object[] {};

            // The name string is resolved at run time, so it must match the screen method exactly.
            base.InvokeFunction("ShowRoleClient", parameters);
        }

        /// <summary>
        /// <para>Methode ShowRoleFournisseur de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowRoleFournisseur()
        {
            // No arguments are forwarded for the supplier role.
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowRoleFournisseur", parameters);
        }

        /// <summary>
        /// <para>Methode ShowRoleSalarie de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowRoleSalarie()
        {
            // No arguments are forwarded for the salaried role.
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowRoleSalarie", parameters);
        }

        /// <summary>
        /// <para>Methode ShowRoleCooperateur de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowRoleCooperateur()
        {
            // No arguments are forwarded for the cooperating role.
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowRoleCooperateur", parameters);
        }

        /// <summary>
        /// <para>Methode ShowDialogRoleClient de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowDialogRoleClient()
        {
            // The dialog variants need their own name strings.
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowDialogRoleClient", parameters);
        }

        /// <summary>
        /// <para>Methode ShowDialogRoleFournisseur de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowDialogRoleFournisseur()
        {
            // No arguments are forwarded for the supplier dialog.
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowDialogRoleFournisseur", parameters);
        }

        /// <summary>
        /// <para>Methode ShowDialogRoleSalarie de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowDialogRoleSalarie()
        {
            // No arguments are forwarded for the salaried dialog.
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowDialogRoleSalarie", parameters);
        }

        /// <summary>
        /// <para>Methode ShowDialogRoleCooperateur de SaisieTiersCOForm</para>
        /// </summary>
        public void ShowDialogRoleCooperateur()
        {
            // No arguments are forwarded for the cooperating dialog, and any result is dropped.
            object[] parameters = new object[] {};

            base.InvokeFunction("ShowDialogRoleCooperateur", parameters);
        }

        #endregion
    }
}
