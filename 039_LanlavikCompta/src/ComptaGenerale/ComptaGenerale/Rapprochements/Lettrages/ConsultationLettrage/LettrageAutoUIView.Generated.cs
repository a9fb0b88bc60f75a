namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
	using System.CodeDom.Compiler;
	using System;
	using System.Runtime.CompilerServices;
	using System.Windows.Markup;
	using Lanlavik.Compta.Common;
	using Lanlavik.Data;
	using Lanlavik.Data.PropertyDescription;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	
	
	/// <summary>
	/// Defines the publishable members of the entity collection of the LettrageAutoUI type.
	/// </summary>
	[CompilerGeneratedAttribute()]
	[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public partial class LettrageAutoUIView : EntityViewBase<LettrageAutoUI>
	{
		// Public properties ---------------------------------------------------
        
        /// <summary>
		/// Gets the CriteresLettrage.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CritereLettrageView CriteresLettrage
		{
			get
			{
				return this.GetValue<CritereLettrageView>(CriteresLettrageProperty);
			}
        }
        
        /// <summary>
		/// Gets or sets the DureeAttenteParCompte.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<int> DureeAttenteParCompte
		{
			get
			{
				return this.GetValue<Nullable<int>>(DureeAttenteParCompteProperty);
			}
            
			set
			{
				this.SetValue<Nullable<int>>(DureeAttenteParCompteProperty, value);
			}
        }
        
        /// <summary>
		/// Gets or sets the EstConfirmationLettrage.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstConfirmationLettrage
		{
			get
			{
				return this.GetValue<Nullable<bool>>(EstConfirmationLettrageProperty);
			}
            
			set
			{
				this.SetValue<Nullable<bool>>(EstConfirmationLettrageProperty, value);
			}
        }
        
        /// <summary>
		/// Gets the PropositionLettrage collection.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<MvtLettrageAutoView> PropositionLettrage
		{
			get
			{
				return this.GetValue<ListView<MvtLettrageAutoView>>(PropositionLettrageProperty);
			}
        }
        
        /// <summary>
		/// Gets the ListeCompteSelectionnes collection.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<CompteLettrageUIView> ListeCompteSelectionnes
		{
			get
			{
				return this.GetValue<ListView<CompteLettrageUIView>>(ListeCompteSelectionnesProperty);
			}
        }
        
        /// <summary>
		/// Gets or sets the EstDureeAttenteParCompteActif.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> EstDureeAttenteParCompteActif
		{
			get
			{
				return this.GetValue<Nullable<bool>>(EstDureeAttenteParCompteActifProperty);
			}
            
			set
			{
				this.SetValue<Nullable<bool>>(EstDureeAttenteParCompteActifProperty, value);
			}
        }
        
        /// <summary>
		/// Gets or sets the MethodeLettrageSelectionnes.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.MethodeLettrage MethodeLettrageSelectionnes
		{
			get
			{
				return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.MethodeLettrage>(MethodeLettrageSelectionnesProperty);
			}
            
			set
			{
				this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.MethodeLettrage>(MethodeLettrageSelectionnesProperty, value);
			}
        }
        
        /// <summary>
		/// Gets or sets the Key.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Key
		{
			get
			{
				return this.GetValue<System.Guid>(KeyProperty);
			}
            
			set
			{
				this.SetValue<System.Guid>(KeyProperty, value);
			}
        }
        
        // Public static views access properties -------------------------------
        
        /// <summary>
		/// Gets the LettrageAutoUIViewInstance view.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<LettrageAutoUI,LettrageAutoUIView> LettrageAutoUIViewInstance = new EntityInstanceProperty<LettrageAutoUI,LettrageAutoUIView>();
        
        /// <summary>
		/// Gets the descriptor of the CriteresLettrage view property.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<LettrageAutoUI,LettrageAutoUIView,CritereLettrage,CritereLettrageView> CriteresLettrageProperty = new EntityReferenceProperty<LettrageAutoUI,LettrageAutoUIView,CritereLettrage,CritereLettrageView>("CriteresLettrage");
        
        /// <summary>
		/// Gets the descriptor of the DureeAttenteParCompte view property.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LettrageAutoUI,LettrageAutoUIView,Nullable<int>> DureeAttenteParCompteProperty = new EntityValueProperty<LettrageAutoUI,LettrageAutoUIView,Nullable<int>>("DureeAttenteParCompte");
        
        /// <summary>
		/// Gets the descriptor of the EstConfirmationLettrage view property.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LettrageAutoUI,LettrageAutoUIView,Nullable<bool>> EstConfirmationLettrageProperty = new EntityValueProperty<LettrageAutoUI,LettrageAutoUIView,Nullable<bool>>("EstConfirmationLettrage");
        
        /// <summary>
		/// Gets the descriptor of the PropositionLettrage view property.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<LettrageAutoUI,LettrageAutoUIView,MvtLettrageAuto,MvtLettrageAutoView> PropositionLettrageProperty = new EntityListProperty<LettrageAutoUI,LettrageAutoUIView,MvtLettrageAuto,MvtLettrageAutoView>("PropositionLettrage");
        
        /// <summary>
		/// Gets the descriptor of the ListeCompteSelectionnes view property.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<LettrageAutoUI,LettrageAutoUIView,CompteLettrageUI,CompteLettrageUIView> ListeCompteSelectionnesProperty = new EntityListProperty<LettrageAutoUI,LettrageAutoUIView,CompteLettrageUI,CompteLettrageUIView>("ListeCompteSelectionnes");
        
        /// <summary>
		/// Gets the descriptor of the EstDureeAttenteParCompteActif view property.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LettrageAutoUI,LettrageAutoUIView,Nullable<bool>> EstDureeAttenteParCompteActifProperty = new EntityValueProperty<LettrageAutoUI,LettrageAutoUIView,Nullable<bool>>("EstDureeAttenteParCompteActif");
        
        /// <summary>
		/// Gets the descriptor of the MethodeLettrageSelectionnes view property.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LettrageAutoUI,LettrageAutoUIView,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.MethodeLettrage> MethodeLettrageSelectionnesProperty = new EntityValueProperty<LettrageAutoUI,LettrageAutoUIView,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.MethodeLettrage>("MethodeLettrageSelectionnes");
        
        /// <summary>
		/// Gets the descriptor of the Key view property.
		/// </summary>
		[CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LettrageAutoUI,LettrageAutoUIView,System.Guid> KeyProperty = new EntityValueProperty<LettrageAutoUI,LettrageAutoUIView,System.Guid>("Key");
        
        // Static initialization -----------------------------------------------
        
		/// <summary> 
		/// Initializes the class.
		/// </summary>
        [CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static LettrageAutoUIView()
	    {
            InitialiserRulesSaisie();
            LettrageAutoUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<LettrageAutoUI,LettrageAutoUIView>>(LettrageAutoUIViewInstanceValidate);
            ((ListPropertyDescriptor<LettrageAutoUI,LettrageAutoUIView,CompteLettrageUI,CompteLettrageUIView,ListView<CompteLettrageUIView>>)ListeCompteSelectionnesProperty).DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<CompteLettrageUIView>>(ListeCompteSelectionnesProperty_DeleteRequestMessage);
	    }
	    
		/// <summary> 
		/// Initializes a new instance of the class LettrageAutoUIView.
		/// </summary>
        [CompilerGeneratedAttribute()]
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public LettrageAutoUIView()
        {
            LettrageAutoUIViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<LettrageAutoUI,LettrageAutoUIView>>(LettrageAutoUIViewInstance_Initialized);
        }
    }
}
