using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Intégrateur des paramètres du fichier de configuration du transfert poste serveur Web Transfert.
    /// </summary>
    public class IntegrateurFichierParametrageWebTransfert : IntegrateurFichierParametrageTransfert<CO_PrefWebTransf>
    {
        #region Constructeur

        /// <summary>
        /// Crée une nouvelle instance de l'intégrateur des paramètres du fichier de configuration du transfert poste serveur Web Transfert.
        /// </summary>
        /// <param name="nomCompletFichier">Le nom complet (chemin et nom) du fichier de configuration du transfert poste serveur Web Transfert.</param>
        public IntegrateurFichierParametrageWebTransfert(String nomCompletFichier) : base(nomCompletFichier)
        {
        }


        #endregion

        #region Méthodes protégées surchargées

        /// <summary>
        /// Lit le fichier de configuration courant du transfert poste serveur WebTransfert.
        /// </summary>
        protected override BusinessResult<CO_PrefWebTransf> LireFichierParametrage()
        {
            // The file is read from the full path given to the constructor; any read or format
            // failure comes back in the business result rather than as an exception here.
            return TransfertPSRules.LireFichierParametrageWebTransfert(this.NomCompletFichier);
        }

        /// <summary>
        /// Charge le paramétrage courant du transfert poste serveur WebTransfert en base.
        /// </summary>
        protected override BusinessResult<AggregatPreferenceValeur<CO_PrefWebTransf>> LireParametrageEnBase()
        {
            // The database settings are keyed by the machine name, so each workstation reads only
            // its own record for the WebTransfert context.
            return ServiceProviderHelper<IWebTransfertPrefService>.Instance.ChargerAggregatPreferenceValeur(Contexte, Environment.MachineName);
        }

        /// <summary>
        /// Met à jour le paramétrage en base WebTransfert à partir d’un fichier de configuration paramètre.
        /// </summary>
        /// <param name="parametrageEnBase">Le paramétrage en base d’un transfert poste serveur WebTransfert.</param>
        /// <param name="parametrageFichier">Le contenu d'un fichier de configuration d’un transfert poste serveur WebTransfert.</param>
        protected override void FusionneInfosFichierDansParametrage(CO_PrefWebTransf parametrageEnBase, CO_PrefWebTransf parametrageFichier)
        {
            // Dans un premier temps, on fusionne les valeurs de paramétrage
            parametrageEnBase.UrlServeurWebTransf = TransfertPSRules.AffecterParametrage(parametrageEnBase.UrlServeurWebTransf, parametrageFichier.UrlServeurWebTransf);
            // Each value goes through AffecterParametrage with the stored value first and the file
            // value second, so the rule for keeping or replacing a value is applied the same way
            // to every setting.
            parametrageEnBase.IdentifiantConnexion = TransfertPSRules.AffecterParametrage(parametrageEnBase.IdentifiantConnexion, parametrageFichier.IdentifiantConnexion);
            // The password follows the same merge rule as the other values and is stored with the
            // rest of the preferences.
            parametrageEnBase.MotDePasse = TransfertPSRules.AffecterParametrage(parametrageEnBase.MotDePasse, parametrageFichier.MotDePasse);
            parametrageEnBase.AjouterCodeColla = TransfertPSRules.AffecterParametrage(parametrageEnBase.AjouterCodeColla, parametrageFichier.AjouterCodeColla);
            parametrageEnBase.Destinataire = TransfertPSRules.AffecterParametrage(parametrageEnBase.Destinataire, parametrageFichier.Destinataire);
            parametrageEnBase.DestinataireColla = TransfertPSRules.AffecterParametrage(parametrageEnBase.DestinataireColla, parametrageFichier.DestinataireColla);
            parametrageEnBase.DictionnairesNonIntegresWebTransf = TransfertPSRules.AffecterParametrage(parametrageEnBase.DictionnairesNonIntegresWebTransf, parametrageFichier.DictionnairesNonIntegresWebTransf);
            parametrageEnBase.ForcerDestinataire = TransfertPSRules.AffecterParametrage(parametrageEnBase.ForcerDestinataire, parametrageFichier.ForcerDestinataire);
            parametrageEnBase.GenererUnFichierParDossierWebTransf = TransfertPSRules.AffecterParametrage(parametrageEnBase.GenererUnFichierParDossierWebTransf, parametrageFichier.GenererUnFichierParDossierWebTransf);
            parametrageEnBase.LocalisationApplicationSuiteEnvoiWebTransf = TransfertPSRules.AffecterParametrage(parametrageEnBase.LocalisationApplicationSuiteEnvoiWebTransf, parametrageFichier.LocalisationApplicationSuiteEnvoiWebTransf);
            parametrageEnBase.LocalisationApplicationSuiteReceptionWebTransf = TransfertPSRules.AffecterParametrage(parametrageEnBase.LocalisationApplicationSuiteReceptionWebTransf, parametrageFichier.LocalisationApplicationSuiteReceptionWebTransf);
            parametrageEnBase.ModesEnvoiDefaut = TransfertPSRules.AffecterParametrage(parametrageEnBase.ModesEnvoiDefaut, parametrageFichier.ModesEnvoiDefaut);
            parametrageEnBase.ModesEnvoiPossibles = TransfertPSRules.AffecterParametrage(parametrageEnBase.ModesEnvoiPossibles, parametrageFichier.ModesEnvoiPossibles);
            parametrageEnBase.RepertoireStockageFichiersGeneresWebTransf = TransfertPSRules.AffecterParametrage(parametrageEnBase.RepertoireStockageFichiersGeneresWebTransf, parametrageFichier.RepertoireStockageFichiersGeneresWebTransf);
            // Values are merged before the mandatory flags; the flags do not take part in deciding
            // which values are kept.
            parametrageEnBase.TypeDestinataire = TransfertPSRules.AffecterParametrage(parametrageEnBase.TypeDestinataire, parametrageFichier.TypeDestinataire);

            // Puis on fusionne les valeurs de disponibilité
            parametrageEnBase.EstUrlServeurWebTransfObligatoire = parametrageFichier.EstUrlServeurWebTransfObligatoire;
            // Unlike the values above, the mandatory flags are copied from the file with no merge,
            // so the file always decides which settings are required, even where it leaves a value
            // unchanged.
            parametrageEnBase.EstIdentifiantConnexionObligatoire = parametrageFichier.EstIdentifiantConnexionObligatoire;
            parametrageEnBase.EstMotDePasseObligatoire = parametrageFichier.EstMotDePasseObligatoire;
            parametrageEnBase.EstAjouterCodeCollaObligatoire = parametrageFichier.EstAjouterCodeCollaObligatoire;
            parametrageEnBase.EstDestinataireObligatoire = parametrageFichier.EstDestinataireObligatoire;
            parametrageEnBase.EstDestinataireCollaObligatoire = parametrageFichier.EstDestinataireCollaObligatoire;
            parametrageEnBase.EstDictionnairesNonIntegresWebTransfObligatoire = parametrageFichier.EstDictionnairesNonIntegresWebTransfObligatoire;
            parametrageEnBase.EstForcerDestinataireObligatoire = parametrageFichier.EstForcerDestinataireObligatoire;
            parametrageEnBase.EstGenererUnFichierParDossierWebTransfObligatoire = parametrageFichier.EstGenererUnFichierParDossierWebTransfObligatoire;
            parametrageEnBase.EstLocalisationApplicationSuiteEnvoiWebTransfObligatoire = parametrageFichier.EstLocalisationApplicationSuiteEnvoiWebTransfObligatoire;
            parametrageEnBase.EstLocalisationApplicationSuiteReceptionWebTransfObligatoire = parametrageFichier.EstLocalisationApplicationSuiteReceptionWebTransfObligatoire;
            parametrageEnBase.EstModesEnvoiDefautObligatoire = parametrageFichier.EstModesEnvoiDefautObligatoire;
            parametrageEnBase.EstModesEnvoiPossiblesObligatoire = parametrageFichier.EstModesEnvoiPossiblesObligatoire;
            parametrageEnBase.EstRepertoireStockageFichiersGeneresWebTransfObligatoire = parametrageFichier.EstRepertoireStockageFichiersGeneresWebTransfObligatoire;
            parametrageEnBase.EstTypeDestinataireObligatoire = parametrageFichier.EstTypeDestinataireObligatoire;
        }

        /// <summary>
        /// Enregistre en base les paramètres du fichier de configuration d’un transfert poste serveur WebTransfert.
        /// </summary>
        /// <param name="parametrage">Le paramétrage à enregistrer.</param>
        protected override BusinessResult EnregistrerParametrage(CO_PrefWebTransf parametrage)
        {
            // Récupération des paramètres du poste courant
            TypePoste typePoste;
            // The workstation type found for the current machine name drives both the transfer
            // mask used for saving and the type stored on the import preferences, so it must be
            // read before either save.
            TransfPSHelper.ObtientParametrageNomPosteCourant(out typePoste);
            // The mask is derived from the workstation type and passed as its numeric value to
            // both saves, so the WebTransfert and import preferences are recorded under the same
            // mask.
            MasqueTransfert masqueTransfert = DonneMasqueTransfertDepuisTypePoste(typePoste);

            // Sauvegarde des paramètres du transfert poste serveur WebTransfert en base
            BusinessResult result = ServiceProviderHelper<IWebTransfertPrefService>.Instance.EnregistrerPreferenceValeur(IntegrateurFichierParametrageWebTransfert.Contexte, Environment.MachineName, EnumHelper.GetNumericValue(masqueTransfert), parametrage);

            // Sauvegarde des paramètres du transfert poste serveur Import en base si WebTransfert a bien été mis à jour
            // Pour mémoire car le paramétrage d'importation contient le typePoste 
            if (result.IsSuccess)
            {
                // Récupération du paramétrage du post courant Importation
                var aggregatPreferenceValeurImport = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerAggregatPreferenceValeur(IntegrateurFichierParametrageTransfert<CO_PrefImportTPS>.Contexte, Environment.MachineName);
                // The import load result is merged into the overall result so a failed load shows
                // up as a failure of the whole save, even though the WebTransfert preferences
                // themselves were already written.
                result.Merge(aggregatPreferenceValeurImport);

                // When the import preferences cannot be loaded, nothing is written for them and
                // the caller only sees the merged failure; the WebTransfert save is not rolled
                // back.
                if (aggregatPreferenceValeurImport.IsSuccess)
                {
                    // Renseignement du type de poste s'il est absent
                    if (!aggregatPreferenceValeurImport.Value.PreferenceValeurMaitre.TypePoste.HasValue)
                    {
                        // An existing workstation type on the import preferences is kept as it is;
                        // only a missing one is filled in from the type read for the current
                        // machine, so an earlier setting is never overwritten here.
                        aggregatPreferenceValeurImport.Value.PreferenceValeurMaitre.TypePoste = typePoste;
                    }

                    // Sauvegarde
                    result.Merge(ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.EnregistrerPreferenceValeur(IntegrateurFichierParametrageTransfert<CO_PrefImportTPS>.Contexte, Environment.MachineName, EnumHelper.GetNumericValue(masqueTransfert), aggregatPreferenceValeurImport.Value.PreferenceValeurMaitre));
                }
            }

            // The result is a success only if the WebTransfert save succeeded and, when the import
            // step runs, both its load and its save succeeded as well.
            return result;
        }



        #endregion
    }
}
