using Lanlavik.Compta.Common;
using System;
using System.Globalization;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.RechercheDoublonEcritureGC
{
    public class RechercheDoublonEcritureGCUIView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Utilitaires.RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUI>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Utilitaires.RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUI, RechercheDoublonEcritureGCUIView> RechercheDoublonEcritureGCUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Utilitaires.RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUI, RechercheDoublonEcritureGCUIView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Utilitaires.RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUI, RechercheDoublonEcritureGCUIView, string> CheminFichierAIntegrerProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Utilitaires.RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUI, RechercheDoublonEcritureGCUIView, string>("CheminFichierAIntegrer");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Utilitaires.RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUI, RechercheDoublonEcritureGCUIView, System.Nullable<bool>> EstContrepassationSelectionneeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Utilitaires.RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUI, RechercheDoublonEcritureGCUIView, System.Nullable<bool>>("EstContrepassationSelectionnee");

        #region constructeur

        public RechercheDoublonEcritureGCUIView()
        {
            RechercheDoublonEcritureGCUIViewInstance.Validating += RechercheDoublonEcritureGCUIViewInstance_Validating;
        }

        #endregion

        #region méthodes privées

        private void RechercheDoublonEcritureGCUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<RechercheDoublonEcritureGCUI, RechercheDoublonEcritureGCUIView> e)
        {
            if (Lanlavik.StringHelper.IsNullOrEmpty(this.CheminFichierAIntegrer) || !File.Exists(this.CheminFichierAIntegrer))
            {
                e.BusinessResult.AddError(BusinessErrorKindsCompta.Ecriture.FichierNonTrouve,
                    Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.RechercheDoublonEcritureGCForm.FichierNonTrouve",
                    CultureInfo.CurrentUICulture));
            }
        }
        #endregion

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CheminFichierAIntegrer
        {
            get
            {
                return base.GetValue<string>(CheminFichierAIntegrerProperty);
            }
            set
            {
                base.SetValue<string>(CheminFichierAIntegrerProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstContrepassationSelectionnee
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstContrepassationSelectionneeProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstContrepassationSelectionneeProperty, value);
            }
        }

    }
}
