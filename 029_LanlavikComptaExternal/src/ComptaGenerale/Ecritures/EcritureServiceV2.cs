using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Service pour générer des écritures comptables
    /// Cette classe permet de passer des écritures comptables dans Tortalia depuis un service externe
    /// </summary>
    /// <version>[17.11.00.00]</version>
    public class EcritureServiceV2 : ServiceBase, IEcritureServiceV2
    {
        /// <summary>
        /// Méthode d'ajout de piéces comptables
        /// </summary>
        /// <param name="context">Contexte externe d'appel</param>
        /// <param name="entrepriseId">L'identifiant de la société concernée</param>
        /// <param name="ecrituresComptable">La liste des écritures à ajouter</param>
        /// <returns>La liste des erreurs et avertissements dans un objet <see cref="SimpleBusinessResultV2"/></returns>
        public SimpleBusinessResultV2 AjouterEcritures(ExternalContextV1 context, Guid entrepriseId, List<EcritureComptableV2> ecrituresComptable)
        {
            ServiceContext.Current.CopyFromExternalContext(context);
            var br = new SimpleBusinessResultV2();
            var dossierService = new DossierService();
            var brDossier = dossierService.ChargerDossierParEntrepriseId(entrepriseId);
            br.Merge(brDossier, COSimpleBusinessResultV2.Erreur);

            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                List<Ecriture> ecritures = new List<Ecriture>();
                // A global transaction is requested only for 2 to 4 entries; a single entry or 5
                // and more are saved without the shared session (e.g. 3 entries qualify, 5 do
                // not).
                var executerTransactionGlobale = ecrituresComptable.Count > 1 && ecrituresComptable.Count < 5;
                var nbLigne = 0;
                // Conversion runs for the whole list first; if any entry fails, nothing is saved.
                br.Merge(ConvertirEcritureComptableV2EnEcriture(ecrituresComptable, brDossier.Value, ecritures, ref nbLigne));
                if (br.IsSuccess)
                {
                    var br2 = AjouterEcritureTransaction(ecritures, executerTransactionGlobale, nbLigne);
                    br.Merge(br2, COSimpleBusinessResultV2.Erreur);
                }
            }

            return br;
        }

        /// <summary>
        /// Ajouter des écritures en transaction
        /// </summary>
        /// <param name="ecritures">Les écritures (pièce entière de préférence) que l'on va ajouter en transaction</param>
        /// <param name="executerTransactionGlobale">Réaliser une transaction globale</param>
        /// <param name="nbMouvementsTotal">Nombre de mouvements total</param>
        /// <returns>L'objet <see cref="BusinessResult"/> contenant la date du dernier enregistrement.</returns>
        private BusinessResult<DateTime> AjouterEcritureTransaction(List<Ecriture> ecritures, bool executerTransactionGlobale, int nbMouvementsTotal)
        {
            // The request for a global transaction is narrowed further by the movement count: 3
            // entries with 120 movements in total run without it, 3 entries with 40 movements run
            // inside it.
            executerTransactionGlobale = (executerTransactionGlobale && nbMouvementsTotal < 100);

            CODataAccessSession cds = null;
            BusinessResult brDA = null;
            BusinessResult<DateTime> br = null;
            if (executerTransactionGlobale)
            {
                brDA = new BusinessResult();
                // The session is opened before the save so the save runs within it; it is created
                // only when the global transaction applies, otherwise cds stays null.
                cds = new CODataAccessSession(brDA);
            }

            try
            {
                br = EcritureService.AjouterListeEcritureDepuisServiceExterne(ecritures, ModuleAppelant.Externe, false);
            }
            finally
            {
                // Runs even if the save throws; br is then still null, and the session is disposed
                // without Complete, so nothing is committed.
                if (executerTransactionGlobale && brDA != null && cds != null)
                {
                    brDA.Merge(br);
                    if (brDA.IsSuccess)
                    {
                        // Complete is called only when the save result merged into brDA has no
                        // errors; disposing without it leaves the work uncommitted.
                        cds.Complete();
                    }

                    cds.Dispose();
                }
            }

            return br;
        }

        /// <summary>
        /// Convertir une liste d'écriture comptable en une liste d'écriture
        /// </summary>
        /// <param name="ecrituresComptable">Liste d'écriture comptable à convertir</param>
        /// <param name="dossier">Le dossier concerné</param>
        /// <param name="ecritures">Ecritures converties</param>
        /// <param name="nbMouvementsTotal">Nobre de mouvements total</param>
        /// <returns>Objet retour</returns>
        private SimpleBusinessResultV2 ConvertirEcritureComptableV2EnEcriture(List<EcritureComptableV2> ecrituresComptable, Dossier dossier, List<Ecriture> ecritures, ref int nbMouvementsTotal)
        {
            // The counter is reset here, so the value passed in by the caller is never used.
            nbMouvementsTotal = 0;
            var fournisseur = new FournisseurDonneesEcrituresService();
            var rulesManager = new EcritureRulesManager();

            string errorCollaboratorId = string.Empty;
            // The creating collaborator of the first entry is used to load the settings; an empty
            // list gives an empty identifier.
            if (ecrituresComptable.Count > 0)
            {
                errorCollaboratorId = ecrituresComptable[0].CollaCreation;
            }

            var br = new SimpleBusinessResultV2();
            var brcharge = EcritureService.ChargerParametrageEcritureDansFournisseur(
                                           dossier.Id,
                                           errorCollaboratorId,
                                           null,
                                           null,
                                           fournisseur,
                                           rulesManager.EcritureRules);

            br.Merge(brcharge, COSimpleBusinessResultV2.Erreur);

            if (brcharge.IsSuccess)
            {
                var brTransformation = ConvertirEcrituresComptableEnEcritures(dossier, ecrituresComptable, ModeEnregistrementEcritureV1.ErreurBloquante, ModuleAppelant.ExternalV2, fournisseur);
                br.Merge(brTransformation, COSimpleBusinessResultV2.Erreur);
                if (brTransformation.IsSuccess)
                {
                    ecritures.AddRange(brTransformation.Value);
                }
            }

            // Counts only the entries that converted successfully; it stays 0 when loading the
            // settings or converting fails.
            nbMouvementsTotal += CompterNombreMouvements(ecritures);
            return br;
        }

        /// <summary>
        /// Ajouter les écrituress comptables
        /// </summary>
        /// <param name="dossier">Le dossier concerné</param>
        /// <param name="ecrituresComptable">La liste des écritures à ajouter</param>
        /// <param name="modeEnregistrement">Le mode d'enregistrement</param>
        /// <param name="moduleAppelantV1">Le module appelant</param>
        /// <returns>Le résultat de l'action sous forme d'objet <see cref="BusinessResult"/></returns>
        internal static BusinessResult AjouterEcrituresInterne(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier, List<EcritureComptableV2> ecrituresComptable, ModeEnregistrementEcritureV1 modeEnregistrement, ModuleAppelantV1 moduleAppelantV1)
        {
            BusinessResult br = new BusinessResult();
            var appelant = EcritureRules.ModuleAppelantTransformation(moduleAppelantV1);
            var fournisseur = new FournisseurDonneesEcrituresService();
            var rulesManager = new EcritureRulesManager();
            List<Ecriture> listeEcritures = new List<Ecriture>();

            string errorCollaboratorId = string.Empty;
            if (ecrituresComptable.Count > 0)
            {
                errorCollaboratorId = ecrituresComptable[0].CollaCreation;
            }

            var brcharge = EcritureService.ChargerParametrageEcritureDansFournisseur(dossier.Id, errorCollaboratorId, null, null, fournisseur, rulesManager.EcritureRules);
            br.Merge(brcharge);
            if (brcharge.IsSuccess)
            {
                var brTransformation = ConvertirEcrituresComptableEnEcritures(dossier, ecrituresComptable, modeEnregistrement, appelant, fournisseur);
                br.Merge(brTransformation);
                if (brTransformation.IsSuccess)
                {
                    listeEcritures = brTransformation.Value;
                }
            }

            // Nothing is saved when no entry converted, whatever the mode; with
            // ConserverPiecesSuccesEtEchec the entries that did convert are still saved even
            // though br already holds errors.
            if (listeEcritures.Count > 0)
            {
                EnregistrerEcritureParMode(modeEnregistrement, listeEcritures, br);
            }

            return br;
        }

        /// <summary>
        /// Convertir des écritures comptables en écritures génériques
        /// </summary>
        /// <param name="dossier">Le dossier concerné</param>
        /// <param name="ecrituresComptable">Les écritures à convertir</param>
        /// <param name="modeEnregistrement">Le mode d'enregistrement</param>
        /// <param name="appelant">le module appelant</param>
        /// <param name="fournisseur">Le fournisseur de données</param>
        /// <returns>L'objet résultat <see cref="BusinessResult&lt;required&gt;"/></returns>
        private static BusinessResult<List<Ecriture>> ConvertirEcrituresComptableEnEcritures(Dossier dossier, List<EcritureComptableV2> ecrituresComptable, ModeEnregistrementEcritureV1 modeEnregistrement, ModuleAppelant appelant, FournisseurDonneesEcrituresService fournisseur)
        {
            var result = new BusinessResult<List<Ecriture>>();
            var rulesManager = new EcritureRulesManager();
            List<Ecriture> listeEcritures = new List<Ecriture>();
            foreach (var ecritureInit in ecrituresComptable)
            {
                // Account length is read from the file settings, with 12 used when the settings
                // are missing or give zero or less.
                var longueurCrt = ObtenirLongeurCompte(dossier);
                var brConvertir = EcritureComptableAdaptateur.EcritureComptableV2VersEcriture(dossier.Id, ecritureInit, fournisseur, fournisseur, fournisseur, rulesManager, longueurCrt, false);
                if (brConvertir.IsSuccess && brConvertir.Value != null)
                {
                    // Rule checks run only on entries that converted; their result is merged into
                    // the same result so an entry is kept only if both steps succeed.
                    brConvertir.Merge(rulesManager.ControlerEtMAJEcriture(brConvertir.Value, fournisseur, longueurCrt, false, appelant));
                    if (brConvertir.IsSuccess)
                    {
                        listeEcritures.Add(brConvertir.Value);
                    }
                }

                result.Merge(brConvertir);
                // result collects every earlier error, so once one entry fails this stays false
                // for the rest of the loop; in the simulation and blocking modes the loop stops at
                // the first failure, in other modes it carries on and only the good entries are
                // kept.
                if (!result.IsSuccess)
                {
                    if (modeEnregistrement == ModeEnregistrementEcritureV1.SimulerIntegrationTotaleAvecTransaction)
                    {
                        break;
                    }

                    if (modeEnregistrement == ModeEnregistrementEcritureV1.ErreurBloquante)
                    {
                        break;
                    }
                }
            }

            // The value holds the entries converted before any stop, even when the result is a
            // failure.
            result.Value = listeEcritures;
            return result;
        }

        /// <summary>
        /// Compter le nombre de mouvement dans une liste d'écritures
        /// </summary>
        /// <param name="ecritures">Liste d'écritures</param>
        /// <returns>Le nombre de mouvements de toutes les écritures</returns>
        private static int CompterNombreMouvements(List<Ecriture> ecritures)
        {
            var nombreMouvements = 0;
            foreach (var ecriture in ecritures)
            {
                nombreMouvements += ecriture.ListeMouvement.Count;
            }

            return nombreMouvements;
        }

        /// <summary>
        /// Enregistrer les écritures dans la base de données en fonction du mode d'enregistrement
        /// </summary>
        /// <param name="modeEnregistrement">Le mode d'enregistrement</param>
        /// <param name="listeEcritures">Les écritures à enregistrer</param>
        /// <param name="br">Le business result</param>
        private static void EnregistrerEcritureParMode(ModeEnregistrementEcritureV1 modeEnregistrement, List<Ecriture> listeEcritures, BusinessResult br)
        {
            switch (modeEnregistrement)
            {
                case ModeEnregistrementEcritureV1.SimulerIntegrationTotaleAvecTransaction:
                case ModeEnregistrementEcritureV1.ErreurBloquante:
                    // In these two modes the whole list is saved in a single call, and only if no
                    // conversion or settings error occurred; the last argument turns the call into
                    // a simulation.
                    if (br.IsSuccess)
                    {
                        var brAjout = EcritureService.AjouterListeEcritureDepuisServiceExterne(listeEcritures, ModuleAppelant.ExternalV2, modeEnregistrement == ModeEnregistrementEcritureV1.SimulerIntegrationTotaleAvecTransaction);
                        br.Merge(brAjout);
                    }

                    break;
                case ModeEnregistrementEcritureV1.ConserverPiecesSuccesEtEchec:
                    // Each entry is saved by its own call, so an entry that fails does not prevent
                    // the others from being saved.
                    foreach (var ecriture in listeEcritures)
                    {
                        var brAjout = EcritureService.AjouterListeEcritureDepuisServiceExterne(new List<Ecriture>() { ecriture }, ModuleAppelant.ExternalV2, false);
                        br.Merge(brAjout);
                    }

                    break;
            }
        }

        private static short ObtenirLongeurCompte(Dossier dossier)
        {
            // Default account length when the file gives none.
            short longueurCrt = (short)12;
            if (dossier != null && dossier.DossierParam != null && dossier.DossierParam.LongueurCompte > 0)
            {
                // Convert.ToInt16 throws an OverflowException for a value above 32767.
                longueurCrt = Convert.ToInt16(dossier.DossierParam.LongueurCompte);
            }

            return longueurCrt;
        }
    }
}
