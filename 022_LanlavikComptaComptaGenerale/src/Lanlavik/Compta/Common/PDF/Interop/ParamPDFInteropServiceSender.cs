using System;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using CO = Lanlavik.Compta.Common;

namespace Lanlavik.Compta.Common.PDF.Interop
{
	/// <summary>
	/// Gestion de l'interopérabilité de la configuration des fichiers PDF.
	/// <para>
	/// Il s'agit du coté client qui demande (via <see cref="ParamPDFInteropServiceSender"/>) au receveur
	/// qui fonctionne en mode serveur local de faire les traitements demandés.
	/// </para>
	/// </summary>
	/// <seealso cref="CONativeObjectBase" />
	public class ParamPDFInteropServiceSender : CONativeObjectBase
	{
		/// <summary>
		/// The first two commands answer whether settings are filled in, and the other three return
		/// a file name; each one must match the receiver.
		/// </summary>
		private const string CST_COMMAND_OBTENIR_INFOS_ARCHIVAGE_RENSEIGNES = "RecupInfosArchivageRenseignes";
		private const string CST_COMMAND_OBTENIR_INFOS_PUBLICATION_RENSEIGNES = "RecupInfosPublicationRenseignes";
		private const string CST_COMMAND_DETERMINE_NOM_ARCHIVAGE = "DetermineNomPDFArchivage";
		private const string CST_COMMAND_DETERMINE_NOM_PUBLICATION = "DetermineNomPDFPublication";
		private const string CST_COMMAND_DETERMINE_NOM_ANCIENNEGED = "DetermineNomPDFAncienneGED";

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ParamPDFInteropServiceSender"/>.
		/// </summary>
		public ParamPDFInteropServiceSender()
			: base("TGestionParametragePDFServiceInteropReceiver")
		{
		}

		/// <summary>
		/// Method pour savoir si le paramétrage d'édition d'un PDF est correct pour l'archivage.
		/// </summary>
		/// <param name="nomCommande">Nom de la commande à exécuter côté client pour déterminer si le paramétrage est valide</param>
		/// <param name="CodeDossier">code du dossier</param>
		/// <param name="dateDebut">date de début</param>
		/// <param name="dateFin">date de fin</param>
		/// <returns>résultat de l'edition</returns>
		private BusinessResult<bool> EstParametragePDFValide(string nomCommande, string CodeDossier, DateTime dateDebut, DateTime dateFin)
		{
			var result = new BusinessResult<bool>();

			// The folder code and the edition start and end dates are sent as one serialized
			// object.
			string dataToSend = SoapFormater.Serialize(new PDFValeurJokersInterop { CodeDossier = CodeDossier, DateDebutEditionN = dateDebut, DateFinEditionN = dateFin });
			BusinessResult executionResult;
			string nativeResponse = ExecuteToNativeWorld(nomCommande, dataToSend, out executionResult);

			result.Merge(executionResult);
			// This checks the sub-result, not the merged one, which gives the same outcome here
			// because the merged result starts empty.
			if (executionResult.IsSuccess)
			{
				// Only the exact reply "1" counts as valid settings; any other reply means
				// invalid.
				result.Value = string.Equals(nativeResponse, "1", StringComparison.Ordinal);
			}

			return result;
		}

		/// <summary>
		/// Method pour recupérer le nom complet du fichier PDF à archiver
		/// </summary>
		/// <param name="nomCommande">Nom de la commande à exécuter côté client qui produit le résultat</param>
		/// <param name="valeurJokers">Codedossier</param>
		/// <returns>résultat de l'edition</returns>
		private BusinessResult<string> DetermineNomCompletFichierPDF(string nomCommande, PDFValeurJokersInterop valeurJokers)
		{
			var result = new BusinessResult<string>();

			// The caller's object is serialized as it is, so the caller must fill in its values
			// beforehand.
			string dataToSend = SoapFormater.Serialize(valeurJokers);
			BusinessResult executionResult;
			string nativeResponse = ExecuteToNativeWorld(nomCommande, dataToSend, out executionResult);

			result.Merge(executionResult);
			// On failure the value stays null, so callers must check the result before using the
			// name.
			if (result.IsSuccess)
			{
				// The reply is passed through unchanged as the full file name.
				result.Value = nativeResponse;
			}
			return result;
		}

		/// <summary>
		/// Method pour savoir si le paramétrage d'édition d'un PDF est correct pour l'archivage.
		/// </summary>
		/// <param name="CodeDossier">code du dossier</param>
		/// <param name="dateDebut">date de début</param>
		/// <param name="dateFin">date de fin</param>
		/// <returns>résultat de l'edition</returns>
		public BusinessResult<bool> EstParametrageArchivagePDFValide(string CodeDossier, DateTime dateDebut, DateTime dateFin)
		{
			// Archiving and publishing share the same request and differ only in the command name.
			return EstParametragePDFValide(CST_COMMAND_OBTENIR_INFOS_ARCHIVAGE_RENSEIGNES, CodeDossier, dateDebut, dateFin);
		}
		
		/// <summary>
		/// Method pour savoir si le paramétrage d'édition d'un PDF est correct pour une publication .
		/// </summary>
		/// <param name="codeDossier">code du dossier</param>
		/// <param name="dateDebut">date de début</param>
		/// <param name="dateFin">date de fin</param>
		/// <returns>résultat de l'edition</returns>
		public BusinessResult<bool> EstParametragePublicationPDFValide(string codeDossier, DateTime dateDebut, DateTime dateFin)
		{
			return EstParametragePDFValide(CST_COMMAND_OBTENIR_INFOS_PUBLICATION_RENSEIGNES, codeDossier, dateDebut, dateFin);
		}

		/// <summary>
		/// Method pour recupérer le nom complet du fichier PDF à archiver
		/// </summary>
		/// <param name="valeurJokers">Codedossier</param>
		/// <returns>résultat de l'edition</returns>
		public BusinessResult<string> DetermineNomCompletFichierPDFArchivage(PDFValeurJokersInterop valeurJokers)
		{
			return DetermineNomCompletFichierPDF(CST_COMMAND_DETERMINE_NOM_ARCHIVAGE, valeurJokers);
		}

		/// <summary>
		/// Method pour recupérer le nom complet du fichier PDF à publier
		/// </summary>
		/// <param name="valeurJokers">Codedossier</param>
		/// <returns>résultat de l'edition</returns>
		public BusinessResult<string> DetermineNomCompletFichierPDFPublication(PDFValeurJokersInterop valeurJokers)
		{
			return DetermineNomCompletFichierPDF(CST_COMMAND_DETERMINE_NOM_PUBLICATION, valeurJokers);
		}

		/// <summary>
		/// Method pour recupérer le nom complet du fichier PDF à publier
		/// </summary>
		/// <param name="valeurJokers">Codedossier</param>
		/// <returns>résultat de l'edition</returns>
		public BusinessResult<string> DetermineNomCompletFichierPDFAncienneGED(PDFValeurJokersInterop valeurJokers)
		{
			// Same request as the archiving and publishing names, sent with the command for the
			// older document storage.
			return DetermineNomCompletFichierPDF(CST_COMMAND_DETERMINE_NOM_ANCIENNEGED, valeurJokers);
		}
	}
}
