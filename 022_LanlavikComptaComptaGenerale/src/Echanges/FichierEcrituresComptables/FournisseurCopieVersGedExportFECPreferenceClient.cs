namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;

    /// <summary>
    /// Récupérateur de valeur de préférence qui permet de savoir si la copie du PDF et de fichier txt vers le GED est à faire ou non.
    /// </summary>
    public class FournisseurCopieVersGedExportFECPreferenceClient : IFournisseurCopieVersGedExportFEC
    {
        /// <summary>
        /// Méthode qui permet de savoir si la copie du PDF du FEC et du fichier FEC vers le GED est à faire ou non.
        /// </summary>
        /// <returns></returns>
        public BusinessResult<bool> EstCopieVersGedAFaire()
        {
            BusinessResult<bool> res = new BusinessResult<bool>();

            BusinessResult<CO_PrefAdminGenerales> resultat = ServiceProviderHelper<IPrefAdminGeneralesService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
            res.Merge(resultat);

            // When the preferences cannot be read, the result carries the errors and Value stays
            // false.
            if (res.IsSuccess && resultat.Value != null)
            {
                // An unset preference means no copy, unlike the year-end closing variant, which
                // defaults to true.
                var copieGED = resultat.Value.CopieGED.GetValueOrDefault();
                res.Value = copieGED;
            }

            return res;
        }
    }
}
