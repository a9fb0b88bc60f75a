using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
	/// <summary>
	/// Méthode pour extraire toutes les lignes du SQL dans un fichier,
	/// en mode streaming [format COFTW].
	/// </summary>
	public class MethodeExtractionStreamingCOFTW : MethodeExtractionStreaming<ContexteSQLVersFichierFormatCOFTWEchangePrest,
		FournisseurSupportSQLDonneesEchangePrest, FournisseurSupportFichierDonneesEchangePrest,
		DefinitionFormatCOFTWEchangePrest, ParametreRetourEchangePrest, ParametresExtractionStreamingCOFTW, RetourExtractionStreamingCOFTW>
	{
		/// <summary>
		/// Kept protected so the consolidation and dematerialisation subclasses can reach the
		/// service.
		/// </summary>
		protected readonly IExtractionIntegrationStreamingService _service;
		/// <summary>
		/// Extraction method for the COFTW format; subclasses only change the type, not the
		/// behaviour.
		/// </summary>
		public MethodeExtractionStreamingCOFTW(IExtractionIntegrationStreamingService service)
			: base(service)
		{
			_service = service;
		}

		/// <summary>
		/// Extraction en streaming au format COFTW.
		/// </summary>
		public override System.Func<ParametresExtractionStreamingCOFTW, RetourExtractionStreamingCOFTW> Methode => _service.ExtractionEchangePrestataireCOFTW;
	}
}
