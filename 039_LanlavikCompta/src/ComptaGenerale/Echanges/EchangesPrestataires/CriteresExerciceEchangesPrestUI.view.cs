/*
 * Exposes a set of dates, three-state flags and two identifiers as bindable properties of a view
 * over a CriteresExerciceEchangesPrestUI entity. The class keeps no instance fields of its own.
 * Each getter calls the base class GetValue with a static descriptor, and each setter calls
 * SetValue with that same descriptor, so storage and any side effects live in EntityViewBase. The
 * static descriptors are built once per type, and each is constructed with a name string equal to
 * its property name. A static instance descriptor pairs the entity type with this view type. Most
 * values come in pairs, one ending in 1 and one in 2, while EstDeclenchementClotureClientCoche has
 * no counterpart.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	// Classe CriteresExerciceEchangesPrestUIView

	public class CriteresExerciceEchangesPrestUIView : Lanlavik.Windows.Data.EntityViewBase<CriteresExerciceEchangesPrestUI>
	{
		#region Membres statiques

		/// <summary>
		/// Assesseur statique de l'instance en cours de l'entité CriteresExerciceEchangesPrestUI associé à une vue CriteresExerciceEchangesPrestUIView
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView> CriteresExerciceEchangesPrestUIViewInstance =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView>();
		/// <summary>
		/// Propriété DateDebutExercice1
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< global::System.DateTime >> DateDebutExercice1Property =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< global::System.DateTime >>( "DateDebutExercice1");
		/// <summary>
		/// Propriété DateFinExercice1
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< global::System.DateTime >> DateFinExercice1Property =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< global::System.DateTime >>( "DateFinExercice1");
		/// <summary>
		/// Propriété EstDeclenchementClotureClientCoche
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstDeclenchementClotureClientCocheProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstDeclenchementClotureClientCoche");
		/// <summary>
		/// Propriété EstSuppressionEcrituresDestinataireExercice1Cochee
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstSuppressionEcrituresDestinataireExercice1CocheeProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstSuppressionEcrituresDestinataireExercice1Cochee");
		/// <summary>
		/// Propriété EstVerrouillageMouvementsEnvoyesExercice1Coche
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstVerrouillageMouvementsEnvoyesExercice1CocheProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstVerrouillageMouvementsEnvoyesExercice1Coche");
		/// <summary>
		/// Propriété EstExercice1Selectionne
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstExercice1SelectionneProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstExercice1Selectionne");
		/// <summary>
		/// Propriété EstExercice2Selectionne
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstExercice2SelectionneProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstExercice2Selectionne");
		/// <summary>
		/// Propriété DateDebutExercice2
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< global::System.DateTime >> DateDebutExercice2Property =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< global::System.DateTime >>( "DateDebutExercice2");
		/// <summary>
		/// Propriété DateFinExercice2
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< global::System.DateTime >> DateFinExercice2Property =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< global::System.DateTime >>( "DateFinExercice2");
		/// <summary>
		/// Propriété EstSuppressionEcrituresDestinataireExercice2Cochee
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstSuppressionEcrituresDestinataireExercice2CocheeProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstSuppressionEcrituresDestinataireExercice2Cochee");
		/// <summary>
		/// Propriété EstVerrouillageMouvementsEnvoyesExercice2Coche
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstVerrouillageMouvementsEnvoyesExercice2CocheProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstVerrouillageMouvementsEnvoyesExercice2Coche");
		/// <summary>
		/// Propriété Exercice1Id
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Guid> Exercice1IdProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Guid>( "Exercice1Id");
		/// <summary>
		/// Propriété Exercice2Id
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< global::System.Guid >> Exercice2IdProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< global::System.Guid >>( "Exercice2Id");
		/// <summary>
		/// Propriété EstSuppressionPrealableEcritureExo1Coche
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstSuppressionPrealableEcritureExo1CocheProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstSuppressionPrealableEcritureExo1Coche");
		/// <summary>
		/// Propriété EstSuppressionPrealableEcritureExo2Coche
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstSuppressionPrealableEcritureExo2CocheProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstSuppressionPrealableEcritureExo2Coche");
		/// <summary>
		/// Propriété EstRecuperationEcriANouveauExtournesExo1Coche
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstRecuperationEcriANouveauExtournesExo1CocheProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstRecuperationEcriANouveauExtournesExo1Coche");
		/// <summary>
		/// Propriété EstRecuperationEcriANouveauExtournesExo2Coche
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstRecuperationEcriANouveauExtournesExo2CocheProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstRecuperationEcriANouveauExtournesExo2Coche");
		/// <summary>
		/// Propriété EstIntegrerEcriAjoutModifSupprExo1Coche
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstIntegrerEcriAjoutModifSupprExo1CocheProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstIntegrerEcriAjoutModifSupprExo1Coche");
		/// <summary>
		/// Propriété EstIntegrerEcriAjoutModifSupprExo2Coche
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >> EstIntegrerEcriAjoutModifSupprExo2CocheProperty =
 			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresExerciceEchangesPrestUI, global::Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView, global::System.Nullable< bool >>( "EstIntegrerEcriAjoutModifSupprExo2Coche");
		#endregion Membres statiques

		#region Constructeur

		/// <summary>
		/// Constructeur de la classe Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.CriteresExerciceEchangesPrestUIView
		/// </summary>
		public CriteresExerciceEchangesPrestUIView()
		{
		}

		#endregion Constructeur

		#region Propriétés

		/// <summary>
		/// Propriété bindable DateDebutExercice1
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< global::System.DateTime > DateDebutExercice1
		{
			// Reads through the base class rather than a backing field, with
			// DateDebutExercice1Property as the key. Static field initializers run before any
			// instance can exist, so the descriptor is already built by the time this getter runs.
			get
			{
				// The type argument Nullable<DateTime> matches the descriptor's value type. If
				// this property's type changes, the descriptor declaration, this call and the
				// setter call all need the same new type.
				return base.GetValue<global::System.Nullable< global::System.DateTime >>(DateDebutExercice1Property);
			}

			// Writes go through SetValue with the same descriptor the getter reads, so a value set
			// here is the one the getter later asks the base class for.
			set
			{
				 // A null date is forwarded as it is. For example, assigning null passes a
				 // Nullable<DateTime> with HasValue false, and nothing here compares the value
				 // with DateFinExercice1.
				 base.SetValue<global::System.Nullable< global::System.DateTime >>(DateDebutExercice1Property, value);
			}
		}

		/// <summary>
		/// Propriété bindable DateFinExercice1
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< global::System.DateTime > DateFinExercice1
		{
			// Pairs with DateDebutExercice1 only by name. Nothing in this view ties the two values
			// together or checks that the end date falls after the start date.
			get
			{
				// Uses DateFinExercice1Property, whose constructor was given the string
				// DateFinExercice1. Renaming the property without changing that string would leave
				// the two names differing.
				return base.GetValue<global::System.Nullable< global::System.DateTime >>(DateFinExercice1Property);
			}

			set
			{
				 // Forwards the value unchanged. Any range or order rule for this date would have
				 // to come from outside this class, since the setter does nothing else.
				 base.SetValue<global::System.Nullable< global::System.DateTime >>(DateFinExercice1Property, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstDeclenchementClotureClientCoche
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstDeclenchementClotureClientCoche
		{
			// This flag has no 1 or 2 counterpart, unlike most values in this view, and is read
			// through its own descriptor.
			get
			{
				// As a Nullable<bool> it can be true, false or null, so callers testing it have to
				// decide how null counts. For instance, GetValueOrDefault() turns null into false.
				return base.GetValue<global::System.Nullable< bool >>(EstDeclenchementClotureClientCocheProperty);
			}

			set
			{
				 // Setting null is allowed by the type and is forwarded to SetValue just like true
				 // or false; no value is rejected here.
				 base.SetValue<global::System.Nullable< bool >>(EstDeclenchementClotureClientCocheProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstSuppressionEcrituresDestinataireExercice1Cochee
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstSuppressionEcrituresDestinataireExercice1Cochee
		{
			// The name ends in Cochee while most neighbours end in Coche. The descriptor string
			// uses the same spelling, so both must be written exactly that way.
			get
			{
				// The key is EstSuppressionEcrituresDestinataireExercice1CocheeProperty. A getter
				// paired with a different descriptor than its setter would read something other
				// than what was written.
				return base.GetValue<global::System.Nullable< bool >>(EstSuppressionEcrituresDestinataireExercice1CocheeProperty);
			}

			set
			{
				 // Forwards the three-state value unchanged. It is stored separately from its 2
				 // counterpart, so writing it leaves that flag as it was.
				 base.SetValue<global::System.Nullable< bool >>(EstSuppressionEcrituresDestinataireExercice1CocheeProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstVerrouillageMouvementsEnvoyesExercice1Coche
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstVerrouillageMouvementsEnvoyesExercice1Coche
		{
			// Reads the 1 side of a pair. Its counterpart
			// EstVerrouillageMouvementsEnvoyesExercice2Coche uses a separate descriptor, so the
			// two values are held independently.
			get
			{
				return base.GetValue<global::System.Nullable< bool >>(EstVerrouillageMouvementsEnvoyesExercice1CocheProperty);
			}

			set
			{
				 // Changing this value leaves the 2 counterpart untouched; no code here keeps the
				 // pair in step.
				 base.SetValue<global::System.Nullable< bool >>(EstVerrouillageMouvementsEnvoyesExercice1CocheProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstExercice1Selectionne
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstExercice1Selectionne
		{
			// Nothing in this view links this flag to EstExercice2Selectionne. Both can be true,
			// false or null at the same time.
			get
			{
				return base.GetValue<global::System.Nullable< bool >>(EstExercice1SelectionneProperty);
			}

			set
			{
				 // Forwards the value as given. Callers that need exactly one side selected must
				 // enforce that themselves, since the setter performs no check against the other
				 // flag.
				 base.SetValue<global::System.Nullable< bool >>(EstExercice1SelectionneProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstExercice2Selectionne
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstExercice2Selectionne
		{
			get
			{
				// Reads through its own descriptor, separate from EstExercice1SelectionneProperty,
				// so a read here never reflects a write to the 1 flag.
				return base.GetValue<global::System.Nullable< bool >>(EstExercice2SelectionneProperty);
			}

			set
			{
				 // Setting true here does not clear EstExercice1Selectionne. The two selections
				 // are independent SetValue calls with different descriptors.
				 base.SetValue<global::System.Nullable< bool >>(EstExercice2SelectionneProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable DateDebutExercice2
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< global::System.DateTime > DateDebutExercice2
		{
			// Has the same shape as DateDebutExercice1 but is keyed by DateDebutExercice2Property,
			// so the 1 and 2 dates are held apart.
			get
			{
				return base.GetValue<global::System.Nullable< global::System.DateTime >>(DateDebutExercice2Property);
			}

			set
			{
				 // A value set here is not checked against DateFinExercice2 or against either 1
				 // date.
				 base.SetValue<global::System.Nullable< global::System.DateTime >>(DateDebutExercice2Property, value);
			}
		}

		/// <summary>
		/// Propriété bindable DateFinExercice2
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< global::System.DateTime > DateFinExercice2
		{
			get
			{
				// Reads the end date of the 2 pair through DateFinExercice2Property, the
				// descriptor constructed with the string DateFinExercice2.
				return base.GetValue<global::System.Nullable< global::System.DateTime >>(DateFinExercice2Property);
			}

			set
			{
				 // Setting DateDebutExercice2 and then DateFinExercice2 makes two separate
				 // SetValue calls, one per descriptor. The view does not group them into a single
				 // change.
				 base.SetValue<global::System.Nullable< global::System.DateTime >>(DateFinExercice2Property, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstSuppressionEcrituresDestinataireExercice2Cochee
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstSuppressionEcrituresDestinataireExercice2Cochee
		{
			get
			{
				// Spelled with Cochee, like its 1 counterpart, and the descriptor string uses that
				// spelling too.
				return base.GetValue<global::System.Nullable< bool >>(EstSuppressionEcrituresDestinataireExercice2CocheeProperty);
			}

			set
			{
				 // Writes only the 2 side. EstSuppressionEcrituresDestinataireExercice1Cochee
				 // keeps whatever value it had.
				 base.SetValue<global::System.Nullable< bool >>(EstSuppressionEcrituresDestinataireExercice2CocheeProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstVerrouillageMouvementsEnvoyesExercice2Coche
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstVerrouillageMouvementsEnvoyesExercice2Coche
		{
			get
			{
				// Keyed by EstVerrouillageMouvementsEnvoyesExercice2CocheProperty, with a
				// Nullable<bool> type argument matching that descriptor's value type.
				return base.GetValue<global::System.Nullable< bool >>(EstVerrouillageMouvementsEnvoyesExercice2CocheProperty);
			}

			set
			{
				 // Writes only the 2 side. Setting this leaves
				 // EstVerrouillageMouvementsEnvoyesExercice1Coche as it was.
				 base.SetValue<global::System.Nullable< bool >>(EstVerrouillageMouvementsEnvoyesExercice2CocheProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable Exercice1Id
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid Exercice1Id
		{
			// Unlike Exercice2Id, this identifier is a plain Guid. It cannot be null at the type
			// level, so this property offers no way to express an absent value.
			get
			{
				// GetValue is called with Guid, not Nullable<Guid>. This type argument must stay
				// aligned with the third type argument of Exercice1IdProperty.
				return base.GetValue<global::System.Guid>(Exercice1IdProperty);
			}

			set
			{
				 // Any Guid is forwarded; nothing here rejects a particular value.
				 base.SetValue<global::System.Guid>(Exercice1IdProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable Exercice2Id
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< global::System.Guid > Exercice2Id
		{
			// The type is Nullable<Guid>, so this identifier can be null, unlike Exercice1Id. Code
			// reading both must handle null only on this side.
			get
			{
				// When this getter returns null, a caller using Exercice2Id.Value gets an
				// InvalidOperationException, while an expression such as Exercice2Id ?? fallback
				// takes the fallback.
				return base.GetValue<global::System.Nullable< global::System.Guid >>(Exercice2IdProperty);
			}

			set
			{
				 // Assigning null is allowed here and forwarded to SetValue, which has no
				 // equivalent for Exercice1Id.
				 base.SetValue<global::System.Nullable< global::System.Guid >>(Exercice2IdProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstSuppressionPrealableEcritureExo1Coche
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstSuppressionPrealableEcritureExo1Coche
		{
			// Uses Exo1 in its name where other 1-side values use Exercice1, and the descriptor
			// string repeats that form exactly.
			get
			{
				return base.GetValue<global::System.Nullable< bool >>(EstSuppressionPrealableEcritureExo1CocheProperty);
			}

			set
			{
				 // Stored independently of EstSuppressionEcrituresDestinataireExercice1Cochee. The
				 // two flags use separate descriptors and nothing here relates them.
				 base.SetValue<global::System.Nullable< bool >>(EstSuppressionPrealableEcritureExo1CocheProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstSuppressionPrealableEcritureExo2Coche
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstSuppressionPrealableEcritureExo2Coche
		{
			get
			{
				// Reads through EstSuppressionPrealableEcritureExo2CocheProperty, separate from
				// the Exo1 descriptor.
				return base.GetValue<global::System.Nullable< bool >>(EstSuppressionPrealableEcritureExo2CocheProperty);
			}

			set
			{
				 // Uses the same forwarding as the Exo1 flag but its own descriptor, so writing
				 // one does not change the other.
				 base.SetValue<global::System.Nullable< bool >>(EstSuppressionPrealableEcritureExo2CocheProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstRecuperationEcriANouveauExtournesExo1Coche
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstRecuperationEcriANouveauExtournesExo1Coche
		{
			get
			{
				// Three-state like the other flags: null, true and false are distinct results, and
				// the caller must handle each one.
				return base.GetValue<global::System.Nullable< bool >>(EstRecuperationEcriANouveauExtournesExo1CocheProperty);
			}

			set
			{
				 // Forwards the value unchanged to SetValue, keyed by the Exo1 descriptor.
				 base.SetValue<global::System.Nullable< bool >>(EstRecuperationEcriANouveauExtournesExo1CocheProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstRecuperationEcriANouveauExtournesExo2Coche
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstRecuperationEcriANouveauExtournesExo2Coche
		{
			get
			{
				// Reads the Exo2 flag through its own descriptor. A value written to the Exo1 flag
				// never shows up here.
				return base.GetValue<global::System.Nullable< bool >>(EstRecuperationEcriANouveauExtournesExo2CocheProperty);
			}

			set
			{
				 // Writes only the Exo2 flag; the Exo1 flag is not touched.
				 base.SetValue<global::System.Nullable< bool >>(EstRecuperationEcriANouveauExtournesExo2CocheProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstIntegrerEcriAjoutModifSupprExo1Coche
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstIntegrerEcriAjoutModifSupprExo1Coche
		{
			get
			{
				// Keyed by EstIntegrerEcriAjoutModifSupprExo1CocheProperty. As with every property
				// in this view, the getter and setter share one descriptor.
				return base.GetValue<global::System.Nullable< bool >>(EstIntegrerEcriAjoutModifSupprExo1CocheProperty);
			}

			set
			{
				 // Null, true and false are all forwarded. Nothing here links this flag to the
				 // Exo2 one or to the other Exo1 flags.
				 base.SetValue<global::System.Nullable< bool >>(EstIntegrerEcriAjoutModifSupprExo1CocheProperty, value);
			}
		}

		/// <summary>
		/// Propriété bindable EstIntegrerEcriAjoutModifSupprExo2Coche
		/// </summary>
		/// <value>Valeur de la propriété</value>
		[global::System.CodeDom.Compiler.GeneratedCode( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable< bool > EstIntegrerEcriAjoutModifSupprExo2Coche
		{
			get
			{
				// Reads the Exo2 counterpart through its own descriptor, with a Nullable<bool>
				// type argument matching that descriptor.
				return base.GetValue<global::System.Nullable< bool >>(EstIntegrerEcriAjoutModifSupprExo2CocheProperty);
			}

			set
			{
				 // To add a property, declare a new static descriptor with its own name string,
				 // plus a getter and setter that pass that same descriptor to GetValue and
				 // SetValue with the same type argument.
				 base.SetValue<global::System.Nullable< bool >>(EstIntegrerEcriAjoutModifSupprExo2CocheProperty, value);
			}
		}
		#endregion Propriétés
	}
}
