using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
    /// <summary>
    /// Vue du critère de lettrage par numéro de mouvement
    /// </summary>
    public class CritereLettrageParNumeroView : Lanlavik.Windows.Data.EntityViewBase<CritereLettrageParNumero>
    {
        /// <summary>
        /// Décrit l'instance de la vue du critère de lettrage par numéro.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CritereLettrageParNumero, CritereLettrageParNumeroView> CritereLettrageParNumeroViewInstance;

        /// <summary>
        /// Décrit la propriété de gestion de l'OD d'écart.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CritereLettrageParNumero, CritereLettrageParNumeroView, System.Nullable<bool>> EstGestionODEcartProperty;

        /// <summary>
        /// Décrit la propriété du montant maximum pour l'OD d'écart.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CritereLettrageParNumero, CritereLettrageParNumeroView, System.Nullable<decimal>> MontantMaxPourODEcartProperty;

        //
        // Fields
        static CritereLettrageParNumeroView()
        {
            CritereLettrageParNumeroViewInstance = new EntityInstanceProperty<CritereLettrageParNumero, CritereLettrageParNumeroView>();
            EstGestionODEcartProperty = new EntityValueProperty<CritereLettrageParNumero, CritereLettrageParNumeroView, System.Nullable<bool>>("EstGestionODEcart");
            MontantMaxPourODEcartProperty = new EntityValueProperty<CritereLettrageParNumero, CritereLettrageParNumeroView, System.Nullable<decimal>>("MontantMaxPourODEcart");
        }

        /// <summary>
        /// Label de l'écart autorisée
        /// </summary>
        [DependOn("MontantMaxPourODEcart")]
        public string LibelleOdEcart
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageForm.LibelleOdEcart", MontantMaxPourODEcart.ToStringMontantFormate()); }
        }

        /// <summary>
        /// Obtient ou définit si l'OD d'écart est gérée.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstGestionODEcart
        {
            get { return this.GetValue<System.Nullable<bool>>(EstGestionODEcartProperty); }
            set { this.SetValue<System.Nullable<bool>>(EstGestionODEcartProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le montant maximum pour l'OD d'écart.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantMaxPourODEcart
        {
            get { return this.GetValue<System.Nullable<decimal>>(MontantMaxPourODEcartProperty); }
            set { this.SetValue<System.Nullable<decimal>>(MontantMaxPourODEcartProperty, value); }
        }
    }
}
