namespace Lanlavik.Windows.DocumentManagement.Scanner
{
  using System.Collections.Generic;

  using Lanlavik.Data;

  /// <summary>
  /// Document Management Scanner Service interface
  /// </summary>
  public interface IScannerService
  {
    /// <summary>
    /// Check scanner component configuration
    /// </summary>
    /// <returns>
    /// Result of the request
    /// </returns>
    BusinessResult CheckConfiguration();

    /// <summary>
    /// Scan documents with the default scanner
    /// </summary>
    /// <returns>
    /// Temporary path of the scanned document
    /// </returns>
    BusinessResult<IEnumerable<string>> Scan();
  }
}
