using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Regles de construction du conteneur pour la mise a niveau des fichiers plats.
    /// </summary>
    public static class ControleurEcritureRules
    {
        /// <summary>
        /// Indique si la suppression d'une écriture est autorisée.
        /// </summary>
        /// <param name="definition">Définition</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="ecritureExistante">Ecriture existante</param>
        /// <returns>Résultat de la vérification</returns>
        public static BusinessResult<bool> EstSuppressionAutorisee(Lanlavik.Compta.Common.Echanges.Commun.Definition definition, IFournisseurDonneesEchanges fournisseur, Ecriture ecritureExistante)
        {
            return EstSuppressionAutorisee(definition.EstVersionPrestataire, fournisseur, ecritureExistante);
        }

        /// <summary>
        /// Indique si la suppression d'une écriture est autorisée.
        /// </summary>
        /// <param name="estVersionPrestataire">Indicateur de version</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <param name="ecritureExistante">Ecriture existante</param>
        /// <returns>Résultat de la vérification</returns>
        public static BusinessResult<bool> EstSuppressionAutorisee(bool estVersionPrestataire, IFournisseurDonneesEchanges fournisseur, Ecriture ecritureExistante)
        {
            // The result starts as allowed; only a journal coming from GC or EG outside the
            // provider version, or a refusal from the provider check, turns it to false.
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = true;
            // Outside the provider version no error message is added, so a refusal here carries
            // only the false value.
            if (!estVersionPrestataire)
            {
                if (ecritureExistante.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.GC || ecritureExistante.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.EG)
                {
                    result.Value = false;
                }
            }
            else
            {
                // Contrôle version prestataire
                BusinessResult<bool> testSupressionAutoriseePrest = EstSuppressionAutoriseePrest(ecritureExistante, fournisseur);
                result.Merge(testSupressionAutoriseePrest);
                // The value is copied after the merge so the provider check decides the outcome,
                // not the initial true.
                result.Value = testSupressionAutoriseePrest.Value;
            }

            return result;
        }

        /// <summary>
        /// Indique si la suppression d'une écriture est autorisée pour un prestataire.
        /// </summary>
        /// <param name="ecritureExistante">Ecriture existante</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Résultat de la vérification</returns>
        private static BusinessResult<bool> EstSuppressionAutoriseePrest(Ecriture ecritureExistante, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult<bool> result = new BusinessResult<bool> { Value = true };

            // A validated entry is refused before the lock test, so an entry both validated and
            // locked reports only the validation message.
            if (ecritureExistante.EcritureInfosComplementaire.DateValidation.HasValue)
            {
                //permettons de controler si ecriture viens d'etre validee ou non avant la recuperation des ecritures
                result.Value = false;
                result.Merge(AjouterMessageSuppression(ecritureExistante, fournisseur, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ControleSuprEcriValidee"));
            }
            else if (ecritureExistante.ListeMouvement.All(m => m.MvtInfosComplementaire.EstVerrouille))
            {
                result.Value = false;
                result.Merge(AjouterMessageSuppression(ecritureExistante, fournisseur, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ControleSuprEcriVerrouillee"));
            }

            return result;
        }

        /// <summary>
        /// Indique si la suppression d'une écriture est possible.
        /// </summary>
        /// <param name="ecriExoId">Identifiant de l'exercice de l'écriture à supprimer</param>
        /// <param name="provenanceEcriSup">Provenance de l'écriture à supprimer</param>
        /// <param name="exercice1Id">Identifiant de l"exercice 1 du dossier</param>
        /// <param name="exercice2Id">Identifiant de l'exercice 2 du dossier</param>
        /// <param name="estRecupExo1Demandee">Indicateur de récupération des résultats demandée pour l'exercice 1 du dossier</param>
        /// <param name="estRecupExo2Demandee">Indicateur de récupération des résultats demandée pour l'exercice 2 du dossier</param>
        /// <returns>True si la suppression d'une écriture est possible</returns>
        public static bool EstSuppressionEcriturePossible(Guid ecriExoId, ProvenanceEcriture provenanceEcriSup, Guid exercice1Id, Guid? exercice2Id,
            bool estRecupExo1Demandee, bool estRecupExo2Demandee)
        {
            bool result;
            // The entry's fiscal year is matched against year 1 first, then year 2; a year
            // matching neither refuses the deletion.
            if (GuidHelper.IsEqual(ecriExoId, exercice1Id))
            {
                result = EstSuppressionEcriturePossible(estRecupExo1Demandee, provenanceEcriSup);
            }
            else if (GuidHelper.IsEqual(ecriExoId, exercice2Id))
            {
                result = EstSuppressionEcriturePossible(estRecupExo2Demandee, provenanceEcriSup);
            }
            else
            {
                // On ne devrait pas arriver là
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Indique si la suppression d'une écriture est possible.
        /// </summary>
        /// <param name="estRecupDemandee">Indicateur de récupération des résultats demandée</param>
        /// <param name="provenance">Provenance de l'écriture à supprimer</param>
        /// <returns>True si la suppression d'une écriture est possible</returns>
        private static bool EstSuppressionEcriturePossible(bool estRecupDemandee, ProvenanceEcriture provenance)
        {
            // Entries from CptAssistante or OptimBalance may only be deleted when result retrieval
            // was requested for their year; every other origin may always be deleted.
            return estRecupDemandee || (provenance != ProvenanceEcriture.CptAssistante && provenance != ProvenanceEcriture.OptimBalance);
        }

        private static BusinessResult AjouterMessageSuppression(Ecriture ecritureExistante, IFournisseurDonneesEchanges fournisseur, string messageId)
        {
            BusinessResult result = new BusinessResult();

            string codeJournal = string.Empty;

            // A failed or empty journal lookup does not stop the message: the code stays empty and
            // the lookup errors are merged alongside it.
            BusinessResult<Journal> boJournal = fournisseur.DonnerJournalParId(ecritureExistante.DossierId, ecritureExistante.EcritureInfosBase.ExerciceId,
                ecritureExistante.EcritureInfosBase.JournalId);
            result.Merge(boJournal);

            if (boJournal.IsSuccess)
            {
                if (boJournal.Value != null)
                    codeJournal = boJournal.Value.Code;
            }

            DateTime? datePiece = ecritureExistante.EcritureInfosBase.DatePiece;
            string stringShortDate = ecritureExistante.EcritureInfosBase.DatePiece == null ?
                string.Empty : datePiece.Value.ToShortDateString();

            string noPiece = string.Empty;
            if (!string.IsNullOrWhiteSpace(ecritureExistante.EcritureInfosBase.NoPiece))
                noPiece = ecritureExistante.EcritureInfosBase.NoPiece.Trim();

            // The error arguments are always in the order journal code, short piece date, trimmed
            // piece number.
            result.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, messageId, codeJournal, stringShortDate, noPiece);
            return result;
        }

        /// <summary>
        /// Remplit le conteneur qui sera utilisé lors de la mise à jour de l'écriture contenue dans la base.
        /// </summary>
        /// <param name="conteneur">Conteneur de transfert de données utilisé pour la mise à jour</param>
        /// <param name="ecritureCourante">Ecriture à mettre à jour</param>
        /// <param name="ecritureOrigine">Ecriture existante</param>
        /// <param name="typeModif">Type de modification effectué sur l'écriture</param>
        public static void RemplirConteneurMouvement(IDataTransferContainer conteneur, Ecriture ecritureCourante, Ecriture ecritureOrigine, TypeModification typeModif)
        {
            // On controle la presence de mouvements.
            if (ecritureCourante.ListeMouvement != null && ecritureCourante.ListeMouvement.HasElement() 
                && typeModif == TypeModification.Modification)
            {
                List<Guid> listeMvtIdCourant = new List<Guid>();
                List<Guid> listeMvtIdOrigine = new List<Guid>();
                //on rempli les 2 liste permettant de comparer les id des mvt
                foreach (var mvt in ecritureCourante.ListeMouvement)
                {
                    listeMvtIdCourant.Add(mvt.Id);
                }
                // With no original entry every current movement ends up as an addition, since the
                // original id list stays empty.
                if (ecritureOrigine != null)
                {
                    foreach (var mvt in ecritureOrigine.ListeMouvement)
                    {
                        listeMvtIdOrigine.Add(mvt.Id);
                    }
                }
                //on itere sur les différentes listes des ids des mouvements pour construire le conteneur qui contiendra des informations sur les modifications effectuées sur les mouvements
                RemplirConteneurMouvementSuivantTypeModification(conteneur, ecritureCourante, ecritureOrigine, listeMvtIdCourant, listeMvtIdOrigine);
                // The list is cleared only after the container is filled, because the split reads
                // movements from it; clearing keeps movements out of the entry-level update.
                ecritureCourante.ListeMouvement.Clear(); //on vide la liste des mouvements ce qui permet de ne pas prendre en compte les mouvements dans la mise a niveau des écritures
            }
        }
        /// <summary>
        /// Remplit le conteneur de mouvement suivant le type de modification de l'écriture.
        /// </summary>
        /// <param name="conteneur">Conteneur de transfert de données utilisé pour la mise à jour</param>
        /// <param name="ecritureCourante">Ecriture à mettre à jour</param>
        /// <param name="ecritureOrigine">Ecriture existante</param>
        /// <param name="listeMvtIdCourant">Liste des ids des mouvements de l'ecriture courante</param>
        /// <param name="listeMvtIdOrigine">Liste des ids des mouvements de l'ecriture d'origine</param>
        private static void RemplirConteneurMouvementSuivantTypeModification(IDataTransferContainer conteneur, Ecriture ecritureCourante, Ecriture ecritureOrigine, List<Guid> listeMvtIdCourant, List<Guid> listeMvtIdOrigine)
        {
            // Récupération du nom de l'entité pour les mouvements
            EchangeMouvement echangeMouvement = new EchangeMouvement();
            //Petite subtilité filtrer les mouvements par egalite d'id avec elements de la liste listeMvtIdCourant et listeMvtIdOrigine
            var idEgaux = listeMvtIdCourant.Intersect(listeMvtIdOrigine);
            // Except also removes duplicates, so a repeated id yields a single row.
            var idPresentsListeIdCourant = listeMvtIdCourant.Except(listeMvtIdOrigine);
            // For example, current ids {A,B} against original ids {B,C} give B as modified, A as
            // added and C as removed.
            var idPresentsListeIdOrigine = listeMvtIdOrigine.Except(listeMvtIdCourant);

            // Les mouvements équivalent sont bien des modifications
            if (idEgaux != null && idEgaux.HasElement())
            {
                foreach (var idMvt in idEgaux)
                {
                    conteneur.AddRow(echangeMouvement.NomEntite,
                        ecritureCourante.ListeMouvement.Find(m => GuidHelper.IsEqual(idMvt, m.Id)), TypeModification.Modification);
                }
            }

            // S'il y a des mouvements de l'ecriture courante pas présents dans l'écriture d'origine alors ce sont des ajouts
            if (idPresentsListeIdCourant != null && idPresentsListeIdCourant.HasElement())
            {
                //donner le mouvement courant puisqu'il n'est pas present dans les mouvements d'origine
                foreach (var idMvt in idPresentsListeIdCourant)
                {
                    conteneur.AddRow(echangeMouvement.NomEntite, ecritureCourante.ListeMouvement.Find(m => GuidHelper.IsEqual(idMvt, m.Id)), TypeModification.Creation);
                }
            }

            // S'il y a des mouvements de l'écriture d'origine pas présents dans la version courante alors ce sont des suppressions
            if (idPresentsListeIdOrigine != null && idPresentsListeIdOrigine.HasElement()
                && ecritureOrigine != null) // Ecriture d'origine non nulle si on arrive là, on contrôle au cas où.
            {
                //donner le mouvement origine puisqu'il n'est pas present dans les mouvements de l'ecriture courante
                foreach (var idMvt in idPresentsListeIdOrigine)
                {
                    // Removed movements are taken from the original entry because they no longer
                    // exist in the current one.
                    conteneur.AddRow(echangeMouvement.NomEntite, ecritureOrigine.ListeMouvement.Find(m => GuidHelper.IsEqual(idMvt, m.Id)), TypeModification.Suppression);
                }
            }
        }

        /// <summary>
        /// Met à jour les champs sur le verrouillage des écritures et des mouvements pour les versions prestataires.
        /// </summary>
        /// <param name="typeModif">Type de modification</param>
        /// <param name="ecritureCourante">Ecriture à mettre à jour</param>
        /// <param name="estVersionPrest">True si on est en version prétaire</param>
        /// <param name="verrouillageTousMouvementDemande">Indicateur de verrouillage</param>
        public static void MAJInfosVerouillageEcriturePourPrest(TypeModification typeModif, Ecriture ecritureCourante, bool estVersionPrest, bool verrouillageTousMouvementDemande)
        {
            //On remet les valeurs des champs permettant de verrouillé l'ecriture : EstDefinitif(de ecriture info complementaire) et estverrouillé(de mouvement infos comple.)
            if (typeModif == TypeModification.Creation && estVersionPrest)
            {
                // Locks on movements are cleared only when locking of all movements was not
                // requested; the validation date below is cleared regardless.
                if (!verrouillageTousMouvementDemande && ecritureCourante.ListeMouvement != null && ecritureCourante.ListeMouvement.HasElement())
                {
                    // Si le verrouillage n'est pas demandé pour tout les mouvements, mettre le verrouillage des mouvements a faux.
                    if (ecritureCourante.ListeMouvement.Any(m => m.MvtInfosComplementaire.EstVerrouille))
                    {
                        foreach (Mouvement mouvement in ecritureCourante.ListeMouvement)
                        {
                            if (mouvement.MvtInfosComplementaire.EstVerrouille)
                            {
                                mouvement.MvtInfosComplementaire.EstVerrouille = false;
                            }
                        }
                    }
                }
                    
                //Dans tous les cas: on met a null la date de validation
                if (ecritureCourante.EcritureInfosComplementaire.DateValidation.HasValue)
                    ecritureCourante.EcritureInfosComplementaire.DateValidation = null;
            }
        }

        /// <summary>
        /// Indique si l'ajout d'une nouvelle écriture est autorisée.
        /// </summary>
        /// <param name="estVersionPrestataire">Indicateur de version</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="ecritureCourante">Ecriture en cours</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Résultat de la vérification</returns>
        public static BusinessResult EstAjoutAutorise(bool estVersionPrestataire, Guid dossierId, Ecriture ecritureCourante, IFournisseurDonneesEchangePrest fournisseur)
        {
            BusinessResult result = new BusinessResult();

            // Only entries whose origin is GC are checked; any other origin is always accepted.
            if (ecritureCourante.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.GC)
            {
                var boEstDossierFacturantGC = EchangesRules.EstEntrepriseFacturanteGC(fournisseur, dossierId);
                result.Merge(boEstDossierFacturantGC);

                // The refusal applies outside the provider version when the file's company bills
                // through GC, and only if that lookup succeeded.
                if (result.IsSuccess && !estVersionPrestataire && boEstDossierFacturantGC.Value)
                    result.Merge(AjouterMessageAjout(ecritureCourante, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ControleEcriAjoutGC", fournisseur));
            }
           
            return result;
        }

        private static BusinessResult AjouterMessageAjout(Ecriture ecritureCourante, string messageId, IFournisseurDonneesEchangePrest fournisseur)
        {
            BusinessResult result = new BusinessResult();

            string stringShortDate;

            // On calcule la date si elle existe.
            if (ecritureCourante.EcritureInfosBase.DatePiece.HasValue)
                stringShortDate = ecritureCourante.EcritureInfosBase.DatePiece.Value.ToShortDateString();
            else
                stringShortDate = string.Empty;

            // On récupère le code du journal.
            string codeJournal;
            BusinessResult<Journal> boJournal = fournisseur.DonnerJournalParId(ecritureCourante.DossierId, ecritureCourante.EcritureInfosBase.ExerciceId,
                ecritureCourante.EcritureInfosBase.JournalId);
            result.Merge(boJournal);

            if (boJournal.IsSuccess)
            {
                if (boJournal.Value != null)
                    codeJournal = boJournal.Value.Code;
                else
                    codeJournal = string.Empty;
            }
            else
                codeJournal = string.Empty;

            //récupérer le code de la piece si il y en a une.
            string noPiece;
            if (!string.IsNullOrWhiteSpace(ecritureCourante.EcritureInfosBase.NoPiece))
                noPiece = ecritureCourante.EcritureInfosBase.NoPiece.Trim();
            else
                noPiece = string.Empty;

            result.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, messageId, codeJournal, stringShortDate, noPiece);

            return result;
        }

        /// <summary>
        /// Indique si la modification d'une écriture est autorisée.
        /// </summary>
        /// <param name="estVersionPrestataire">Indicateur de version</param>
        /// <param name="ecritureExistante">Ecriture existante</param>
        /// <param name="ecritureCourante">Ecriture à mettre à jour</param>
        /// <param name="typeModification">Type de modification effectué sur l'écriture</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Résultat de la vérification</returns>
        public static BusinessResult<bool> EstModificationAutorisee(bool estVersionPrestataire, Ecriture ecritureExistante, Ecriture ecritureCourante, TypeModificationEcriture typeModification, IFournisseurDonneesEchangePrest fournisseur)
        {
            BusinessResult<bool> result = new BusinessResult<bool> { Value = true };

            string messageId = string.Empty;
            
            // The validation check runs first; when it refuses, the lock check and its provider
            // load are skipped.
            if (!EstEcritureValideeModifiable(ecritureExistante, typeModification))
            {
                result.Value = false;
                messageId = "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ControleModifEcriValidee";
            }
            else
            {
                // Controle version prestataire
                BusinessResult<bool> testVerrouillageModif = EstEcritureVerrouilleeModifiable(estVersionPrestataire, ecritureExistante, ecritureCourante, fournisseur);
                result.Merge(testVerrouillageModif);

                // A failed lock check is treated as a refusal, not as permission.
                if (!testVerrouillageModif.IsSuccess || !testVerrouillageModif.Value)
                {
                    result.Value = false;
                    messageId = "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ControleModifEcriVerrouillee";
                }
            }

            // The message is built only on refusal, and it may still be omitted depending on the
            // dates checked in AjouterMessageModification.
            if (!result.Value)
                result.Merge(AjouterMessageModification(ecritureExistante, ecritureCourante.EcritureInfosComplementaire.DateDerniereModif, messageId, fournisseur));

            return result;
        }

        internal static BusinessResult<bool> EstEcritureVerrouilleeModifiable(bool estVersionPrestataire, Ecriture ecritureExistante, Ecriture ecritureCourante, IFournisseurDonneesEchangePrest fournisseur)
        {
            BusinessResult<bool> result = new BusinessResult<bool> { Value = true };

            //permettons de controler si l'ecrirture est verrouillée pour la modifiée avant la récupération des écritures.
            if (estVersionPrestataire && !ecritureExistante.ListeMouvement.IsNullOrEmpty())
            {
                // Si tous les mouvements existants sont verrouillés
                if (ecritureExistante.ListeMouvement.All(m => m.MvtInfosComplementaire != null && m.MvtInfosComplementaire.EstVerrouille)
                    && !ecritureCourante.ListeMouvement.IsNullOrEmpty())
                {
                    // Recherche de la version d'origine du mouvement courant
                    NiveauContenuMouvement niveauContenu = NiveauContenuMouvement.All;
                    // The stored entry is reloaded at full movement detail so the comparison below
                    // sees every field.
                    BusinessResult<Ecriture> boEcritureInitiale = fournisseur.ChargerEcriture(ecritureExistante.DossierId, ecritureExistante.Id,
                        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules.DonnerNiveauContenuEcritureParDefaut(), niveauContenu);
                    result.Merge(boEcritureInitiale);
                    // If the reload fails or returns nothing, the value stays true and only the
                    // load errors are merged.
                    if (boEcritureInitiale.IsSuccessAndNotNull)
                    {
                        foreach (var mvt in ecritureCourante.ListeMouvement)
                        {
                            Mouvement mvtOrig = boEcritureInitiale.Value.ListeMouvement.FirstOrDefault(m => GuidHelper.IsEqual(mvt.Id, m.Id));
                            // One unknown or differing movement is enough to refuse, so the loop
                            // stops at the first one.
                            if (mvtOrig == null || !MouvementRules.EstMouvementIdentique(mvt, mvtOrig, niveauContenu, ChampsAExclure.None))
                            {
                                result.Value = false;
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        internal static bool EstEcritureValideeModifiable(Ecriture ecritureExistante, TypeModificationEcriture typeModification)
        {
            bool result = true;
            //permettre de controler si ecriture validée avant récupération des écritures:
            //-->Quand elle a le flag validation on la stock dans une variable booléenne pour l'analyser a la fin avec les autres anomalies
            if (ecritureExistante.EcritureInfosComplementaire.DateValidation.HasValue
                && typeModification.HasFlag(TypeModificationEcriture.MisAJourEcriture)
                && !typeModification.HasFlag(TypeModificationEcriture.ImportationIO)
                && !typeModification.HasFlag(TypeModificationEcriture.EcriturePouvantEtreValidee))
                result = false;
            return result;
        }

        private static BusinessResult AjouterMessageModification(Ecriture ecritureExistante, DateTime? dateModif, string messageId, IFournisseurDonneesEchangePrest fournisseur)
        {
            BusinessResult result = new BusinessResult();

            string codeJournal = string.Empty;
            
            if (ecritureExistante.EcritureInfosComplementaire != null)
            {
                if (ecritureExistante.EcritureInfosComplementaire.DateCreation.HasValue && dateModif.HasValue)
                {
                    // The error is added only when the incoming last-modified date is later than
                    // the existing creation date; otherwise the refusal returns without a message.
                    if (dateModif.Value.IsGreaterThan(ecritureExistante.EcritureInfosComplementaire.DateCreation.Value, default(DateComparisonType)))
                    {
                        BusinessResult<Journal> boJournal = fournisseur.DonnerJournalParId(ecritureExistante.DossierId, ecritureExistante.EcritureInfosBase.ExerciceId,
                            ecritureExistante.EcritureInfosBase.JournalId);
                        result.Merge(boJournal);

                        if (boJournal.IsSuccess)
                        {
                            if (boJournal.Value != null)
                                codeJournal = boJournal.Value.Code;
                        }
                        DateTime? datePiece = (ecritureExistante.EcritureInfosBase != null) ?
                            ecritureExistante.EcritureInfosBase.DatePiece : (DateTime?)null;
                        string stringShortDate = string.Empty;
                        string noPiece = string.Empty;

                        if (datePiece.HasValue)
                            stringShortDate = datePiece.Value.ToShortDateString();

                        // Unlike the other builders this keeps a whitespace-only piece number,
                        // trimmed to empty.
                        if (ecritureExistante.EcritureInfosBase.NoPiece != null)
                            noPiece = ecritureExistante.EcritureInfosBase.NoPiece.Trim();
                        result.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, messageId, codeJournal, stringShortDate, noPiece);
                    }
                }
            }
            return result;
        }
    }
}
