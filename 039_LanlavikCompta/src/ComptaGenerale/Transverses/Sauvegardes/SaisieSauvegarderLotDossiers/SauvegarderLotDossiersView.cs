/*
 * Wraps a SauvegarderLotDossiers entity as a bindable view holding the two paths used by the batch
 * backup: the file listing the folders to save and the destination directory. Each property reads
 * and writes through a static descriptor created in the static constructor.
 * SaisieSauvegarderLotDossiersModule fills these paths and validates them through the instance
 * descriptor.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common;
using CO.Res.Unlocalized;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.SaisieSauvegarderLotDossiers
{
	public class SauvegarderLotDossiersView : EntityViewBase<SauvegarderLotDossiers>
	{
		/// <summary>
		/// Its Validating event is where the backup module checks both paths and then runs the
		/// backup.
		/// </summary>
		public static readonly EntityInstanceProperty<SauvegarderLotDossiers, SauvegarderLotDossiersView> SauvegarderLotDossiersViewInstance;
		public static readonly EntityValueProperty<SauvegarderLotDossiers, SauvegarderLotDossiersView, string> RepertoireFichierListeDossierProperty;
		public static readonly EntityValueProperty<SauvegarderLotDossiers, SauvegarderLotDossiersView, string> RepertoireDestinationProperty;

		/// <summary>
		/// Runs once before first use, so both descriptors exist before either property is read.
		/// </summary>
		static SauvegarderLotDossiersView()
		{
			SauvegarderLotDossiersViewInstance = new EntityInstanceProperty<SauvegarderLotDossiers, SauvegarderLotDossiersView>();
			RepertoireFichierListeDossierProperty = new EntityValueProperty<SauvegarderLotDossiers, SauvegarderLotDossiersView, string>("RepertoireFichierListeDossier");
			RepertoireDestinationProperty = new EntityValueProperty<SauvegarderLotDossiers, SauvegarderLotDossiersView, string>("RepertoireDestination");
		}

		public string RepertoireFichierListeDossier
		{
			get { return GetValue<string>(RepertoireFichierListeDossierProperty); }
			set { SetValue<string>(RepertoireFichierListeDossierProperty, value); }
		}

		public string RepertoireDestination
		{
			get { return GetValue<string>(RepertoireDestinationProperty); }
			set { SetValue<string>(RepertoireDestinationProperty, value); }
		}
	}
}
