using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Paramétrage des transferts poste-serveur lu dans un fichier ou à y écrire : préférences des transferts,
    /// préférences d'édition et paramètres de la compta collaborative.
    /// </summary>
    public class CO_PrefImportTPS
    {
        public CO_PrefTransfPS PreferencesTranfPS { get; set; }

        public CO_PrefDomaineEdition PreferencesEdition { get; set; }

        public TransPSParamCollaboratif ParamCollaboratifTPS { get; set; }
    }
}
