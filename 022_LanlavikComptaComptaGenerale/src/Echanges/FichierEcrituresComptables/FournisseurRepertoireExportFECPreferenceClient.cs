/*
 * Returns the FEC export directory from the general administration preferences of the current
 * machine, with its jokers expanded by the injected interpreter. Expansion runs only after the
 * preference load has succeeded and returned a value.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;

    using Lanlavik.Compta.ComptaGenerale.Common.Jokers;

    /// <summary>
    /// Récupérateur de valeur de préférence pour le répertoire d'export du FEC/FENSS.
    /// </summary>
    public class FournisseurRepertoireExportFECPreferenceClient : IFournisseurRepertoireExportFEC
    {
        private readonly IInterpreteurJoker _interpreteurJoker;

        /// <summary>
        /// Méthode qui fournit le répertoire d'export du FEC, jokers interprétés.
        /// </summary>
        /// <returns></returns>
        public BusinessResult<string> FournirRepertoireExport()
        {
            BusinessResult<string> res = new BusinessResult<string>();

            BusinessResult<CO_PrefAdminGenerales> resultat = ServiceProviderHelper<IPrefAdminGeneralesService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
            res.Merge(resultat);
            // A null preference summary leaves the value null without this method adding an error.
            if (res.IsSuccess && resultat.Value != null)
            {
                var resultatJoker = this._interpreteurJoker.InterpreterJokers(resultat.Value.RepertoireStockageFicherFEC);
                res.Merge(resultatJoker);
                // The expanded path is assigned only if expansion succeeded; otherwise its errors
                // are carried and the value stays null.
                if (res.IsSuccess)
                {
                    res.Value = resultatJoker.Value;
                }
            }

            return res;
        }
        
        /// <summary>
        /// Initialisation de la classe.
        /// </summary>
        public FournisseurRepertoireExportFECPreferenceClient(IInterpreteurJoker interpreteurJoker)
        {
            // Rejects a missing interpreter up front so FournirRepertoireExport does not
            // dereference null.
            Lanlavik.Requires.NotNull(interpreteurJoker, "interpreteurJoker");
            this._interpreteurJoker = interpreteurJoker;
        }
    }
}
