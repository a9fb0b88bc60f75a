using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using CO = Lanlavik.Compta.Common;
using COeInterop = Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Interop;

namespace Lanlavik.Compta.MigrationsVersWeb.Immobilisations.Interop
{
	/// <summary>
	/// Gestion de l'interopérabilité de la tache <see cref="CO.Applications.Taches.TacheMigrationsVersWeb"/>.
	/// <para>
	/// Il s'agit du coté client qui demande (via <see cref="ImmobilisationsPourMigrationWebInteropServiceSender"/>) au receveur
	/// qui fonctionne en mode serveur local de faire les traitements demandés.
	/// </para>
	/// </summary>
	/// <seealso cref="CONativeObjectBase" />
	public class ImmobilisationsPourMigrationWebInteropServiceSender : CONativeObjectBase, IImmobilisationsPourMigrationWebInteropServiceSender
	{
		/// <summary>
		/// Command name expected by the receiver named below; it must match that side exactly.
		/// </summary>
		private const string CST_OBTENIR_IMMOBILISATIONS_POUR_MIGRATION_WEB = "OBTENIR_IMMOBILISATIONS_POUR_MIGRATION_WEB";
		private const string CST_IMMO_MIGRATION_VERS_WEB_SERVICE_INTEROP_RECEIVER = "TImmoMigrationVersWebServiceInteropReceiver";

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ImmobilisationsPourMigrationWebInteropServiceSender"/>.
		/// </summary>
		public ImmobilisationsPourMigrationWebInteropServiceSender()
			: base(CST_IMMO_MIGRATION_VERS_WEB_SERVICE_INTEROP_RECEIVER)
		{
		}

		#region Interface IImmobilisationsPourMigrationWebInteropServiceSender implementation

		/// <summary>
		/// Retourne les immobilisations pour migration web.
		/// </summary>
		/// <returns>Liste des immobilisations pour migration web.</returns>
		public BusinessResult<List<IMCPTMigrationVersWebInterop>> ObtenirImmobilisationsPourMigrationWeb()
		{
			var businessResult = new BusinessResult<List<IMCPTMigrationVersWebInterop>>();

			BusinessResult executionResult;
			// The command takes no input, so an empty string is sent.
			string result = ExecuteToNativeWorld(CST_OBTENIR_IMMOBILISATIONS_POUR_MIGRATION_WEB, string.Empty, out executionResult);
			businessResult.Merge(executionResult);
			// The reply is deserialized only on success, because a failed call leaves nothing
			// usable to read.
			if (businessResult.IsSuccess)
			{
				COeInterop.ImmosCollectionContainerMigrationVersWeb collectionContainer;
				SoapFormater.DeserializeString(result, out collectionContainer);
				// The list returned is the container's own item list.
				businessResult.Value = collectionContainer.Items;
			}
			return businessResult;
		}

		#endregion
	}
}
