/*
 * Takes accounting entries from an external caller, finds the dossier of the given company, then
 * converts, checks and records each entry. AjouterEcritures copies the caller's context into the
 * current service context and loads the dossier before it hands the list to
 * AjouterEcrituresInterne with blocking-error mode and the external caller module. The internal
 * method loads entry settings into one data provider, which every conversion and check then
 * shares. It keeps only the entries that pass, then saves them one at a time or as a single batch
 * depending on the recording mode. Messages from every step are merged into the one result
 * returned.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Service pour générer des écritures comptables depuis un service externe
    /// </summary>
    public class EcritureServiceV1 : ServiceBase, IEcritureServiceV1
    {
        /// <summary>
        /// Méthode d'ajout de piéces comptables
        /// </summary>
        /// <param name="context">Contexte externe d'appel</param>
        /// <param name="entrepriseId">L'identifiant de la société concernée</param>
        /// <param name="ecrituresComptable">La liste des écritures à ajouter</param>
        /// <returns>La liste des erreurs et avertissements dans un objet <see cref="SimpleBusinessResultV2"/></returns>
        public SimpleBusinessResultV2 AjouterEcritures(ExternalContextV1 context, Guid entrepriseId, List<EcritureComptableV1> ecrituresComptable)
        {
            // Done first, so the dossier loading and the calls that follow see the caller's
            // context through ServiceContext.Current.
            ServiceContext.Current.CopyFromExternalContext(context);
            var br = new SimpleBusinessResultV2();
            var dossierService = new DossierService();
            var brDossier = dossierService.ChargerDossierParEntrepriseId(entrepriseId);
            // Dossier messages are merged as errors; if loading fails or finds no dossier, no
            // entry is processed and only these messages are returned.
            br.Merge(brDossier, COSimpleBusinessResultV2.Erreur);

            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                br.Merge(AjouterEcrituresInterne(brDossier.Value, ecrituresComptable, ModeEnregistrementEcritureV1.ErreurBloquante, ModuleAppelantV1.ExternalV1), COSimpleBusinessResultV2.Erreur);
            }

            return br;
        }

        /// <summary>
        /// Ajouter les écritures comptables
        /// </summary>
        /// <param name="dossier">Le dossier concerné</param>
        /// <param name="ecrituresComptable">La liste des écritures à ajouter</param>
        /// <param name="modeEnregistrement">Le mode d'enregistrement</param>
        /// <param name="moduleAppelantV1">Le module appelant</param>
        /// <returns>Le résultat de l'action sous forme d'objet <see cref="BusinessResult"/></returns>
        internal static BusinessResult AjouterEcrituresInterne(Dossier dossier, List<EcritureComptableV1> ecrituresComptable, ModeEnregistrementEcritureV1 modeEnregistrement, ModuleAppelantV1 moduleAppelantV1)
        {
            BusinessResult br = new BusinessResult();
            var appelant = EcritureRules.ModuleAppelantTransformation(moduleAppelantV1);
            var fournisseur = new FournisseurDonneesEcrituresService();
            var rulesManager = new EcritureRulesManager();
            List<Ecriture> listeEcritures = new List<Ecriture>();

            // The first entry's creating collaborator is passed when loading settings; with a null
            // or empty list it stays an empty string.
            string errorCollaboratorId = string.Empty;
            if (ecrituresComptable != null && ecrituresComptable.Count > 0)
            {
                errorCollaboratorId = ecrituresComptable[0].CollaCreation;
            }

            var brcharge = EcritureService.ChargerParametrageEcritureDansFournisseur(dossier.Id, errorCollaboratorId, null, null, fournisseur, rulesManager.EcritureRules);
            br.Merge(brcharge);
            // If settings fail to load or the list is null, nothing is converted and nothing is
            // saved, since listeEcritures stays empty.
            if (brcharge.IsSuccess && ecrituresComptable != null)
            {
                // Account length defaults to 12 and is replaced only by a positive dossier value,
                // e.g. LongueurCompte 8 gives 8, while 0 keeps 12.
                short longueurCrt = 12;
                if (dossier.DossierParam != null && dossier.DossierParam.LongueurCompte > 0)
                {
                    longueurCrt = Convert.ToInt16(dossier.DossierParam.LongueurCompte);
                }

                foreach (var ecritureInit in ecrituresComptable)
                {
                    // The same provider fills all three provider arguments, so conversion reads
                    // the settings loaded above.
                    var brConvertir = EcritureComptableAdaptateur.EcritureComptableVersEcriture(dossier.Id, ecritureInit, fournisseur, fournisseur, fournisseur, rulesManager, longueurCrt, false);
                    if (brConvertir.IsSuccess && brConvertir.Value != null)
                    {
                        // Check errors are merged into the conversion result, so an entry is kept
                        // only if it both converts and passes the checks.
                        brConvertir.Merge(rulesManager.ControlerEtMAJEcriture(brConvertir.Value, fournisseur, longueurCrt, false, appelant));
                        if (brConvertir.IsSuccess)
                        {
                            listeEcritures.Add(brConvertir.Value);
                        }
                    }

                    br.Merge(brConvertir);
                    // Comme en V2 : arrêt à la première erreur en simulation et en erreur bloquante
                    if (!br.IsSuccess && modeEnregistrement != ModeEnregistrementEcritureV1.ConserverPiecesSuccesEtEchec)
                    {
                        // Because br accumulates, any earlier failure also stops the loop here; in
                        // ConserverPiecesSuccesEtEchec mode the loop goes on collecting the valid
                        // entries.
                        break;
                    }
                }
            }

            if (listeEcritures.Count > 0)
            {
                if (modeEnregistrement == ModeEnregistrementEcritureV1.ConserverPiecesSuccesEtEchec)
                {
                    foreach (var ecriture in listeEcritures)
                    {
                        // Each valid entry is saved on its own, without simulation, so a failed
                        // save does not stop the others from being recorded.
                        br.Merge(EcritureService.AjouterListeEcritureDepuisServiceExterne(new List<Ecriture>() { ecriture }, appelant, false));
                    }
                }
                else if (br.IsSuccess)
                {
                    // The whole batch is saved only if no step failed; the simulation flag is true
                    // only in SimulerIntegrationTotaleAvecTransaction mode.
                    br.Merge(EcritureService.AjouterListeEcritureDepuisServiceExterne(listeEcritures, appelant, modeEnregistrement == ModeEnregistrementEcritureV1.SimulerIntegrationTotaleAvecTransaction));
                }
            }

            return br;
        }
    }
}
