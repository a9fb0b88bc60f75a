/*
 * Gives the dossier password entity two typed properties, DossierId and MotPasse, each read and
 * written through its own static property descriptor so that the base view handles every access.
 * The static constructor caps the MotPasse length and hooks a rule on the whole entity's
 * Validating event that rejects a null or empty password. Because that rule is static and attached
 * to the shared instance descriptor, it applies to every view of this entity rather than to one
 * form.
 */
#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.MotPasseDossierEts
{
	/// <summary>
	/// Représente la vue associée à l'entité EntiteMotPasseDossierEts.
	/// </summary>
	public class EntiteMotPasseDossierEtsView : Lanlavik.Windows.Data.EntityViewBase<EntiteMotPasseDossierEts>
	{
		/// <summary>
		/// Définit l'instance de la vue associée à l'entité EntiteMotPasseDossierEts.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntiteMotPasseDossierEts, EntiteMotPasseDossierEtsView> EntiteMotPasseDossierEtsViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntiteMotPasseDossierEts, EntiteMotPasseDossierEtsView>();

		/// <summary>
		/// Définit la propriété descriptrice de la propriété DossierId de l'entité EntiteMotPasseDossierEts.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteMotPasseDossierEts, EntiteMotPasseDossierEtsView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteMotPasseDossierEts, EntiteMotPasseDossierEtsView, System.Guid>("DossierId");

		/// <summary>
		/// Définit la propriété descriptrice de la propriété MotPasse de l'entité EntiteMotPasseDossierEts.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteMotPasseDossierEts, EntiteMotPasseDossierEtsView, string> MotPasseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteMotPasseDossierEts, EntiteMotPasseDossierEtsView, string>("MotPasse");

		/// <summary>
		/// Runs once for the type before any static member is first used, so code that reads
		/// EntiteMotPasseDossierEtsViewInstance to add its own handler finds this one already
		/// subscribed.
		/// </summary>
		static EntiteMotPasseDossierEtsView()
		{
			((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<EntiteMotPasseDossierEts, EntiteMotPasseDossierEtsView, string>)MotPasseProperty).MaxLength = global::Lanlavik.CFGIP.Common.Constantes.TailleMotDePasseMax;

			// One static subscription for the type, so the empty-password rule runs for every view
			// instance and is never added twice.
			EntiteMotPasseDossierEtsViewInstance.Validating += EntiteMotPasseDossierEtsViewInstance_Validating;
		}

		/// <summary>
		/// Builds a BusinessResult that holds at most one error, and only when MotPasse is missing,
		/// then reports it on the view being validated.
		/// </summary>
		private static void EntiteMotPasseDossierEtsViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<EntiteMotPasseDossierEts, EntiteMotPasseDossierEtsView> e)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();

			// Both null and "" fail here, while a password made only of spaces passes this check.
			if (string.IsNullOrEmpty(e.EntityView.MotPasse))
			{
				// The lambda ties the error to MotPasse, and HideInUI marks it so that the field
				// does not display this violation.
				Lanlavik.Windows.BusinessViolationExtensions.SetUIViolationRender(businessResult.AddError((() => e.EntityView.MotPasse), Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ChoixEntreprise.MotPasseDossierEtsForm.ErreurMotPasseIncorrect", System.Array.Empty<object>()), Lanlavik.Data.Internal.ShowTypes.HideInUI);
			}

			// Called in both cases; when a password was given, the result carries no error.
			e.EntityView.CheckBusinessResult(businessResult);
		}

		/// <summary>
		/// Définit ou obtient les données de l'entité EntiteMotPasseDossierEts.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			// The getters and setters cast the descriptor to IInputPropertyDescriptor<T>, so
			// GetValue and SetValue use the typed overload and need no boxing or cast by the
			// caller.
			get
			{
				return GetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)DossierIdProperty);
			}

			set
			{
				SetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)DossierIdProperty, value);
			}
		}

		/// <summary>
		/// Définit ou obtient les données de l'entité EntiteMotPasseDossierEts.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string MotPasse
		{
			get
			{
				return GetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)MotPasseProperty);
			}

			set
			{
				SetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)MotPasseProperty, value);
			}
		}
	}
}
#pragma warning restore
