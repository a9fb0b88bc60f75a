/*
 * Exposes the InfoImportSituationUI entity to the UI for the situations import. It offers its id
 * and the concatenated import file names as bindable properties. Each accessor reads and writes
 * through a static property descriptor, whose string argument names the matching entity member.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
	/// <summary>
	/// Vue de l'entité <see cref="InfoImportSituationUI"/> (fichiers à importer de l'import des situations).
	/// </summary>
	public class InfoImportSituationUIView : EntityViewBase<InfoImportSituationUI>
	{
		#region Object properties

		/// <summary>
		/// Instance descriptor that ties this view type to its InfoImportSituationUI entity.
		/// </summary>
		public static readonly EntityInstanceProperty<InfoImportSituationUI, InfoImportSituationUIView> InfoImportSituationUIViewInstance = new EntityInstanceProperty<InfoImportSituationUI, InfoImportSituationUIView>();

		#endregion
		#region Value properties

		/// <summary>
		/// Descriptor that maps the view's Id to the entity member "Id".
		/// </summary>
		public static readonly EntityValueProperty<InfoImportSituationUI, InfoImportSituationUIView, int> IdProperty = new EntityValueProperty<InfoImportSituationUI, InfoImportSituationUIView, int>("Id");

		/// <summary>
		/// Descriptor that maps to the entity member "NomsFichiersImportConcatenes".
		/// </summary>
		public static readonly EntityValueProperty<InfoImportSituationUI, InfoImportSituationUIView, string> NomsFichiersImportConcatenesProperty = new EntityValueProperty<InfoImportSituationUI, InfoImportSituationUIView, string>("NomsFichiersImportConcatenes");

		#endregion

		/// <summary>
		/// Identifiant de l'élément saisi.
		/// </summary>
		public int Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		/// <summary>
		/// Noms des fichiers d'import, concaténés.
		/// </summary>
		public string NomsFichiersImportConcatenes
		{
			get { return GetValue(NomsFichiersImportConcatenesProperty); }
			set { SetValue(NomsFichiersImportConcatenesProperty, value); }
		}
	}
}
