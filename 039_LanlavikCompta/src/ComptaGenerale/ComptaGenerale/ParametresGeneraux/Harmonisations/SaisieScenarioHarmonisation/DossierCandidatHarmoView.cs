namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation
{
    using System;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class DossierCandidatHarmoView : EntityViewBase<DossierCandidatHarmo>
    {
        private string _libelle = string.Empty;

        /// <summary>
        /// Libellé du dossier candidat
        /// </summary>
        [DependOn("Code")]
        [DependOn("IsInitialized")]
        public string Libelle
        {
            get
            {
                if (string.IsNullOrEmpty(_libelle) && !Lanlavik.StringHelper.IsNullOrEmpty(this.Code))
                {
                    BusinessResult<EntiteChoixEntreprise> br = ((IObjectProvider)this.Module).InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireEntiteChoixEntreprise(this.Code, EntreeComptaUIContext.DefaultContext.DateJour, EntreeComptaUIContext.DefaultContext.IdCollaborateur);
                    if (CheckBusinessResult(br))
                    {
                        if (br.Value != null)
                        {
                            _libelle = br.Value.Identification;
                        }
                        else
                        {
                            _libelle = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.DossiersATraiterUIControl.DossierNonPresent");
                        }
                    }
                }

                return _libelle;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DossierCandidatHarmo, DossierCandidatHarmoView> DossierCandidatHarmoViewInstance = new EntityInstanceProperty<DossierCandidatHarmo, DossierCandidatHarmoView>();

        /// <summary>
        /// Structure property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCandidatHarmo, DossierCandidatHarmoView, string> CodeProperty = new EntityValueProperty<DossierCandidatHarmo, DossierCandidatHarmoView, string>("Code");

        /// <summary>
        /// Structure property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCandidatHarmo, DossierCandidatHarmoView, int?> DomaineIdProperty = new EntityValueProperty<DossierCandidatHarmo, DossierCandidatHarmoView, int?>("DomaineId");

        /// <summary>
        /// Structure property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCandidatHarmo, DossierCandidatHarmoView, Guid?> DossierIdProperty = new EntityValueProperty<DossierCandidatHarmo, DossierCandidatHarmoView, Guid?>("DossierId");

        /// <summary>
        /// Structure property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCandidatHarmo, DossierCandidatHarmoView, DateTime?> DateTraitementProperty = new EntityValueProperty<DossierCandidatHarmo, DossierCandidatHarmoView, DateTime?>("DateTraitement");

        /// <summary>
        /// Structure property
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierCandidatHarmo, DossierCandidatHarmoView, bool?> EstSelectionneProperty = new EntityValueProperty<DossierCandidatHarmo, DossierCandidatHarmoView, bool?>("EstSelectionne");

        /// <summary>
        /// Gets the code du dossier candidat
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return this.GetValue(CodeProperty);
            }

            set
            {
                this.SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Gets the id du domaine candidat
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get
            {
                return this.GetValue(DomaineIdProperty);
            }

            set
            {
                this.SetValue(DomaineIdProperty, value);
            }
        }

        /// <summary>
        /// Gets the id du dossier candidat
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? DossierId
        {
            get
            {
                return this.GetValue(DossierIdProperty);
            }

            set
            {
                this.SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Gets the la date de traitement du dossier candidat
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateTraitement
        {
            get
            {
                return this.GetValue(DateTraitementProperty);
            }

            set
            {
                this.SetValue(DateTraitementProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether le dossier est sélectionné
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstSelectionne
        {
            get
            {
                return this.GetValue(EstSelectionneProperty);
            }

            set
            {
                this.SetValue(EstSelectionneProperty, value);
            }
        }

        /// <summary>
        /// Gets the droit sur le code du dossier candidat
        /// </summary>
        [DependOn("IsAdding")]
        public RightType CodeDossierRightType => !IsAdding ? RightType.Update : RightType.ReadOnly;
    }
}
