namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;

    /// <summary>
    /// Récupérateur de valeur de préférence qui permet de savoir si la copie du PDF et de fichier txt vers le GED est à faire ou non pour la clôture exercice. Il prend la valeur de la préférence générale et la renvoie ; si la préférence n'est pas renseignée, la copie est à faire.
    /// </summary>
    public class FournisseurCopieVersGedExportFECPreferenceClientClotureExercice : IFournisseurCopieVersGedExportFEC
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

            // On a failed or empty read, Value stays false even though the unset-value default
            // below is true.
            if (res.IsSuccess && resultat.Value != null)
            {
                // An unset preference means the copy is made; this is the only difference from the
                // general variant.
                var copieGED = resultat.Value.CopieGED.GetValueOrDefault(true);
                res.Value = copieGED;
            }

            return res;
        }
    }
}
