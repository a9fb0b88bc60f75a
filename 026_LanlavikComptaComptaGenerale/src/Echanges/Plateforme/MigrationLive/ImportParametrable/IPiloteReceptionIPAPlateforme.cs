using System;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.ImportParametrable
{
    /// <summary>
    /// Receives IPA dictionary changes for the given domain.
    /// </summary>
    public interface IPiloteReceptionIPAPlateforme
    {
        /// <summary>
        /// Recevoir les modifications du dictionnaire des IPA depuis la plateforme
        /// </summary>
        /// <returns></returns>
        BusinessResult RecevoirIPA(Int32 domaineId);
    }
}
