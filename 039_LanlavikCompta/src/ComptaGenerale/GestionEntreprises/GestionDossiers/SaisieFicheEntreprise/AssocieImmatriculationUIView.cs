namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using PropertyDescription = Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.CodeDom.Compiler;

    public class AssocieImmatriculationUIView : EntityViewBase<AssocieImmatriculationUI>
    {
        public static readonly ViewValueProperty<AssocieImmatriculationUIView, string> SiretProperty = new ViewValueProperty<AssocieImmatriculationUIView, string>("Siret", PropertyDescription.ViewPropertyOptions.None);

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, AssociePartenaireMSAUI, AssociePartenaireMSAUIView> PartenaireMSAProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView> AssocieImmatriculationUIViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, string> NICProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, decimal?> PourcentageDetentionProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeAffiliation?> TypeAffiliationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, string> NrTvaIntracommunitaireProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, string> SirenProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, Guid> EtablissementIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, Guid> CoordonneesEtablissementIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint?> StatutConjointProperty;

        static AssocieImmatriculationUIView()
        {
            SiretProperty.MaxLength = 14;

            AssocieImmatriculationUIViewInstance = new EntityInstanceProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView>();
            NICProperty = new EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, string>("NIC");

            PourcentageDetentionProperty = new EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, decimal?>("PourcentageDetention");
            PartenaireMSAProperty = new EntityReferenceProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, AssociePartenaireMSAUI, AssociePartenaireMSAUIView>("PartenaireMSA");
            TypeAffiliationProperty = new EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeAffiliation?>("TypeAffiliation");
            NrTvaIntracommunitaireProperty = new EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, string>("NrTvaIntracommunitaire");
            SirenProperty = new EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, string>("Siren");
            EtablissementIdProperty = new EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, Guid>("EtablissementId");
            CoordonneesEtablissementIdProperty = new EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, Guid>("CoordonneesEtablissementId");
            StatutConjointProperty = new EntityValueProperty<AssocieImmatriculationUI, AssocieImmatriculationUIView, Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint?>("StatutConjoint");
            SiretProperty.FilterChar = "0123456789";
            SiretProperty.Changed += new EventHandler<PropertyDescription.UpdatablePropertyChangedEventArgs<AssocieImmatriculationUI, AssocieImmatriculationUIView, string>>(SiretProperty_Changed);
            SiretProperty.Changing += new EventHandler<PropertyDescription.UpdatablePropertyChangingEventArgs<AssocieImmatriculationUI, AssocieImmatriculationUIView, string>>(SiretProperty_Changing);
            NrTvaIntracommunitaireProperty.MaxLength = 4;
            NrTvaIntracommunitaireProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            PourcentageDetentionProperty.FormatText = "##0.00";
            PourcentageDetentionProperty.FixedDecimal = true;
            PourcentageDetentionProperty.FixedInteger = true;
            PourcentageDetentionProperty.Changing += new EventHandler<PropertyDescription.UpdatablePropertyChangingEventArgs<AssocieImmatriculationUI, AssocieImmatriculationUIView, decimal?>>(PourcentageDetentionProperty_Changing);
            AssocieImmatriculationUIViewInstance.Initialized += new EventHandler<PropertyDescription.EntityInstancePropertyInitializedEventArgs<AssocieImmatriculationUI, AssocieImmatriculationUIView>>(AssocieImmatriculationUIViewInstance_Initialized);
        }

        private static void PourcentageDetentionProperty_Changing(object sender, PropertyDescription.UpdatablePropertyChangingEventArgs<AssocieImmatriculationUI, AssocieImmatriculationUIView, decimal?> e)
        {
            if (e.ProposedValue.HasValue)
            {
                if (e.ProposedValue.Value > 100m)
                {
                    e.BusinessResult.AddError(() => e.EntityView.PourcentageDetention, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.PourcentageDetentionSup100");
                }
            }
        }

        private static void SiretProperty_Changing(object sender, PropertyDescription.UpdatablePropertyChangingEventArgs<AssocieImmatriculationUI, AssocieImmatriculationUIView, string> e)
        {
            if (!string.IsNullOrEmpty(e.ProposedValue) && e.ProposedValue.Length != 14)
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[SiretProperty.Name].Violations.Add(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Warning, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.AssocieSiretLongeurErreur"));
                return;
            }

            BusinessHelper.CheckLocationIdentCompany(e.ProposedValue, Resources.CountryCode.FR, out BusinessResult businessResult);
            if (businessResult.HasViolations())
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[SiretProperty.Name].Violations.Add(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.AssocieSiretInvalidErreur"));
            }
        }

        private static void SiretProperty_Changed(object sender, PropertyDescription.UpdatablePropertyChangedEventArgs<AssocieImmatriculationUI, AssocieImmatriculationUIView, string> e)
        {
            if (string.IsNullOrEmpty(e.CurrentValue))
            {
                e.EntityView.Siren = string.Empty;
                e.EntityView.NIC = string.Empty;
            }
            else if (e.CurrentValue.Length < 9)
            {
                e.EntityView.Siren = e.CurrentValue;
                e.EntityView.NIC = string.Empty;
            }
            else
            {
                e.EntityView.Siren = e.CurrentValue.Substring(0, 9);
                e.EntityView.NIC = e.CurrentValue.Substring(9);
            }
        }

        /// <summary>
        /// Liaison les siret avec siren/nic lorsque la vue est modifiée par le code.
        /// </summary>
        private static void AssocieImmatriculationUIViewInstance_Initialized(object sender, PropertyDescription.EntityInstancePropertyInitializedEventArgs<AssocieImmatriculationUI, AssocieImmatriculationUIView> e)
        {
            if (e.Trigger == PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            if (!string.IsNullOrEmpty(e.EntityView.Siren) && !string.IsNullOrEmpty(e.EntityView.NIC))
            {
                e.EntityView.Siret = Lanlavik.CFGIP.General.Rules.Tiers.EntrepriseRules.DonnerSiret(e.EntityView.Siren, e.EntityView.NIC);
            }
        }

        /// <summary>
        /// Gets or sets the value associated to the SIRET.
        /// </summary>
        /// <value>The SIRET.</value>
        public string Siret
        {
            get
            {
                return this.GetValue(SiretProperty);
            }

            set
            {
                this.SetValue(SiretProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value associated to the NIC.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NIC
        {
            get
            {
                return this.GetValue(NICProperty);
            }

            set
            {
                this.SetValue(NICProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value associated to the PourcentageDetention.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? PourcentageDetention
        {
            get
            {
                return this.GetValue(PourcentageDetentionProperty);
            }

            set
            {
                this.SetValue(PourcentageDetentionProperty, value);
            }
        }

        /// <summary>
        /// Gets the value associated to the PartenaireMSA.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public AssociePartenaireMSAUIView PartenaireMSA
        {
            get
            {
                return this.GetValue(PartenaireMSAProperty);
            }
        }

        /// <summary>
        /// Gets or sets the value associated to the TypeAffiliation.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.TypeAffiliation? TypeAffiliation
        {
            get
            {
                return this.GetValue(TypeAffiliationProperty);
            }

            set
            {
                this.SetValue(TypeAffiliationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value associated to the NrTvaIntracommunautaire.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrTvaIntracommunitaire
        {
            get
            {
                return this.GetValue(NrTvaIntracommunitaireProperty);
            }

            set
            {
                this.SetValue(NrTvaIntracommunitaireProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value associated to the Siren.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Siren
        {
            get
            {
                return this.GetValue(SirenProperty);
            }

            set
            {
                this.SetValue(SirenProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value associated to the EtablissementId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid EtablissementId
        {
            get
            {
                return this.GetValue(EtablissementIdProperty);
            }

            set
            {
                this.SetValue(EtablissementIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value associated to the CoordonneesEtablissementId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CoordonneesEtablissementId
        {
            get
            {
                return this.GetValue(CoordonneesEtablissementIdProperty);
            }

            set
            {
                this.SetValue(CoordonneesEtablissementIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value associated to the StatutConjoint.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint? StatutConjoint
        {
            get
            {
                return this.GetValue(StatutConjointProperty);
            }

            set
            {
                this.SetValue(StatutConjointProperty, value);
            }
        }
    }
}
