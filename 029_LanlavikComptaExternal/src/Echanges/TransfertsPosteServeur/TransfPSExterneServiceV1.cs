/*
 * Serves the workstation-to-server transfer settings to external callers through the V1 contract.
 * TestConnection answers with a configuration value, and DonnerParametrageTransfert builds the
 * settings for the current machine. It copies the caller's context into ServiceContext.Current,
 * loads the preference synthesis keyed by the machine name, and maps the internal post type to its
 * V1 counterpart. It then computes the patch/setup transfer flag and fills the two update
 * locations. The context copy is done first, so the loading call that follows runs with the
 * caller's context.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.IO;

namespace Lanlavik.Compta.External.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Contrat du service des transferts poste vers serveur
    /// </summary>
    public class TransfPSExterneServiceV1 : ITransfPSExterneServiceV1
    {
        #region ITransfPSExterneServiceV1 Membres

        /// <summary>
        /// Tester la connexion
        /// </summary>
        /// <returns>La connexion</returns>
        public string TestConnection()
        {
            // No connection is opened here; the reply is the configured config-file prefix read
            // from the default setup parameters.
            return Lanlavik.Configuration.SetupParameters.Default.Service.ConfigFilePrefix;
        }

        /// <summary>
        /// Donner le paramétrage du transfert poste serveur pour la machine courante
        /// </summary>
        /// <param name="contexte">Le contexte du service</param>
        /// <returns>Le DTO du paramétrage</returns>
        public SimpleBusinessResultV2<ParamTransfertPosteServeurV1> DonnerParametrageTransfert(ExternalContextV1 contexte)
        {

            // Transmettre le contexte de la thread courante le contexte de service
            ServiceContext.Current.CopyFromExternalContext(contexte);

            // Créer l'instanciation du [retour]
            SimpleBusinessResultV2<ParamTransfertPosteServeurV1> retour = new SimpleBusinessResultV2<ParamTransfertPosteServeurV1>();
            // Value is created before loading, so the returned result always carries an object,
            // even when the preference load fails.
            retour.Value = new ParamTransfertPosteServeurV1();

            // Récupérer la synthèse des préférences
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS> donneesChargees = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ITransfertsPosteServeurPrefService>.Instance
                .ChargerSynthesePreferenceValeur(System.Environment.MachineName);
            // Load errors are merged under the Erreur code, so retour.IsSuccess reflects the
            // outcome of the preference load.
            retour.Merge(donneesChargees, COSimpleBusinessResultV2.Erreur);

            // When the load fails or yields null, TypeDePoste and TransfertPatchSetupPosteTravail
            // keep the defaults of a new ParamTransfertPosteServeurV1.
            if (retour.IsSuccess && donneesChargees.Value != null)
            {
                if (donneesChargees.Value.TypePoste.HasValue)
                {
                    // Each internal post type maps to the V1 value of the same name.
                    switch (donneesChargees.Value.TypePoste)
                    {
                        case Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste.TypeDeploiement:
                            retour.Value.TypeDePoste = TypePosteV1.TypeDeploiement;
                            break;
                        case Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste.TypeMajPatch:
                            retour.Value.TypeDePoste = TypePosteV1.TypeMajPatch;
                            break;
                        case Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste.TypeMajSetup:
                            retour.Value.TypeDePoste = TypePosteV1.TypeMajSetup;
                            break;
                        // Any other internal value leaves TypeDePoste unchanged from its
                        // constructed default.
                        default:
                            break;
                    } 
                }
                else
                {
                    // With no post type recorded for the machine, TypeDePoste is set explicitly to
                    // null.
                    retour.Value.TypeDePoste = null;
                }

                // The flag comes from the rules class evaluating the whole synthesis, not from a
                // single stored field.
                retour.Value.TransfertPatchSetupPosteTravail = Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.TransfPSPrefRules.EstTransfertPatchSetupPosteTravailActif(donneesChargees.Value);
            }

            // Both locations share the report directory as root and differ only by subfolder, so
            // root R with patch folder P gives R combined with P.
            retour.Value.EmplacementMajPatch = Path.Combine(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfertPSRules.RepertoireRapportTransfert,
                Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfertPSRules.RepertoireMajPatch);
            // Like the patch location, this is set even when the preference load failed.
            retour.Value.EmplacementMajSetup = Path.Combine(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfertPSRules.RepertoireRapportTransfert,
                Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfertPSRules.RepertoireMajSetup);


            // Retourner le résultat
            return retour;
        }

        #endregion
    }
}
