using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVirmtMvtSurJournal
{
    /// <summary>
    /// Classe de vue principale du formulaire SaisieVirmtMvtSurJournalForm.
    /// </summary>
	public  class VirmtMvtSurJournalUIView : Lanlavik.Windows.Data.EntityViewBase<VirmtMvtSurJournalUI>
	{
        
        /// <summary>
        /// Instance de VirmtMvtSurJournalUIView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView> VirmtMvtSurJournalUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView>();
        
        /// <summary>
        /// Propriété lié à la propriété Key de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, System.Guid> KeyProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, System.Guid>("Key");
        
        /// <summary>
        /// Propriété lié à la propriété ExerciceId de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, System.Guid> ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, System.Guid>("ExerciceId");
        
        /// <summary>
        /// Propriété lié à la propriété JournalDestinationId de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, System.Guid> JournalDestinationIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, System.Guid>("JournalDestinationId");
        
        /// <summary>
        /// Propriété lié à la propriété JournalOrigineId de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, System.Guid> JournalOrigineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, System.Guid>("JournalOrigineId");
        
        /// <summary>
        /// Propriété lié à la propriété DossierId de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, System.Guid>("DossierId");
        
        /// <summary>
        /// Propriété lié à la propriété ListeEcritureId de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView> ListeEcritureIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView>("ListeEcritureId");

        /// <summary>
        /// Initialise une nouvelle instance de la vue VirmtMvtSurJournalUIView.
        /// </summary>
        public VirmtMvtSurJournalUIView()
        {
            ParametresGeneraux.Journaux.Listes.JournalLookupModule.LookupEvents[JournalDestinationIdProperty].Initialize += VirmtMvtSurJournalUIView_Initialize;
            VirmtMvtSurJournalUIViewInstance.Validating += VirmtMvtSurJournalUIViewInstance_Validating;
        }

        /// <summary>
        /// Méthode de validation de VirmtMvtSurJournalUIView
        /// </summary>
        private void VirmtMvtSurJournalUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<VirmtMvtSurJournalUI, VirmtMvtSurJournalUIView> e)
        {
            if (e.EntityView.JournalOrigineId.IsEqual(e.EntityView.JournalDestinationId))
            {
                e.EntityView.CheckBusinessError(() => JournalDestinationId, Lanlavik.Compta.Common.BusinessErrorKindsCompta.VirmtMvtSurJnl.VrmtImpJnlDestIdentiqueJnlOri, Lanlavik.Compta.Common.BusinessErrorResCompta.VirmtMvtSurJnl.VrmtImpJnlDestIdentiqueJnlOri, e.EntityView.JournalDestinationId);
            }
        }

        /// <summary>
        /// Méthode appelée lors de l'Initialize du JournalDestinationId
        /// </summary>
        private void VirmtMvtSurJournalUIView_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<ParametresGeneraux.Journaux.Listes.JournalLookupParams> e)
        {
            e.Params.Filtres.DossierId = DossierId;
            e.Params.Filtres.ExerciceId = ExerciceId;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseSaisieInexistant = false;
        }

        /// <summary>
        /// Obtient le DataProvider du Journal.
        /// </summary>
        private ParametresGeneraux.Journaux.JournalDataProvider JournalDataProvider
        {
            get
            {
                return Module.InstanceFor(ParametresGeneraux.Journaux.JournalDataProvider.Description);
            }
        }

        /// <summary>
        /// Obtient ou définit la chaîne de caractère pour la propriété AffichageNbEcriture.
        /// </summary>
        [Lanlavik.Data.DependOn("ListeEcritureId.Count")]
        public string AffichageNbEcriture
        {
            get
            {
                if (ListeEcritureId.HasOnlyOneElement())
                {
                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVirmtMvtSurJournalForm.AffichageUneSeuleEcriture");
                }
                else if (ListeEcritureId.HasMoreOneElement())
                {
                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVirmtMvtSurJournalForm.AffichageNbEcriture", ((Lanlavik.Data.ListViewBase<EcritureLegerePourVrmtView>)ListeEcritureId).Count);
                }

                return string.Empty;
            }
        }
        
        /// <summary>
        /// Obtient ou définit la chaîne de caractère pour la propriété CodeJournalOrigine.
        /// </summary>
        [Lanlavik.Data.DependOn(nameof(JournalOrigineId))]
        public string CodeJournalOrigine
        {
            get
            {
                var brJournal = JournalDataProvider.ChargerJournal(DossierId, ExerciceId, JournalOrigineId);

                if (CheckBusinessResult(brJournal) && brJournal.Value != null)
                {
                    return brJournal.Value.Code;
                }

                return string.Empty;
            }
        }
        
        /// <summary>
        /// Propriété Key de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
			get
            {
#pragma warning disable 612
				return GetValue<System.Guid>(KeyProperty);
#pragma warning restore 612
            }
			set
            {
#pragma warning disable 612
				SetValue<System.Guid>(KeyProperty, value);
#pragma warning restore 612
            }
        }
        
        /// <summary>
        /// Propriété ExerciceId de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
			get
            {
#pragma warning disable 612
				return GetValue<System.Guid>(ExerciceIdProperty);
#pragma warning restore 612
            }
			set
            {
#pragma warning disable 612
				SetValue<System.Guid>(ExerciceIdProperty, value);
#pragma warning restore 612
            }
        }
        
        /// <summary>
        /// Propriété JournalDestinationId de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid JournalDestinationId
        {
			get
            {
#pragma warning disable 612
				return GetValue<System.Guid>(JournalDestinationIdProperty);
#pragma warning restore 612
            }
			set
            {
#pragma warning disable 612
				SetValue<System.Guid>(JournalDestinationIdProperty, value);
#pragma warning restore 612
            }
        }
        
        /// <summary>
        /// Propriété JournalOrigineId de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid JournalOrigineId
        {
			get
            {
#pragma warning disable 612
				return GetValue<System.Guid>(JournalOrigineIdProperty);
#pragma warning restore 612
            }
			set
            {
#pragma warning disable 612
				SetValue<System.Guid>(JournalOrigineIdProperty, value);
#pragma warning restore 612
            }
        }
        
        /// <summary>
        /// Propriété DossierId de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
			get
            {
#pragma warning disable 612
				return GetValue<System.Guid>(DossierIdProperty);
#pragma warning restore 612
            }
			set
            {
#pragma warning disable 612
				SetValue<System.Guid>(DossierIdProperty, value);
#pragma warning restore 612
            }
        }
        
        /// <summary>
        /// Propriété ListeEcritureId de VirmtMvtSurJournalUIView.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<EcritureLegerePourVrmtView> ListeEcritureId
        {
			get
            {
#pragma warning disable 612
				return GetValue<Lanlavik.Windows.Data.ListView<EcritureLegerePourVrmtView>>(ListeEcritureIdProperty);
#pragma warning restore 612
            }
		}
	}
}
