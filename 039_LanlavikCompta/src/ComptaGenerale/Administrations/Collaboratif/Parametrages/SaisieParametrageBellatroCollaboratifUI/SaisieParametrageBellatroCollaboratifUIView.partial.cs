/*
 * Declares the settings view's fields as static descriptors shared by every instance, and exposes
 * each one through a property that only calls GetValue or SetValue with its descriptor. The static
 * constructor subscribes once to EstBaseDedieeUIProperty.Changed. When a view's dedicated-database
 * flag turns false or null, that handler puts both proposition modes back to Aucun by writing them
 * on the view's updating entity and handing that entity back with SetValues. The instance
 * constructor sets length limits on the message and URL descriptors. The hand-written part reads
 * EstBaseDedieeUI, UrlUI and SecretSSO to decide the synchronisation button's right and which
 * secret-related properties report visible.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages.SaisieParametrageBellatroCollaboratifUI {
    /// <summary>
    /// Do not change this file : it is automatically regenerated each time you save "ParametrageBellatroCollaboratifUIView". Instead, redefine in "ParametrageBellatroCollaboratifUIView" the properties you want to override.
    /// </summary>
    public partial class ParametrageBellatroCollaboratifUIView : EntityViewBase<ParametrageBellatroCollaboratifUI> {
		/// <summary>
		/// ParametrageBellatroCollaboratifUIView instance property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView> ParametrageBellatroCollaboratifUIViewInstance = 
            new EntityInstanceProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView>();

		/// <summary>
		/// LogoId property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, System.Guid> LogoIdProperty = 
            new EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, System.Guid>("LogoId");
			
		
		/// <summary>
		/// MessageAuthentificationUI property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, string> MessageAuthentificationUIProperty = 
            new EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, string>("MessageAuthentificationUI");
		
		
		/// <summary>
		/// MessageAcceuilUI property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, string> MessageAcceuilUIProperty = 
            new EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, string>("MessageAcceuilUI");
		
		
		/// <summary>
		/// EstBaseDedieeUI property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, System.Nullable<bool>> EstBaseDedieeUIProperty = 
            new EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, System.Nullable<bool>>("EstBaseDedieeUI");
			
		
		/// <summary>
		/// UrlUI property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, string> UrlUIProperty = 
            new EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, string>("UrlUI");
		
		
		/// <summary>
		/// ModePropositionOuvertureDossierUI property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, ModePropositionEchange> ModePropositionOuvertureDossierUIProperty = 
            new EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, ModePropositionEchange>("ModePropositionOuvertureDossierUI");
			
		
		/// <summary>
		/// ModePropositionFermetureDossierUI property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, ModePropositionEchange> ModePropositionFermetureDossierUIProperty = 
            new EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, ModePropositionEchange>("ModePropositionFermetureDossierUI");
			
		
		/// <summary>
		/// UrlInterfaceWindows property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, string> UrlInterfaceWindowsProperty = 
            new EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, string>("UrlInterfaceWindows");
		
		
		/// <summary>
		/// SecretSSO property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, string> SecretSSOProperty = 
            new EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, string>("SecretSSO");
			
		
		/// <summary>
		/// EstSSOActive property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, System.Nullable<bool>> EstSSOActiveProperty = 
            new EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, System.Nullable<bool>>("EstSSOActive");
			
		
		/// <summary>
		/// EstGestionDateValidationTableauBord property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, System.Nullable<bool>> EstGestionDateValidationTableauBordProperty = 
            new EntityValueProperty<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, System.Nullable<bool>>("EstGestionDateValidationTableauBord");
			
		
		
		/// <summary>
		/// Initializes the <see cref="ParametrageBellatroCollaboratifUIView"/> class.
		/// </summary>
		static ParametrageBellatroCollaboratifUIView() {
			// Hooks Changed rather than Changing, so the handler acts on the new flag through
			// e.CurrentValue and records no validation error; being subscribed in the static
			// constructor, it is attached once for the type and finds each view through
			// e.EntityView.
			EstBaseDedieeUIProperty.Changed += EstBaseDedieeUIProperty_Changed;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ParametrageBellatroCollaboratifUIView"/> class.
		/// </summary>
		public ParametrageBellatroCollaboratifUIView() {
			// These limits are set on static descriptors, so they apply to every view of this
			// type; each construction writes the same constants again, leaving the values
			// unchanged. Both message fields allow 2000 characters.
			MessageAuthentificationUIProperty.MaxLength = 2000;
			MessageAcceuilUIProperty.MaxLength = 2000;
			// Both URL fields are capped at 250 characters: UrlUI here and UrlInterfaceWindows on
			// the next line.
			UrlUIProperty.MaxLength = 250;
			UrlInterfaceWindowsProperty.MaxLength = 250;
		}

		/// <summary>
		/// Event handler that is raised when the EstBaseDedieeUI property is changed.
		/// </summary>
		private static void EstBaseDedieeUIProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParametrageBellatroCollaboratifUI, ParametrageBellatroCollaboratifUIView, System.Nullable<bool>> e) {
			// A null value is treated as not dedicated, so clearing the dedicated database
			// choice to null resets the modes as false does.
			if (!e.CurrentValue.GetValueOrDefault()) {
				// Writes only when at least one mode differs from Aucun, which skips the SetValues
				// call when both are already reset; for example, Ouverture at Aucun with Fermeture
				// at another value still resets both.
				if(e.EntityView.ModePropositionOuvertureDossierUI != ModePropositionEchange.Aucun || e.EntityView.ModePropositionFermetureDossierUI != ModePropositionEchange.Aucun) {
					// Takes the entity being edited from the view; both modes are changed on it
					// before it is handed back, so the view receives them together.
					var updatingEntity = e.EntityView.UpdatingEntity;
					updatingEntity.ModePropositionOuvertureDossierUI = ModePropositionEchange.Aucun;
					updatingEntity.ModePropositionFermetureDossierUI = ModePropositionEchange.Aucun;
					// Must follow both assignments so the entity handed back to the view carries
					// both reset modes, not only the first.
					e.EntityView.SetValues(updatingEntity, false);
				}
			}
		}

		/// <summary>
		/// Gets or sets the LogoId value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid LogoId {
			// LogoId is a non-nullable Guid, unlike the nullable flags below, and no handler in
			// this class reacts to it.
			get
            {
				return GetValue(LogoIdProperty);
            }
			set
            {
				SetValue(LogoIdProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the MessageAuthentificationUI value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string MessageAuthentificationUI {
			// Subject to the 2000-character MaxLength set on its descriptor in the instance
			// constructor.
			get
            {
				return GetValue(MessageAuthentificationUIProperty);
            }
			set
            {
				SetValue(MessageAuthentificationUIProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the MessageAcceuilUI value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string MessageAcceuilUI {
			// Shares the 2000-character limit of the authentication message; the two are
			// independent values under separate descriptors.
			get
            {
				return GetValue(MessageAcceuilUIProperty);
            }
			set
            {
				SetValue(MessageAcceuilUIProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the EstBaseDedieeUI value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstBaseDedieeUI {
			// Nullable flag: the hand-written DroitBoutonSynchro grants Update only when it has a
			// value and that value is true, while the Changed handler treats null like false and
			// resets the modes.
			get
            {
				return GetValue(EstBaseDedieeUIProperty);
            }
			// Writes go through the descriptor whose Changed event carries the mode reset; when
			// that event runs for a change from true to false, a view whose opening mode is not
			// Aucun ends with both modes at Aucun.
			set
            {
				SetValue(EstBaseDedieeUIProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the UrlUI value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string UrlUI {
			// Read together with EstBaseDedieeUI by DroitBoutonSynchro: a true flag with a
			// non-empty URL gives Update, while a true flag with a null or empty URL, or a false
			// or null flag, gives Hidden. Limited to 250 characters by the instance constructor.
			get
            {
				return GetValue(UrlUIProperty);
            }
			set
            {
				SetValue(UrlUIProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the ModePropositionOuvertureDossierUI value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModePropositionEchange ModePropositionOuvertureDossierUI {
			// Can be overwritten with Aucun by the EstBaseDedieeUI handler whenever the flag turns
			// false or null, whatever value was chosen here.
			get
            {
				return GetValue(ModePropositionOuvertureDossierUIProperty);
            }
			set
            {
				SetValue(ModePropositionOuvertureDossierUIProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the ModePropositionFermetureDossierUI value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModePropositionEchange ModePropositionFermetureDossierUI {
			// Reset together with the opening mode: the handler checks either one but always
			// writes both.
			get
            {
				return GetValue(ModePropositionFermetureDossierUIProperty);
            }
			set
            {
				SetValue(ModePropositionFermetureDossierUIProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the UrlInterfaceWindows value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string UrlInterfaceWindows {
			// Capped at 250 characters like UrlUI, but DroitBoutonSynchro does not read it.
			get
            {
				return GetValue(UrlInterfaceWindowsProperty);
            }
			set
            {
				SetValue(UrlInterfaceWindowsProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the SecretSSO value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string SecretSSO {
			// Drives the other part's visibility properties: null or empty makes
			// EstSecretSSONonGenereVisible true, while a non-empty value makes
			// EstSecretSSONonAfficheVisible true only while EstSecretSSOVisible is false.
			get
            {
				return GetValue(SecretSSOProperty);
            }
			// Both visibility getters compute from SecretSSO on each read, so a value assigned
			// here changes their results at once; for example, assigning null makes
			// EstSecretSSONonAfficheVisible false whatever EstSecretSSOVisible holds.
			set
            {
				SetValue(SecretSSOProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the EstSSOActive value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSSOActive {
			// Nullable flag stored like EstBaseDedieeUI, but with no handler attached in this
			// class.
			get
            {
				return GetValue(EstSSOActiveProperty);
            }
			set
            {
				SetValue(EstSSOActiveProperty, value);
            }
        }
		
		
		/// <summary>
		/// Gets or sets the EstGestionDateValidationTableauBord value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstGestionDateValidationTableauBord {
			// Nullable like the other flags, so callers must handle a missing value as well as
			// true and false.
			get
            {
				return GetValue(EstGestionDateValidationTableauBordProperty);
            }
			set
            {
				SetValue(EstGestionDateValidationTableauBordProperty, value);
            }
        }
		
	}
}
