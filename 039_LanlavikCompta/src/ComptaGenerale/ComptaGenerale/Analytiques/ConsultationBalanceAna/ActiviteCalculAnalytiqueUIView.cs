namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ConsultationBalanceAna
{
	using Lanlavik.Windows.Data;
	using System;
    using System.CodeDom.Compiler;
    using Entities = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
	
	
	public class ActiviteCalculAnalytiqueUIView : EntityViewBase<ActiviteCalculAnalytiqueUI>
	{
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView> ActiviteCalculAnalytiqueUIViewInstance = new EntityInstanceProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView>();
		
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView, System.Nullable<Guid>> ActiviteIdProperty = new EntityValueProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView, System.Nullable<Guid>>("ActiviteId");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView, Guid> AxeIdProperty = new EntityValueProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView, Guid>("AxeId");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView, Entities.Parametrages.CodeActivite, Entities.Parametrages.Views.CodeActiviteView> CodeActiviteProperty = new EntityReferenceProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView, Entities.Parametrages.CodeActivite, Entities.Parametrages.Views.CodeActiviteView>("CodeActivite");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView, string> CodeAxeProperty = new EntityValueProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView, string>("CodeAxe");
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView, Guid> ExerciceIdProperty = new EntityValueProperty<ActiviteCalculAnalytiqueUI, ActiviteCalculAnalytiqueUIView, Guid>("ExerciceId");
	

        private Entities.Parametrages.Activite _activite;

        /// <summary>
        /// Activité chargée à partir de son id.
        /// </summary>
        public Entities.Parametrages.Activite Activite
        {
            get
            {
                if (ActiviteId.HasValue && _activite == null)
                {
                    var objectProvider = (IObjectProvider)Module;
                    var contexte = objectProvider.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                    var resultat = objectProvider.InstanceFor<Entities.Parametrages.ActiviteDataProvider>(Entities.Parametrages.ActiviteDataProvider.Description)
                        .ChargerActiviteParId(contexte.DossierCourant.Id, ExerciceId, ActiviteId.GetValueOrDefault());
                    if (resultat.IsSuccess && resultat.Value != null)
                    {
                        _activite = resultat.Value;
                    }
                }
                return _activite;
            }
        }

        /// <summary>
        /// Id de l'activité en cours.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Guid> ActiviteId
        {
            get
            {
                return GetValue<System.Nullable<Guid>>(ActiviteIdProperty);
            }
            set
            {
                SetValue(ActiviteIdProperty, value);
            }
        }
        
        /// <summary>
        /// Id de l'axe.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid AxeId
        {
            get
            {
                return GetValue(AxeIdProperty);
            }
            set
            {
                SetValue(AxeIdProperty, value);
            }
        }
        
        /// <summary>
        /// Code de l'activité.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Entities.Parametrages.Views.CodeActiviteView CodeActivite
        {
            get
            {
                return GetValue<Entities.Parametrages.Views.CodeActiviteView>(CodeActiviteProperty);
            }
        }
        
        /// <summary>
        /// Code de l'axe.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeAxe
        {
            get
            {
                return GetValue(CodeAxeProperty);
            }
            set
            {
                SetValue(CodeAxeProperty, value);
            }
        }
        
        /// <summary>
        /// Id de l'exercice.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceId
        {
            get
            {
                return GetValue(ExerciceIdProperty);
            }
            set
            {
                SetValue(ExerciceIdProperty, value);
            }
        }
	}
}
