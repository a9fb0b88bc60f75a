namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
	/// <summary>
	/// Représente le view model de l'entité <see cref="ProgTrvPerioBrancheFeuilTrvCriteres"/>.
	/// </summary>
	public partial class ProgTrvPerioBrancheFeuilTrvCriteresView 
		: Lanlavik.Windows.Data.EntityViewBase<ProgTrvPerioBrancheFeuilTrvCriteres>
	{
		#region Properties

		/// <summary>
		/// Représente la propriété qui gère l'instance de l'entité du view model.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView> ProgTrvPerioBrancheFeuilTrvCriteresViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ProgTrvPerioBrancheFeuilTrvCriteres, ProgTrvPerioBrancheFeuilTrvCriteresView>();
		#endregion Properties

		#region Constructors

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ProgTrvPerioBrancheFeuilTrvCriteresView"/>.
		/// </summary>
		public ProgTrvPerioBrancheFeuilTrvCriteresView() { }

		#endregion Constructors
	}
}
