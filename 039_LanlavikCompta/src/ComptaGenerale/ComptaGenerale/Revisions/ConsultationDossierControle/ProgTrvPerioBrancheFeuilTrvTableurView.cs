namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
	/// <summary>
	/// Représente le view model de l'entité <see cref="ProgTrvPerioBrancheFeuilTrvTableur"/>.
	/// </summary>
	public partial class ProgTrvPerioBrancheFeuilTrvTableurView 
		: Lanlavik.Windows.Data.EntityViewBase<ProgTrvPerioBrancheFeuilTrvTableur>
	{
		#region Properties

		/// <summary>
		/// Représente la propriété qui gère l'instance de l'entité du view model.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView> ProgTrvPerioBrancheFeuilTrvTableurViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ProgTrvPerioBrancheFeuilTrvTableur, ProgTrvPerioBrancheFeuilTrvTableurView>();
		#endregion Properties

		#region Constructors

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ProgTrvPerioBrancheFeuilTrvTableurView"/>.
		/// </summary>
		public ProgTrvPerioBrancheFeuilTrvTableurView() { }

		#endregion Constructors
	}
}
