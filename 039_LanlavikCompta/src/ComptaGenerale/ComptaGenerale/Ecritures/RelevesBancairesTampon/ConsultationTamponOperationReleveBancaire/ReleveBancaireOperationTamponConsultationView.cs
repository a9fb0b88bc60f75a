namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponOperationReleveBancaire
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System.Windows.Media;
    using System.Text;
    using Lanlavik.Compta.Common;

    public class ReleveBancaireOperationTamponConsultationView : EntityViewBase<ReleveBancaireOperationTamponConsultation>
    {
        private const int NombreDecimalPourArrondi = 2;

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public ReleveBancaireOperationTamponConsultationView()
        {
            ReleveBancaireOperationTamponConsultationViewInstance.Initialized += ReleveBancaireOperationTamponConsultationViewInstance_Initialized;
        }

        #endregion

        #region Gestion des événements

        /// <summary>
        /// Appeller lors de l'initialisation de l'entity instance view
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement</param>
        /// <param name="e">Evénements</param>
        private void ReleveBancaireOperationTamponConsultationViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }
            this.FormatMontant = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, NombreDecimalPourArrondi);
        }

        #endregion

        #region Propriétés calculées

        /// <summary>
        /// montant
        /// </summary>
        [DependOn("MontantHTDebit")]
        [DependOn("MontantHTCredit")]
        public decimal Montant
        {
            get
            {
                decimal montantHTCreditValeur = this.MontantHTCredit ?? 0m;
                decimal montantHTDebitValeur = this.MontantHTDebit ?? 0m;
                return montantHTCreditValeur - montantHTDebitValeur;
            }
        }

        /// <summary>
        /// Format du montant
        /// </summary>
        public String FormatMontant { get; set; }

        /// <summary>
        /// Couleur du montant
        /// </summary>
        [DependOn("Montant")]
        public SolidColorBrush CouleurMontant
        {
            get
            {
                return ReleveBancaireTamponUIRules.DonnerCouleurAffichageMontantTampon(this.Montant);
            }
        }

        /// <summary>
        /// Obtient MotifRejetAffiche
        /// </summary>
        [DependOn("MotifRejetOperationTampon")]
        public String MotifRejetAffiche
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                if (this.MotifRejetOperationTampon != null)
                {
                    builder.Append(Lanlavik.ApplicationResources.Instance.GetString("ReferenceResources.CO_COMMUN.MotifRejetOperationTampon." + this.MotifRejetOperationTampon));
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// Provenance affichée
        /// </summary>
        [DependOn("ProvenanceReleveBancaire")]
        public String ProvenanceAffichee
        {
            get
            {
                if (!this.ProvenanceReleveBancaire.HasValue)
                {
                    return String.Empty;
                }
                else
                {
                    return Lanlavik.Data.EnumHelper.GetResourceString(this.ProvenanceReleveBancaire.Value);
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleOperation
        {
            get
            {
                return this.GetValue<string>(LibelleOperationProperty);
            }
            set
            {
                this.SetValue<string>(LibelleOperationProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateOperation
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(DateOperationProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(DateOperationProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTCredit
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(MontantHTCreditProperty);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(MontantHTCreditProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTDebit
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(MontantHTDebitProperty);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(MontantHTDebitProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire> ProvenanceReleveBancaire
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire>>(ProvenanceReleveBancaireProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire>>(ProvenanceReleveBancaireProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateImport
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(DateImportProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(DateImportProperty, value);
            }
        }

        /// <summary>
        /// <para>This property has been automatically generated.</para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon> MotifRejetOperationTampon
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon>>(MotifRejetOperationTamponProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon>>(MotifRejetOperationTamponProperty, value);
            }
        }

        #endregion

        #region Property descriptions

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView> ReleveBancaireOperationTamponConsultationViewInstance = new EntityInstanceProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Guid> IdProperty = new EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, string> LibelleOperationProperty = new EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, string>("LibelleOperation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<System.DateTime>> DateOperationProperty = new EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<System.DateTime>>("DateOperation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<decimal>> MontantHTCreditProperty = new EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<decimal>>("MontantHTCredit");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<decimal>> MontantHTDebitProperty = new EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<decimal>>("MontantHTDebit");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire>> ProvenanceReleveBancaireProperty = new EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.ProvenanceReleveBancaire>>("ProvenanceReleveBancaire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<System.DateTime>> DateImportProperty = new EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<System.DateTime>>("DateImport");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon>> MotifRejetOperationTamponProperty = new EntityValueProperty<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon>>("MotifRejetOperationTampon");

        #endregion
    }
}
