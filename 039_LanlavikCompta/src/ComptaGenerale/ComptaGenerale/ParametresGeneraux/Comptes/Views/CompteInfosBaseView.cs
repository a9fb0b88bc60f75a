using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>
    /// Vue d'un compte avec les infos de bases
    /// </summary>
    public class CompteInfosBaseView : EntityViewBase<CompteInfosBase>
    {
        #region properties

        /// <summary>
        /// Instance de CompteInfosBaseView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteInfosBase, CompteInfosBaseView> CompteInfosBaseViewInstance = new EntityInstanceProperty<CompteInfosBase, CompteInfosBaseView>();

        /// <summary>
        /// Numéro de compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosBase, CompteInfosBaseView, string> CompteProperty = new EntityValueProperty<CompteInfosBase, CompteInfosBaseView, string>("Compte");

        /// <summary>
        /// Numéro de compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Compte
        {
            get { return GetValue<string>(CompteProperty); }
            set { SetValue(CompteProperty, value); }
        }

        /// <summary>
        /// Code alpha
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosBase, CompteInfosBaseView, string> CodeAlphaProperty = new EntityValueProperty<CompteInfosBase, CompteInfosBaseView, string>("CodeAlpha");

        /// <summary>
        /// Code alpha
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeAlpha
        {
            get { return GetValue<string>(CodeAlphaProperty); }
            set { SetValue(CodeAlphaProperty, value); }
        }

        /// <summary>
        /// Type du compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosBase, CompteInfosBaseView, TypeCompte> TypeCompteProperty = new EntityValueProperty<CompteInfosBase, CompteInfosBaseView, TypeCompte>("TypeCompte");

        /// <summary>
        /// Type du compte
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeCompte TypeCompte
        {
            get { return GetValue<TypeCompte>(TypeCompteProperty); }
            set { SetValue(TypeCompteProperty, value); }
        }

        /// <summary>
        /// Indique si c'est un compte GC
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosBase, CompteInfosBaseView, System.Nullable<bool>> EstCompteGCProperty = new EntityValueProperty<CompteInfosBase, CompteInfosBaseView, System.Nullable<bool>>("EstCompteGC");

        /// <summary>
        /// Indique si c'est un compte GC
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCompteGC
        {
            get { return GetValue<System.Nullable<bool>>(EstCompteGCProperty); }
            set { SetValue(EstCompteGCProperty, value); }
        }

        #endregion

    }
}
