using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	/// <summary>
	/// Méthode pour extraire toutes les lignes du SQL dans un fichier,
	/// en mode streaming [format V13]
	/// </summary>
	public class MethodeExtractionStreamingEP13 : MethodeExtractionStreaming<ContexteSQLVersFichierFormatV13EchangePrest,
		FournisseurSupportSQLDonneesEchangePrest, FournisseurSupportFichierDonneesEchangePrest,
		DefinitionFormatV13EchangePrest, ParametreRetourEchangePrest, ParametresExtractionStreamingEP13, RetourExtractionStreamingEP>
	{
		/// <summary>
		/// Private, unlike the COFTW method, so subclasses cannot reach it.
		/// </summary>
		private readonly IExtractionIntegrationStreamingService _service;
		/// <summary>
		/// Extraction method for the V13 format; the service is passed to the base as well as
		/// stored here.
		/// </summary>
		public MethodeExtractionStreamingEP13(IExtractionIntegrationStreamingService service)
			: base(service)
		{
			_service = service;
		}

		/// <summary>
		/// Extraction en streaming au format V13.
		/// </summary>
		public override System.Func<ParametresExtractionStreamingEP13, RetourExtractionStreamingEP> Methode => _service.ExtractionEchangePrestataireV13;
	}
}
