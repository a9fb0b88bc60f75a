/*
 * Declares message contracts that close the generic streaming parameter bases with concrete
 * context, provider and definition types, for extraction and integration in the COFTW and V13
 * formats. Extraction lists the SQL provider before the file provider; integration reverses that
 * order to match the file-to-SQL direction. The bodies are empty, so all behaviour comes from the
 * bases.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
  /// <summary>
  /// Paramètres de l'extraction streaming au format COFTW.
  /// </summary>
  [MessageContract]
  public class ParametresExtractionStreamingCOFTW
    : ParametresExtractionStreaming<ContexteSQLVersFichierFormatCOFTWEchangePrest, FournisseurSupportSQLDonneesEchangePrest,
                                     FournisseurSupportFichierDonneesEchangePrest, DefinitionFormatCOFTWEchangePrest>
  {
  }

  /// <summary>
  /// V13 counterpart of the COFTW extraction parameters: it uses the same providers and differs
  /// only in its context and definition types.
  /// </summary>
  [MessageContract]
  public class ParametresExtractionStreamingEP13
   : ParametresExtractionStreaming<ContexteSQLVersFichierFormatV13EchangePrest, FournisseurSupportSQLDonneesEchangePrest,
                                    FournisseurSupportFichierDonneesEchangePrest, DefinitionFormatV13EchangePrest>
  {
  }

  /// <summary>
  /// Reverses the COFTW extraction pairing: the file provider comes first, with the file-to-SQL
  /// COFTW context.
  /// </summary>
  [MessageContract]
  public class ParametresIntegrationStreamingCOFTW
    : ParametresIntegrationStreaming<ContexteFichierFormatCOFTWVersSQLEchangePrest, FournisseurSupportFichierDonneesEchangePrest,
                                     FournisseurSupportSQLDonneesEchangePrest, DefinitionFormatCOFTWEchangePrest>
  {
  }

  /// <summary>
  /// Same file-then-SQL order, for the V13 context and definition.
  /// </summary>
  [MessageContract]
  public class ParametresIntegrationStreamingEP13
    : ParametresIntegrationStreaming<ContexteFichierFormatV13VersSQLEchangePrest, FournisseurSupportFichierDonneesEchangePrest,
                                     FournisseurSupportSQLDonneesEchangePrest, DefinitionFormatV13EchangePrest>
  {
  }

}
