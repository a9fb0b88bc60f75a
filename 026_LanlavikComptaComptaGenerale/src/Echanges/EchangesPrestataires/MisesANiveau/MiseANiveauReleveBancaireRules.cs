namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Echanges.Commun;
    using Lanlavik.Data;
    using Lanlavik.Data.Transfer;

    /// <summary>
    /// The releve bancaire echange rules.
    /// </summary>
    public static class MiseANiveauReleveBancaireRules
    {
        // Version minimum pour la synchro des dates de modification
        private const string _versionMiniSynchroDateDerniereModif = "13.85.029";

        /// <summary>
        /// Initialisation des listes d'identifiants de releves bancaires en base trouvés dans le conteneur  <br/>
        /// </summary>
        /// <param name="conteneur">Le conteneur arrivé.</param>
        /// <param name="fournisseur">Fournisseur de données.</param>
        /// <param name="definition">La définition.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <returns>Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</returns>
        public static BusinessResult<InfosDeterminationEchangeReleveBancaire> InitialiserDictionnaireEtListe(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition, InfosDeterminationEchangeReleveBancaire infoDetermination)
        {
            var brRetour = new BusinessResult<InfosDeterminationEchangeReleveBancaire>();

            // Loads only the state level; that is enough to decide actions. Full content is
            // fetched later, and only for relevés that are kept.
            var brPrecharge = PrechargerDicoReleveBancaire(conteneur, fournisseur, definition.DossierId);
            brRetour.Merge(brPrecharge);

            if (brRetour.IsSuccess)
            {
                // Every collection is reset on each call, so results from an earlier exchange
                // never leak into this one. This happens before the branch, so the "nothing in
                // base" path also returns empty collections.
                infoDetermination.SetReleveIdAAjouter = new HashSet<Guid>();
                infoDetermination.DicoOperationAAjouter = new Dictionary<Guid, HashSet<Guid>>();
                infoDetermination.DicoReleveBancaireAModifier = new Dictionary<Guid, bool>();
                infoDetermination.DicoOperationAModifier = new Dictionary<Guid, HashSet<Guid>>();
                infoDetermination.DicoOperationEcritureAAjouter = new Dictionary<Guid, Guid>();
                infoDetermination.ListeEcritureIdLienASupprimer = new List<Guid>();
                infoDetermination.EstMessageDeuxEcrituresDifferentesDejaAjoute = false;
                infoDetermination.CollectionEcritureIdDispoComptableEtValidee = new HashSet<Guid>();
                infoDetermination.CollectionEcritureIdValideeEtDispoComptable = new HashSet<Guid>();
                // A null or empty result means none of the received relevés exist in the file yet.
                // Every received relevé is then queued for creation, and no operation-level
                // comparison runs.
                if (brPrecharge.Value != null && brPrecharge.Value.HasElement())
                {
                    infoDetermination.DicoReleveBancaireEnbase = brPrecharge.Value;

                    var brDetermination = DeterminerCreationOuMiseAJourOuRien(conteneur, definition, fournisseur, infoDetermination);
                    brRetour.Merge(brDetermination);

                    if (brRetour.IsSuccess)
                    {
                        brRetour.Value = brDetermination.Value;

                        // Recalcul du dictionnaire des releves bancaires pour mettre à jour juste les infos nécessaires
                        var brDicoRb = fournisseur.DonnerDictionnaireReleveBancaire(definition.DossierId, infoDetermination.DicoReleveBancaireAModifier.Keys.ToList(), NiveauContenuOperationReleveBancaireEchangePrest.Complet);
                        brRetour.Merge(brDicoRb);

                        // Replaces the state-only dictionary loaded earlier. From here on,
                        // DicoReleveBancaireEnbase holds only the relevés to modify, at full
                        // content. This happens even when the reload merged a failure.
                        brRetour.Value.DicoReleveBancaireEnbase = brDicoRb.Value;
                    }
                }
                else
                {
                     // Il n'y a pas de releves bancaires première fois on crée tous
                    infoDetermination.DicoReleveBancaireEnbase = new Dictionary<Guid, ReleveBancaire>();
                    var releveBancaireRecu = new EchangeReleveBancaire();

                    // Iterates the relevé table itself, not the operations, so even a relevé with
                    // no operations is queued for creation.
                    foreach (var ligneReleveBancaire in conteneur[releveBancaireRecu.NomTable])
                    {
                        var releveBancaireRecuId = ligneReleveBancaire.Field<Guid>(releveBancaireRecu.Id.ColumnName);
                        infoDetermination.SetReleveIdAAjouter.Add(releveBancaireRecuId);
                    }

                    brRetour.Value = infoDetermination;
                }
            }

            return brRetour;
        }

        #region Méthodes privées

        /// <summary>
        /// Precharge le dictionnaire des relevé bancaire par id du releve leur opération et lien opération écritures.
        /// </summary>
        /// <param name="conteneur">Le container.</param>
        /// <param name="fournisseur">Fournisseur de données.</param>
        /// <param name="dossierId">Id du dossier.</param>
        /// <returns>Dictionnaire des relevé bancaire par id du releve et leurs opération.</returns>
        private static BusinessResult<Dictionary<Guid, ReleveBancaire>> PrechargerDicoReleveBancaire(IDataTransferContainer conteneur, IFournisseurDonneesEchangePrest fournisseur, Guid dossierId)
        {
            var idReleveBancaire = DonnerListeReleveBancaireIdConteneur(conteneur);

            // L'état et l'identifiant sont suffisants on ne veut pas plus pour les actions sur relevé bancaire
            return fournisseur.DonnerDictionnaireReleveBancaire(dossierId, idReleveBancaire, NiveauContenuOperationReleveBancaireEchangePrest.Etat);
        }

        /// <summary>
        /// Obtention de la liste des identifiants de releve bancaire dnas le conteneur.
        /// </summary>
        /// <param name="conteneur">Le container.</param>
        /// <returns>Liste des identifiants.</returns>
        private static List<Guid> DonnerListeReleveBancaireIdConteneur(IDataTransferContainer conteneur)
        {
            var retour = new List<Guid>();
            var releveBancaireRecu = new EchangeReleveBancaire();

            foreach (var ligneReleveBancaire in conteneur[releveBancaireRecu.NomTable])
            {
                retour.Add(ligneReleveBancaire.Field<Guid>(releveBancaireRecu.Id.ColumnName));
            }

            return retour;
        }

        /// <summary>
        /// Determine si le releve bancaire doit etre crée ou ignorée ou mis à jour pour chacun, vérifie les opérations qu'il doit aussi ajouter ou mettre à jour (suivant s'il a un relevé ou pas).
        /// Il a deux dico à remplir dans l'infoDetermination : dictionnaire entre releve bancaire deja en base et dans le conteneur pour les releves bancaires à modifier
        /// et celui entre le releve bancaire du fichier reçu et la liste de ses opérations pour les operations a ajouter
        /// </summary>
        /// <param name="conteneur">Le conteneur arrivé.</param>
        /// <param name="definition">La définition du profil de synchro.</param>
        /// <param name="fournisseur">Fournisseur de donnée.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <returns>Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</returns>
        private static BusinessResult<InfosDeterminationEchangeReleveBancaire> DeterminerCreationOuMiseAJourOuRien(IDataTransferContainer conteneur, DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination)
        {
            var brRetour = new BusinessResult<InfosDeterminationEchangeReleveBancaire>();

            var operationReleveBancaireRecue = new EchangeOperationReleveBancaire();
            // Relevés are reached only through their operation rows. When the file already holds
            // some relevés, a received relevé with no operation row lands in none of the
            // collections.
            foreach (var ligneOperationReleveBancaireRecu in conteneur[operationReleveBancaireRecue.NomTable])
            {
                var operationRecueId = ligneOperationReleveBancaireRecu.Field<Guid>(operationReleveBancaireRecue.Id.ColumnName);
                var releveBancaireRecuId = ligneOperationReleveBancaireRecu.Field<Guid>(operationReleveBancaireRecue.ReleveBancaireId.ColumnName);

                if (!infoDetermination.DicoReleveBancaireEnbase.TryGetValue(releveBancaireRecuId, out var releveBancaireTrouveEnBase))
                {
                    // relevé bancaire pas en base => on l'ajoute
                    infoDetermination.SetReleveIdAAjouter.Add(releveBancaireRecuId);
                }
                else
                {
                    // Linear search by id over the relevé's operations in base. Null means the
                    // operation is new inside an existing relevé.
                    var operationTrouveeEnBase = releveBancaireTrouveEnBase.ListeOperation.FirstOrDefault(o => object.Equals(o.Id, operationRecueId));
                    if (operationTrouveeEnBase == null)
                    {
                        if (!infoDetermination.DicoReleveBancaireAModifier.ContainsKey(releveBancaireRecuId))
                        {
                            // False marks the relevé as touched without any update to an existing
                            // operation. This keeps it a key for the full reload, so new
                            // operations can be attached.
                            infoDetermination.DicoReleveBancaireAModifier.Add(releveBancaireRecuId, false);
                        }

                        CompleterDicoReleveListeOperation(infoDetermination.DicoOperationAAjouter, operationRecueId, releveBancaireRecuId);
                    }
                    else
                    {
                        // Failures are merged but the loop continues, so later operations are
                        // still examined.
                        brRetour.Merge(DeterminerReleveAModifier(conteneur, ligneOperationReleveBancaireRecu, definition, fournisseur, infoDetermination, operationTrouveeEnBase));
                    }
                }
            }

            // Warnings are built once, after all operations, because the collections they read
            // fill up during the loop.
            brRetour.Merge(ConstruireAvertissement(definition, fournisseur, infoDetermination));
            brRetour.Value = infoDetermination;
            return brRetour;
        }

        /// <summary>
        /// Complète le dictionnaire entre relevé bancaires et ses opérations. Si le relevé bancaire n'existe pas dans le dictionnaire, on l'ajoute après.
        /// </summary>
        /// <param name="dicoReleveSetOperation">Le dictionnaire entre les relevés bancaires et les identifiants des operations rattachées.</param>
        /// <param name="operationReleveBancaireRecueId">L'identifiant de l'opération reçue à ajouter.</param>
        /// <param name="releveBancaireRecuId">L'identifiant du relevé reçu.</param>
        private static void CompleterDicoReleveListeOperation(Dictionary<Guid, HashSet<Guid>> dicoReleveSetOperation, Guid operationReleveBancaireRecueId, Guid releveBancaireRecuId)
        {
            // Creates the set on first use. Later calls for the same relevé add to it, and a
            // repeated operation id is ignored by the set.
            if (!dicoReleveSetOperation.TryGetValue(releveBancaireRecuId, out var listeOperationRecue))
            {
                // Il n'a pas été ajouté et pas d'opération associées
                dicoReleveSetOperation.Add(releveBancaireRecuId, new HashSet<Guid> { operationReleveBancaireRecueId });
            }
            else
            {
                listeOperationRecue.Add(operationReleveBancaireRecueId);
            }
        }

        /// <summary>
        /// Selon la synchro ou non des dates : determine s'il faut modifier l'opération ou non, sinon juste ajouter le releve à la liste des dates à modifier.
        /// </summary>
        /// <param name="conteneur">Le conteneur.</param>
        /// <param name="ligneOperation">La ligne opération dans le conteneur.</param>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">L'information de determination.</param>
        /// <param name="operationEnBase">L'opération issu de la base.</param>
        /// <returns>Brretour suivant qi il a fait sa mise à jour.</returns>
        private static BusinessResult DeterminerReleveAModifier(IDataTransferContainer conteneur, IDataTransferContainerRow ligneOperation, DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination, OperationReleveBancaire operationEnBase)
        {
            var brRetour = new BusinessResult();
            var operationRecue = new EchangeOperationReleveBancaire();

            var releveBancaireRecuId = ligneOperation.Field<Guid>(operationRecue.ReleveBancaireId.ColumnName);

            var donneesCalculDetermination = new DonneesCalculDeterminationEchangeReleveBancaire
            {
                OperationEnBase = operationEnBase,
            };

            // The result decides whether the operation goes into DicoOperationAModifier. On
            // failure, neither the flag nor the key is written.
            var brBase = EstMiseAJourBaseDuReceveurNecessaire(conteneur, ligneOperation, definition, fournisseur, infoDetermination, donneesCalculDetermination);
            brRetour.Merge(brBase);

            if (brRetour.IsSuccess)
            {
                if (brBase.Value)
                {
                    // The indexer overwrites an earlier false with true. Nothing ever turns true
                    // back into false, because the other branch only adds when the key is absent.
                    infoDetermination.DicoReleveBancaireAModifier[releveBancaireRecuId] = true;
                    CompleterDicoReleveListeOperation(infoDetermination.DicoOperationAModifier, ligneOperation.Field<Guid>(operationRecue.Id.ColumnName), releveBancaireRecuId);
                }
                else
                {
                    // Ajouter une valeur même si les dates responsable et collaboratif égales, permet d'avoir un valeur dans le dictionnaire pour le releve bancaire
                    // et pour ensuite de recharger le dictionnaire avec les releves à modifier sans ceux à ignorer
                    if (!infoDetermination.DicoReleveBancaireAModifier.ContainsKey(releveBancaireRecuId))
                    {
                        // Only added when absent, so this can never downgrade a true set by
                        // another operation of the same relevé.
                        infoDetermination.DicoReleveBancaireAModifier.Add(releveBancaireRecuId, false);
                    }
                }
            }

            return brRetour;
        }

        /// <summary>
        /// Indique si oui ou non il faut modifier les données de l'opération en base.
        /// </summary>
        /// <param name="conteneur">Le conteneur.</param>
        /// <param name="ligneOperation">La ligne opération dans le conteneur.</param>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">L'information de determination du traitement.</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        private static BusinessResult<bool> EstMiseAJourBaseDuReceveurNecessaire(IDataTransferContainer conteneur, IDataTransferContainerRow ligneOperation, DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            var brRetour = new BusinessResult<bool>();
            var estAMettreAJourBaseDuReceveur = false;

            // Fills the same instance in place and returns it; the reassignment keeps the same
            // object.
            donneesCalculDetermination = RecuperationDonneesOperationDuFichier(ligneOperation, donneesCalculDetermination);

            // Only a received validated operation reads the entry rows from the file. Every other
            // state is decided from operation dates and amounts alone.
            if (object.Equals(donneesCalculDetermination.EtatOperationRecue, EtatOperationReleveBancaire.ValideeComptabiliteTiers))
            {
                donneesCalculDetermination = RecuperationDonneesEcritureDuFichier(conteneur, ligneOperation, definition, donneesCalculDetermination);

                // Recherche du lien de ce couple op/ecri dans les dictionnaires précalculés
                var brEtatValideRecu = EstMiseAJourReceveurNecessaireEtatValideRecu(definition, fournisseur, infoDetermination, donneesCalculDetermination);

                brRetour.Merge(brEtatValideRecu);
                if (brRetour.IsSuccess)
                {
                    estAMettreAJourBaseDuReceveur = brEtatValideRecu.Value;
                }
            }
            else
            {
                // The date-sync rules apply only to files generated at or above the minimum
                // version. Older files use the per-state fallback, which defaults to update.
                if (EstVersionCompatibleSynchroDateDerniereModification(definition.VersionGeneration))
                {
                    estAMettreAJourBaseDuReceveur = EstMiseAJourReceveurNecessaireAutresEtatsQueValide(donneesCalculDetermination, infoDetermination, definition);
                }
                else
                {
                    // Never reached with a received validated operation, since that state takes
                    // the branch above. The validated case of the fallback is therefore unused
                    // from here.
                    estAMettreAJourBaseDuReceveur = EstMiseAJourReceveurNecessaireAutresEtatsAnterieureV1385(donneesCalculDetermination);
                }
            }

            brRetour.Value = estAMettreAJourBaseDuReceveur;
            return brRetour;
        }

        /// <summary>
        /// Indique si oui ou non il faut modifier les données de l'opération en base pour des états autre que valide recu en fonction de la version du collab car il y a la ref op collab a gérer
        /// </summary>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <param name="infoDetermination"> Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <param name="definition"> Definition de l'échange.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        private static bool EstMiseAJourReceveurNecessaireAutresEtatsQueValide(DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, InfosDeterminationEchangeReleveBancaire infoDetermination, DefinitionFormatV13EchangePrest definition)
        {
            var dateDerniereModificationEcritureEnBase = ObtenirDateDerniereModificationEcritureEnBase(donneesCalculDetermination, infoDetermination);

            // Qualification mode means the bank-qualification service is on and the
            // purchase/sales/treasury service is off. Both flags are needed.
            var estModeQualificationBancaire = definition.ServicesCollaboratifs.EstServiceCollaboratifQualificationRelevesBancaireActif &&
                                              !definition.ServicesCollaboratifs.EstServiceCollaboratifGestionAchatVentesTresoActif;

            return EstMiseAJourReceveurNecessaireAutresEtats(donneesCalculDetermination, dateDerniereModificationEcritureEnBase, infoDetermination, estModeQualificationBancaire);
        }

        /// <summary>
        /// Récupération de la date de dernière modification de l'écriture en base.
        /// </summary>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <param name="infoDetermination"> Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <returns>Date de dernière modification en base.</returns>
        private static DateTime? ObtenirDateDerniereModificationEcritureEnBase(DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, InfosDeterminationEchangeReleveBancaire infoDetermination)
        {
            // Cas de l'opération à Validée comptabilité alors que l'on a une opération dispo comptable en base, on peut avoir des opérations en Validée comptabilité sans écriture
            if (object.Equals(donneesCalculDetermination.OperationEnBase.Etat, EtatOperationReleveBancaire.ValideeComptabiliteTiers) && infoDetermination.DicoInfoLienOperationEcriture.TryGetValue(donneesCalculDetermination.OperationEnBase.Id, out var infoLienEnBase))
            {
                return infoLienEnBase.DateDerniereModification;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Recupere les données de l'opération du fichier pour les passer dans la détermination.
        /// </summary>
        /// <param name="ligneOperation">La ligne opération dans le conteneur.</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <returns>Données évolués avec les infos du fichier.</returns>
        private static DonneesCalculDeterminationEchangeReleveBancaire RecuperationDonneesOperationDuFichier(IDataTransferContainerRow ligneOperation, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            var operationRecue = new EchangeOperationReleveBancaire();
            donneesCalculDetermination.EtatOperationRecue = EnumHelper.GetValueOfEnum<EtatOperationReleveBancaire>(ligneOperation.Field<int>(operationRecue.EtatOperationReleveBancaireId.ColumnName));
            donneesCalculDetermination.DateModificationOperationRecue = ligneOperation.Field<DateTime?>(operationRecue.DateDerniereQualification.ColumnName);
            donneesCalculDetermination.DateDispoCollaboratif = ligneOperation.Field<DateTime?>(operationRecue.DateDispoCollaboratif.ColumnName);
            donneesCalculDetermination.DateEnvoyee = ligneOperation.Field<DateTime?>(operationRecue.DateEnvoyee.ColumnName);
            donneesCalculDetermination.DateDispoComptable = ligneOperation.Field<DateTime?>(operationRecue.DateDispoComptable.ColumnName);
            donneesCalculDetermination.MontantCredit = ligneOperation.Field<Nullable<decimal>>(operationRecue.MontantCredit.ColumnName);
            donneesCalculDetermination.MontantDebit = ligneOperation.Field<Nullable<decimal>>(operationRecue.MontantDebit.ColumnName);
            return donneesCalculDetermination;
        }

        /// <summary>
        /// Recupere les données de l'écriture du fichier pour les passer dans la détermination.
        /// </summary>
        /// <param name="conteneur">Le conteneur.</param>
        /// <param name="ligneOperation">La ligne opération dans le conteneur.</param>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <returns>Données évoluées avec les infos du fichier.</returns>
        private static DonneesCalculDeterminationEchangeReleveBancaire RecuperationDonneesEcritureDuFichier(IDataTransferContainer conteneur, IDataTransferContainerRow ligneOperation, DefinitionFormatV13EchangePrest definition, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            // Reccuperation de l'écriture et de ses dates modif en base
            var operationRecueEcritureUnseulement = new EchangeOperationReleveBancaireEcriture();
            // The operation may carry no entry child row. In that case the entry fields stay null,
            // and later code treats the file as having no entry.
            var ligneEcritures = conteneur.GetChildRows(ligneOperation, operationRecueEcritureUnseulement.NomTable);
            if (ligneEcritures != null && ligneEcritures.HasElement())
            {
                // Only the first child entry is used; any further rows are ignored.
                var ligneEcriture = ligneEcritures.FirstOrDefault();
                donneesCalculDetermination.EcritureRecueIdFonctionnel = new IdFonctionnelEcriture();
                // The functional id is always built with Saisie as the default provenance. It must
                // be built the same way as the one compared in SontEgauxIdFonctionnelEcriture.
                RechercheEcritureRules.InitialiserIdFonctionnel(donneesCalculDetermination.EcritureRecueIdFonctionnel, ligneEcriture.Field<string>(operationRecueEcritureUnseulement.CollaCreation.ColumnName), ligneEcriture.Field<string>(operationRecueEcritureUnseulement.SiteCreation.ColumnName), ligneEcriture.Field<int>(operationRecueEcritureUnseulement.NoOrdre.ColumnName), ligneEcriture.Field<DateTime?>(operationRecueEcritureUnseulement.DtCreation.ColumnName), ligneEcriture.Field<int?>(operationRecueEcritureUnseulement.ProvenanceEcriId.ColumnName), definition, ProvenanceEcriture.Saisie);
                donneesCalculDetermination.EcritureRecueIdTechnique = ligneEcriture.Field<Guid?>(operationRecueEcritureUnseulement.EcritureId.ColumnName);

                // May be null; null compares lower than any base date.
                donneesCalculDetermination.DateModificationEcritureRecue = ligneEcriture.Field<DateTime?>(operationRecueEcritureUnseulement.DtDerniereModification.ColumnName);
            }

            return donneesCalculDetermination;
        }

        /// <summary>
        /// Vérifie s'il faut mettre à jour en base du dossier receveur l'opération reçu qui est à l'état valide recu, du coup pas besoin de tester l'état opération en base car la syncro sera obligatoire.
        /// </summary>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        public static BusinessResult<bool> EstMiseAJourReceveurNecessaireEtatValideRecu(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            var brRetour = new BusinessResult<bool>();
            var estMiseAJourReceveurNecessaire = false;

            var estModeQualificationBancaire = definition.ServicesCollaboratifs.EstServiceCollaboratifQualificationRelevesBancaireActif &&
                                               !definition.ServicesCollaboratifs.EstServiceCollaboratifGestionAchatVentesTresoActif;

            // The decision depends on the base state. A received validated operation against an
            // unknown base state never triggers an update.
            switch (donneesCalculDetermination.OperationEnBase.Etat)
            {
                case EtatOperationReleveBancaire.DisponibleCollaboratif:

                    // Compares against the date the base entered the collaborative-available
                    // state.
                    estMiseAJourReceveurNecessaire = EstMiseAJourReceveurNecessaireEtatValideRecuPourEtatDispoCollaboratif(definition.VersionGeneration, estModeQualificationBancaire, donneesCalculDetermination);

                    break;

                case EtatOperationReleveBancaire.Envoyee:

                    estMiseAJourReceveurNecessaire = EstMiseAJourReceveurNecessaireEtatValideRecuPourEtatEnvoye(definition.VersionGeneration, estModeQualificationBancaire, donneesCalculDetermination);

                    break;

                case EtatOperationReleveBancaire.DisponibleComptabilite:

                    // This path can record link additions and warnings in infoDetermination as a
                    // side effect, not just return a flag.
                    estMiseAJourReceveurNecessaire = EstMiseAJourReceveurNecessaireEtatValideRecuPourEtatDispoComptable(definition.VersionGeneration, infoDetermination, donneesCalculDetermination);

                    break;

                case EtatOperationReleveBancaire.ValideeComptabiliteTiers:

                    // Opération disponible comptable dans le dossier receveur
                    var brDeuxEcritureValide = EstMiseAJourReceveurNecessaireDeuxEtatsValide(definition, fournisseur, infoDetermination, donneesCalculDetermination);
                    brRetour.Merge(brDeuxEcritureValide);
                    if (brRetour.IsSuccess)
                    {
                        // Left false when the check failed.
                        estMiseAJourReceveurNecessaire = brDeuxEcritureValide.Value;
                    }

                    break;

                default:

                    estMiseAJourReceveurNecessaire = false;
                    break;
            }

            brRetour.Value = estMiseAJourReceveurNecessaire;
            return brRetour;
        }

        /// <summary>
        /// Vérifie s'il faut mettre à jour en base du dossier receveur l'opération reçu qui est à l'état valide recu et qui est à l'état dispo collab en base.
        /// </summary>
        /// <param name="versionGeneration">La version du générateur du fichier.</param>
        /// <param name="estModeQualificationBancaire">Indique si le profil est en qualification bancaire (QR-B) ou non</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        private static bool EstMiseAJourReceveurNecessaireEtatValideRecuPourEtatDispoCollaboratif(Version versionGeneration, bool estModeQualificationBancaire, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            return EstMiseAJourReceveurNecessaireEtatValideRecu(versionGeneration, estModeQualificationBancaire, donneesCalculDetermination, donneesCalculDetermination.OperationEnBase.DateDispoCollaboratif);
        }

        /// <summary>
        /// Vérifie s'il faut mettre à jour en base du dossier receveur l'opération reçu qui est à l'état valide recu et qui est à l'état envoyé en base.
        /// </summary>
        /// <param name="versionGeneration">La version du générateur du fichier.</param>
        /// <param name="estModeQualificationBancaire">Indique si le profil est en qualification bancaire (QR-B) ou non</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        private static bool EstMiseAJourReceveurNecessaireEtatValideRecuPourEtatEnvoye(Version versionGeneration, bool estModeQualificationBancaire, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            return EstMiseAJourReceveurNecessaireEtatValideRecu(versionGeneration, estModeQualificationBancaire, donneesCalculDetermination, donneesCalculDetermination.OperationEnBase.DateEnvoyee);
        }

        /// <summary>
        /// Vérifie s'il faut mettre à jour en base du dossier receveur l'opération reçu qui est à l'état valide recu.
        /// </summary>
        /// <param name="versionGeneration">La version du générateur du fichier.</param>
        /// <param name="estModeQualificationBancaire">Indique si le profil est en qualification bancaire (QR-B) ou non</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <param name="dateReference">Date du dernier changement d'état, permet de comparer avec la date du fichier reçu pour voir si ce dernier est plus à jour.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        private static bool EstMiseAJourReceveurNecessaireEtatValideRecu(Version versionGeneration, bool estModeQualificationBancaire, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, DateTime? dateReference)
        {
            var estMiseAJourReceveurNecessaire = false;
            // Files older than the minimum version always update, whatever the mode or dates.
            if (EstVersionCompatibleSynchroDateDerniereModification(versionGeneration))
            {
                // Outside qualification mode, a newer file never updates an operation that is
                // collaborative-available or sent in base.
                if (estModeQualificationBancaire)
                {
                    // Mode qualif bancaire activé
                    // Si la date de modif de l'opération du fichier est plus récente alors que l'opération en base est en DispoCollaboratif
                    estMiseAJourReceveurNecessaire = ComparerDateHeure(donneesCalculDetermination.DateModificationOperationRecue, donneesCalculDetermination.OperationEnBase.DateDerniereQualification) > 0;
                    // The entry date is compared only when the file carries a non-empty technical
                    // entry id, so a file without an entry cannot trigger an update through the
                    // entry.
                    if (!GuidHelper.IsNullOrEmpty(donneesCalculDetermination.EcritureRecueIdTechnique))
                    {
                        // Compared against the base state date passed by the caller, not the
                        // qualification date.
                        estMiseAJourReceveurNecessaire = estMiseAJourReceveurNecessaire || ComparerDateHeure(donneesCalculDetermination.DateModificationEcritureRecue, dateReference) > 0;
                    }
                }
            }
            else
            {
                // Version du collaboratif antérieure à la synchro des dates de modif on force la mise à jour
                estMiseAJourReceveurNecessaire = true;
            }

            return estMiseAJourReceveurNecessaire;
        }

        /// <summary>
        /// Vérifie s'il faut mettre à jour en base du dossier receveur l'opération reçu qui est à l'état valide recu et qui est à l'état dispo comptable en base.
        /// </summary>
        /// <param name="versionGeneration">La version du générateur du fichier.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        private static bool EstMiseAJourReceveurNecessaireEtatValideRecuPourEtatDispoComptable(Version versionGeneration, InfosDeterminationEchangeReleveBancaire infoDetermination, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            bool estMiseAJourReceveurNecessaire;
            // For older files, the update is forced, and no link or warning is recorded.
            if (EstVersionCompatibleSynchroDateDerniereModification(versionGeneration))
            {
                // Opération disponible comptable dans le dossier receveur
                // On vérifie si la date du fichier est plus récente que la date du responsable, s'il il faut mettre à jour la base responsable (à faire à la fin du traitement) et donc si on ajoute unn lien opération écriture avec l'écriture du fichier ou non avec envoi de message selon ce qu'il y a dans ce fichier
                estMiseAJourReceveurNecessaire = EstMiseAJourAFaireEtAjoutLienOpEcrAvecAvertissementSiBesoin(infoDetermination, donneesCalculDetermination);
            }
            else
            {
                // Version antérieure à version minimale de synchro des dates de modif collab ospas de message juste mise à jour auto on forcer la mise à jour
                estMiseAJourReceveurNecessaire = true;
            }

            return estMiseAJourReceveurNecessaire;
        }

        /// <summary>
        /// Détermine à partir de la date de dernière modification du fichier d'écriture s'il faut mettre à jour ou non en fonction de la date de qualification (qui sera mise à jour en dispo collab à la fin du traitement)
        /// </summary>
        /// <param name="infoDetermination">Les informations de détermination (permet d'avertir, de mettre à jour le dico des op/lien et d'ajouter une écriture à supprimer).</param>
        /// <param name="donneesCalculDetermination">Données pour le calcul de détermination.</param>
        /// <returns>True si il faut mettre à jour le lien entre l'écriture du fichier reçu et l'opération dans le dossier.</returns>
        private static bool EstMiseAJourAFaireEtAjoutLienOpEcrAvecAvertissementSiBesoin(InfosDeterminationEchangeReleveBancaire infoDetermination, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            // Starts with the qualification-date test alone. An entry can only add reasons to
            // update.
            var estMiseAJourReceveurNecessaire = ComparerDateHeure(donneesCalculDetermination.DateModificationOperationRecue, donneesCalculDetermination.OperationEnBase.DateDerniereQualification) > 0;
            // Without a technical id in the file, no link is added and no warning is raised,
            // whatever the dates.
            if (!GuidHelper.IsNullOrEmpty(donneesCalculDetermination.EcritureRecueIdTechnique))
            {
                // Ecriture bien reçu on prend trouve en base
                estMiseAJourReceveurNecessaire = estMiseAJourReceveurNecessaire || ComparerDateHeure(donneesCalculDetermination.DateModificationEcritureRecue, donneesCalculDetermination.OperationEnBase.DateDerniereQualification) > 0;
                if (estMiseAJourReceveurNecessaire)
                {
                    // Dans ce cas il faudra mettre à jour le lien entre l'écriture reçue et l'opération dans la base receveur
                    infoDetermination.DicoOperationEcritureAAjouter.Add(donneesCalculDetermination.OperationEnBase.Id, donneesCalculDetermination.EcritureRecueIdTechnique.Value);
                }
                else
                {
                    // The file entry is validated but is not newer. It is listed for the "base
                    // available, file validated" warning instead of being linked.
                    PreparerListeEcriturePourAvertissement(infoDetermination, donneesCalculDetermination.EcritureRecueIdTechnique.Value, CasSynchroOperationBancaire.DossierDispoComptableEtFichierValidee);
                }
            }

            return estMiseAJourReceveurNecessaire;
        }

        /// <summary>
        /// Vérifie s'il faut mettre à jour en base du dossier receveur l'opération reçu qui est à l'état valide recu et le dossier receveur à l'état valider comptabiliser
        /// </summary>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        public static BusinessResult<bool> EstMiseAJourReceveurNecessaireDeuxEtatsValide(DefinitionEchangePrestBase definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            var brRetour = new BusinessResult<bool>();
            var estMiseAJourReceveurNecessaire = false;

            InfosLienOperationEcriture infoLienEnBase;
            // The presence of a link in base splits the flow: the existing link is compared, or a
            // new link is considered.
            if (infoDetermination.DicoInfoLienOperationEcriture.TryGetValue(donneesCalculDetermination.OperationEnBase.Id, out infoLienEnBase))
            {
                if (donneesCalculDetermination.EcritureRecueIdFonctionnel != null)
                {
                    // brRetour is passed in, so failures found deeper are merged into this result.
                    estMiseAJourReceveurNecessaire = EstMiseAJourReceveurNecessaireDeuxEtatsValideAvecEcriture(definition, fournisseur, infoDetermination, donneesCalculDetermination, brRetour, infoLienEnBase);
                }
                else
                {
                    // Lien entre l'opération et l'écriture mais pas d'écriture dans le fichier, on laisse tel quel
                    estMiseAJourReceveurNecessaire = false;
                }
            }
            else
            {
                var brDeuxEtatsValideNouveauLien = EstMiseAJourReceveurNecessaireEtatValideNouveauLien(definition, fournisseur, infoDetermination, donneesCalculDetermination);

                brRetour.Merge(brDeuxEtatsValideNouveauLien);
                // The value is taken even when the merge brought a failure; the sub-call starts at
                // false.
                estMiseAJourReceveurNecessaire = brDeuxEtatsValideNouveauLien.Value;
            }

            brRetour.Value = estMiseAJourReceveurNecessaire;
            return brRetour;
        }

        /// <summary>
        /// Vérifie s'il faut mettre à jour en base du dossier receveur l'opération reçu qui est à l'état valide recu, les deux moelleurs sont validés il y a un avertissement en plus
        /// </summary>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <param name="brRetour">Bilan retour pour y rassembler toutes les infos trouvées.</param>
        /// <param name="infoLienEnBase">Lien opération écriture trouvé en base.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        private static bool EstMiseAJourReceveurNecessaireDeuxEtatsValideAvecEcriture(DefinitionEchangePrestBase definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, BusinessResult<bool> brRetour, InfosLienOperationEcriture infoLienEnBase)
        {
            bool estMiseAJourReceveurNecessaire;

            // Both sides are compared by functional id, built with the same Saisie default, not by
            // technical id.
            if (RechercheEcritureRules.SontEgauxIdFonctionnelEcriture(donneesCalculDetermination.EcritureRecueIdFonctionnel, infoLienEnBase.EcritureIdFonctionnel, definition, ProvenanceEcriture.Saisie))
            {
                // Cas nominal l'écriture du fichier est la même que dans le lien trouvé en base
                // On ne met pas a jour si la date modif est la même et les montants aussi
                if (Nullable.Compare(donneesCalculDetermination.DateModificationEcritureRecue, infoLienEnBase.DateDerniereModification) <= 0 && EstDateEtMontantsIdentiques(donneesCalculDetermination))
                {
                    estMiseAJourReceveurNecessaire = false;
                }
                else
                {
                    // Sinon il faudra maj en en ajoutant par contre pas le lien car il existe déjà
                    estMiseAJourReceveurNecessaire = true;
                }
            }
            else
            {
                // Echange des écritures différentes que le lien donc on avertit car l'écritures rattachées à l'opération sera mises à jour si les date de modif ou montants différents
                var brEtatsValideEcrituresDifferentes = EstMiseAJourReceveurNecessaireEtatsValideEcrituresDifferentes(definition, fournisseur, infoDetermination, donneesCalculDetermination, infoLienEnBase);
                brRetour.Merge(brEtatsValideEcrituresDifferentes);

                estMiseAJourReceveurNecessaire = brEtatsValideEcrituresDifferentes.Value;
            }

            return estMiseAJourReceveurNecessaire;
        }

        /// <summary>
        /// Vérifie s'il faut mettre à jour en base du dossier receveur l'opération reçu qui est à l'état valide recu en base et  l'écriture reçue est différente de celui du lien en base
        /// </summary>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <param name="infoLienEnBase">Lien opération écriture trouvé en base.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        private static BusinessResult<bool> EstMiseAJourReceveurNecessaireEtatsValideEcrituresDifferentes(DefinitionEchangePrestBase definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, InfosLienOperationEcriture infoLienEnBase)
        {
            var brRetour = new BusinessResult<bool>();
            var estMiseAJourReceveurNecessaire = false;

            var ecritureRecueIdTechnique = donneesCalculDetermination.EcritureRecueIdTechnique;
            // Without a technical id in the file, nothing can be relinked, so no warning is given
            // and no update is made.
            if (!GuidHelper.IsNullOrEmpty(ecritureRecueIdTechnique))
            {
                // Ecritures différentes et le fichier contient au moins l'id technique de l'écriture
                // On suppose que on ajoutera le lien en base dans le fonctionnel mais on fera le lien en base après quitte à supprimé ensuite si aucune maj est nécessaire
                // Construction des messages d'avertissement
                brRetour.Merge(ConstruireMessageAvertissementDeuxEcrituresDifferentes(definition.DossierId, fournisseur, infoDetermination, infoLienEnBase.EcritureId, ecritureRecueIdTechnique.Value));

                if (brRetour.IsSuccess)
                {
                    // Same test as for an identical entry: not newer and same amounts means no
                    // update, and the existing link is kept.
                    if (Nullable.Compare(donneesCalculDetermination.DateModificationEcritureRecue, infoLienEnBase.DateDerniereModification) <= 0 && EstDateEtMontantsIdentiques(donneesCalculDetermination))
                    {
                        estMiseAJourReceveurNecessaire = false;
                    }
                    else
                    {
                        estMiseAJourReceveurNecessaire = true;

                        // On supprime le lien en base la bas l'écriture en base ne correspond pas au fichier d'où des infos décalées
                        infoDetermination.ListeEcritureIdLienASupprimer.Add(infoLienEnBase.EcritureId);

                        // sans oublier d'en ajouter un nouveau dans le nouveau fonctionnel avec la nouvelle écriture
                        infoDetermination.DicoOperationEcritureAAjouter.Add(donneesCalculDetermination.OperationEnBase.Id, ecritureRecueIdTechnique.Value);
                    }
                }
            }

            brRetour.Value = estMiseAJourReceveurNecessaire;
            return brRetour;
        }

        /// <summary>
        /// Vérifie s'il faut mettre à jour en base du dossier receveur l'opération reçu qui est à l'état valide recu et il n'y a pas de lien avec l'opé
        /// </summary>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        private static BusinessResult<bool> EstMiseAJourReceveurNecessaireEtatValideNouveauLien(DefinitionEchangePrestBase definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            // Starts at false; a failed load of the received entry also answers "no update".
            var brRetour = new BusinessResult<bool> { Value = false };

            if (donneesCalculDetermination.EcritureRecueIdFonctionnel == null)
            {
                // Il n'y a pas d'erreur mais il n'y aura pas de nouveau lien donc on comparera les dates op pour savoir si MAJ necessaire
                brRetour.Value = ComparerDateHeure(donneesCalculDetermination.DateModificationOperationRecue, donneesCalculDetermination.OperationEnBase.DateDerniereQualification) > 0;
            }
            else
            {
                // Il y a des info d'écriture généré lors de l'exportation
                var ecritureRecueIdTechnique = donneesCalculDetermination.EcritureRecueIdTechnique;
                if (!GuidHelper.IsNullOrEmpty(ecritureRecueIdTechnique))
                {
                    // Replaces the whole result, errors included, with the sub-call's result.
                    brRetour = EstMiseAJourReceveurNecessaireEtatValideNouveauLienEcritureTrouvee(definition, fournisseur, infoDetermination, donneesCalculDetermination, ecritureRecueIdTechnique);
                }
                else
                {
                    // Mais pas d'id technique donc pas comparaison à faire juste MAJ
                    // mais pas de nouveaux liens en base car l'écriture n'a pas été reçue il faudra quand meme mettre à jour l'op
                    brRetour.Value = true;
                }
            }

            return brRetour;
        }

        /// <summary>
        /// Vérifie s'il faut mettre à jour en base du dossier receveur l'opération reçu qui est à l'état valide recu, il n'y a pas de lien avec l'opé mais il y a une ecriture 
        /// </summary>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <param name="ecritureIdTrouvee">L'id de l'écriture réccue.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        private static BusinessResult<bool> EstMiseAJourReceveurNecessaireEtatValideNouveauLienEcritureTrouvee(DefinitionEchangePrestBase definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, Guid? ecritureIdTrouvee)
        {
            var brRetour = new BusinessResult<bool> { Value = false };

            // On vérifie si l'écriture existe en base parce qu'il n'y a pas de lien trouvé
            var brChargerEcriture = fournisseur.ChargerEcriture(definition.DossierId, ecritureIdTrouvee.Value, NiveauContenuEcriture.InfoComplementaire, NiveauContenuMouvement.PasDeMouvementEnBase);
            brRetour.Merge(brChargerEcriture);
            // A failed load or an unknown entry gives false and no new link, even if the dates are
            // newer.
            if (brChargerEcriture.IsSuccess && brChargerEcriture.Value != null)
            {
                // Compares against the entry's last modification date in base, since there is no
                // link date to use.
                if (Nullable.Compare(donneesCalculDetermination.DateModificationEcritureRecue, brChargerEcriture.Value.EcritureInfosComplementaire.DateDerniereModif) <= 0 && EstDateEtMontantsIdentiques(donneesCalculDetermination))
                {
                    // Si la date en base est plus ou equivalente à celles du fichier alors on ne met pas a jour
                    brRetour.Value = false;
                }
                else
                {
                    // Si la date en base est moins récente alors il y a besoin de mise à jour en base plus de l'ajout du lien
                    brRetour.Value = true;

                    // On a l'écriture mais pas de lien on ajoute le nouveau lien
                    infoDetermination.DicoOperationEcritureAAjouter.Add(donneesCalculDetermination.OperationEnBase.Id, ecritureIdTrouvee.Value);
                }
            }

            return brRetour;
        }

        /// <summary>
        /// Vérifie s'il faut mettre à jour en base du dossier receveur l'opération reçu qui est à l'état valide recu et qui est à l'état autre.
        /// </summary>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <returns>True si il faut ajouter la modif sinon false.</returns>
        public static bool EstMiseAJourReceveurNecessaireAutresEtatsAnterieureV1385(DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            // For older files, the default is to update. Each case only clears it when the base
            // already matches.
            var estMiseAJourReceveurNecessaire = true;

            switch (donneesCalculDetermination.EtatOperationRecue)
            {
                case EtatOperationReleveBancaire.DisponibleCollaboratif:

                    // No update only when the base is in the same state, its date is not older
                    // than the file, and the amounts match. Any other base state updates.
                    if (object.Equals(donneesCalculDetermination.OperationEnBase.Etat, EtatOperationReleveBancaire.DisponibleCollaboratif) &&
                        Nullable.Compare(donneesCalculDetermination.DateDispoCollaboratif, donneesCalculDetermination.OperationEnBase.DateDispoCollaboratif) <= 0 &&
                        EstDateEtMontantsIdentiques(donneesCalculDetermination))
                    {
                        estMiseAJourReceveurNecessaire = false;
                    }

                    break;

                case EtatOperationReleveBancaire.Envoyee:

                    // A sent operation against a sent base follows the same date-and-amounts rule.
                    if (object.Equals(donneesCalculDetermination.OperationEnBase.Etat, EtatOperationReleveBancaire.Envoyee))
                    {
                        if (Nullable.Compare(donneesCalculDetermination.DateEnvoyee, donneesCalculDetermination.OperationEnBase.DateEnvoyee) <= 0 &&
                            EstDateEtMontantsIdentiques(donneesCalculDetermination))
                        {
                            estMiseAJourReceveurNecessaire = false;
                        }
                    }
                    else if (object.Equals(donneesCalculDetermination.OperationEnBase.Etat, EtatOperationReleveBancaire.DisponibleComptabilite))
                    {
                        // Mise à l'état disponible comptabilité de lopé côté responsable
                        estMiseAJourReceveurNecessaire = false;
                    }

                    break;

                case EtatOperationReleveBancaire.DisponibleComptabilite:

                    if (object.Equals(donneesCalculDetermination.OperationEnBase.Etat, EtatOperationReleveBancaire.DisponibleComptabilite) &&
                        Nullable.Compare(donneesCalculDetermination.DateDispoComptable, donneesCalculDetermination.OperationEnBase.DateDispoComptable) <= 0 &&
                        EstDateEtMontantsIdentiques(donneesCalculDetermination))
                    {
                        estMiseAJourReceveurNecessaire = false;
                    }

                    break;

                // The validated state keeps the default true; this method is not reached with it
                // from EstMiseAJourBaseDuReceveurNecessaire.
                case EtatOperationReleveBancaire.ValideeComptabiliteTiers:

                    break;

                default:

                    // Unknown states never update.
                    estMiseAJourReceveurNecessaire = false;

                    break;
            }

            return estMiseAJourReceveurNecessaire;
        }

        /// <summary>
        /// Verifie s'il faut effectuer la mise à jour ou non pour des états autre que valide récu.
        /// </summary>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <param name="dateDerniereModificationEcritureEnBase">Date derniere modification ecriture </param>
        /// <param name="infoDetermination">infos de determination</param>
        /// <param name="estModeQualificationBancaire"> est en mode qualif bancaire</param>
        /// <returns>True si la syncro est nécessaire.</returns>
        public static bool EstMiseAJourReceveurNecessaireAutresEtats(DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, DateTime? dateDerniereModificationEcritureEnBase, InfosDeterminationEchangeReleveBancaire infoDetermination, bool estModeQualificationBancaire)
        {
            var estMiseAJourReceveurNecessaire = false;
            // Dispatch on the received state. Each handler then switches on the base state.
            switch (donneesCalculDetermination.EtatOperationRecue)
            {
                case EtatOperationReleveBancaire.DisponibleCollaboratif:
                    estMiseAJourReceveurNecessaire = EstMiseAjourAFaireDispoCollabRecu(donneesCalculDetermination, dateDerniereModificationEcritureEnBase, infoDetermination, estModeQualificationBancaire);
                    break;

                case EtatOperationReleveBancaire.Envoyee:
                    estMiseAJourReceveurNecessaire = EstMiseAjourAFaireEnvoyeeRecu(donneesCalculDetermination, dateDerniereModificationEcritureEnBase, infoDetermination, estModeQualificationBancaire);
                    break;

                case EtatOperationReleveBancaire.DisponibleComptabilite:
                    estMiseAJourReceveurNecessaire = EstMiseAjourAFaireDispoComptableRecu(donneesCalculDetermination, dateDerniereModificationEcritureEnBase, infoDetermination, estModeQualificationBancaire);
                    break;

                // A received validated operation is handled elsewhere, so false is returned here.
                case EtatOperationReleveBancaire.ValideeComptabiliteTiers:
                    break;

                default:
                    estMiseAJourReceveurNecessaire = false;
                    break;
            }

            return estMiseAJourReceveurNecessaire;
        }

        /// <summary>
        /// Vérifie si la version générée est supérieur ou égale à la version minimale supportant la synchronisation via la propriété DernieresModifications
        /// </summary>
        /// <param name="version">Version de génération du fichier en cours de synchronisation.</param>
        /// <returns>True si le fichier en cours de synchronisation est généré à partir d'une version ou patch porteur de la synchro des dates de modif</returns>
        internal static bool EstVersionCompatibleSynchroDateDerniereModification(Version version)
        {
            // Parses the minimum as major 13, minor 85, build 29. A file generated by 13.85.28
            // compares lower and takes the older rules; 13.85.29 and anything above take date
            // sync. A version with no build part, such as "13.85", also compares lower because
            // .NET treats a missing component as smaller. The version must not be null, since
            // CompareTo is called on it.
            return version.CompareTo(new Version(_versionMiniSynchroDateDerniereModif)) >= 0;
        }

        private static bool EstMiseAjourAFaireDispoCollabRecu(DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, DateTime? dateDerniereModificationEcritureEnBase, InfosDeterminationEchangeReleveBancaire infoDetermination, bool estModeQualificationBancaire)
        {
            var estAFaire = false;

            // Outside qualification mode, a received collaborative-available operation never
            // updates anything.
            if (estModeQualificationBancaire)
            {
                // Uniquement si QR active
                switch (donneesCalculDetermination.OperationEnBase.Etat)
                {
                    case EtatOperationReleveBancaire.DisponibleCollaboratif:
                        // On vérifie qu'il y ait besion de syncrohniser soit en disposnibilité soit en modif date qualif
                        estAFaire = ComparerDateHeure(donneesCalculDetermination.DateDispoCollaboratif, donneesCalculDetermination.OperationEnBase.DateDispoCollaboratif) > 0 ||
                                    ComparerDateHeure(donneesCalculDetermination.DateModificationOperationRecue, donneesCalculDetermination.OperationEnBase.DateDerniereQualification) > 0;
                        break;
                    case EtatOperationReleveBancaire.Envoyee:
                        // On garde en mise à jour si la date dispo collab est plus recente que la date d'envoi puisque celle ci ne sera pas changée
                        estAFaire = ComparerDateHeure(donneesCalculDetermination.DateDispoCollaboratif, donneesCalculDetermination.OperationEnBase.DateEnvoyee) > 0;

                        break;
                    case EtatOperationReleveBancaire.DisponibleComptabilite:
                        estAFaire = ComparerDateHeure(donneesCalculDetermination.DateDispoCollaboratif, donneesCalculDetermination.OperationEnBase.DateDispoComptable) > 0;

                        break;
                    case EtatOperationReleveBancaire.ValideeComptabiliteTiers:
                        // Opération disponible comptable dans le dossier receveur
                        estAFaire = EstMiseAJourAFaireEtSuppressionLienOpEcrSiBesoin(donneesCalculDetermination.DateDispoCollaboratif, donneesCalculDetermination, dateDerniereModificationEcritureEnBase, infoDetermination);
                        break;
                    default:
                        estAFaire = false;
                        break;
                }
            }

            return estAFaire;
        }

        private static bool EstMiseAjourAFaireEnvoyeeRecu(DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, DateTime? dateDerniereModificationEcritureEnBase, InfosDeterminationEchangeReleveBancaire infoDetermination, bool estModeQualificationBancaire)
        {
            var estAFaire = false;

            // Outside qualification mode, a received sent operation never updates anything.
            if (estModeQualificationBancaire)
            {
                // Uniquement si QR active
                switch (donneesCalculDetermination.OperationEnBase.Etat)
                {
                    case EtatOperationReleveBancaire.DisponibleCollaboratif:

                        // On garde en mise à jour si la date d'envoie est plus recente que la dispo collab car celle ci sera modifié.
                        estAFaire = ComparerDateHeure(donneesCalculDetermination.DateEnvoyee, donneesCalculDetermination.OperationEnBase.DateDispoCollaboratif) > 0;
                        break;
                    case EtatOperationReleveBancaire.Envoyee:
                        // On verifie p]sur dates ensuite s'il y a dif
                        estAFaire = ComparerDateHeure(donneesCalculDetermination.DateEnvoyee, donneesCalculDetermination.OperationEnBase.DateEnvoyee) > 0 ||
                                    ComparerDateHeure(donneesCalculDetermination.DateModificationOperationRecue, donneesCalculDetermination.OperationEnBase.DateDerniereQualification) > 0;
                        break;
                    case EtatOperationReleveBancaire.DisponibleComptabilite:

                        // On garde en mise à jour si la date envoi est plus recente que la dispo collab car celle ci sera modifié.
                        estAFaire = ComparerDateHeure(donneesCalculDetermination.DateEnvoyee, donneesCalculDetermination.OperationEnBase.DateDispoComptable) > 0;
                        break;
                    case EtatOperationReleveBancaire.ValideeComptabiliteTiers:
                        // Opération disponible comptable dans le dossier receveur
                        // On vérifie si la date du fichier est plus récente que la date du responsable, s'il il faut mettre à jour la base responsable (à faire à la fin du traitement) et donc si on ajoute unn lien opération écriture avec l'écriture du fichier ou non avec envoi de message selon ce qu'il y a dans ce fichier
                        estAFaire = EstMiseAJourAFaireEtSuppressionLienOpEcrSiBesoin(donneesCalculDetermination.DateEnvoyee, donneesCalculDetermination, dateDerniereModificationEcritureEnBase, infoDetermination);
                        break;
                    default:
                        estAFaire = false;
                        break;
                }
            }

            return estAFaire;
        }

        private static bool EstMiseAJourAFaireEtSuppressionLienOpEcrSiBesoin(DateTime? dateEtatRecu, DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, DateTime? dateDerniereModificationEcritureEnBase, InfosDeterminationEchangeReleveBancaire infoDetermination)
        {
            // The qualification-date test alone decides when the operation has no link in base.
            var estMiseAJourReceveurNecessaire = ComparerDateHeure(donneesCalculDetermination.DateModificationOperationRecue, donneesCalculDetermination.OperationEnBase.DateDerniereQualification) > 0;
            if (infoDetermination.DicoInfoLienOperationEcriture.TryGetValue(donneesCalculDetermination.OperationEnBase.Id, out var infoLienEnBase))
            {
                // With a link, a received state date newer than the linked entry's modification
                // date also forces an update. That entry date is null unless the base operation is
                // validated.
                estMiseAJourReceveurNecessaire = estMiseAJourReceveurNecessaire || ComparerDateHeure(dateEtatRecu, dateDerniereModificationEcritureEnBase) > 0;
                if (estMiseAJourReceveurNecessaire)
                {
                        // Updating from a less advanced state drops the link to the validated
                        // entry in base.
                        infoDetermination.ListeEcritureIdLienASupprimer.Add(infoLienEnBase.EcritureId);
                    }
            }

            return estMiseAJourReceveurNecessaire;
        }

        private static bool EstMiseAjourAFaireDispoComptableRecu(DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, DateTime? dateDerniereModificationEcritureEnBase, InfosDeterminationEchangeReleveBancaire infoDetermination, bool estModeQualificationBancaire)
        {
           bool estAFaire = false;
            // Unlike the other received states, available-to-accounting against available or
            // validated in base is checked in any mode. Only the earlier base states need
            // qualification mode.
            switch (donneesCalculDetermination.OperationEnBase.Etat)
            {
                case EtatOperationReleveBancaire.DisponibleCollaboratif:
                    if (estModeQualificationBancaire)
                    {
                        // Uniquement si QR active
                        estAFaire = ComparerDateHeure(donneesCalculDetermination.DateDispoComptable, donneesCalculDetermination.OperationEnBase.DateDispoCollaboratif) > 0;
                    }

                    break;
                case EtatOperationReleveBancaire.Envoyee:
                     if (estModeQualificationBancaire)
                    {
                         // Uniquement si QR active
                         estAFaire = ComparerDateHeure(donneesCalculDetermination.DateDispoComptable, donneesCalculDetermination.OperationEnBase.DateEnvoyee) > 0;
                    }

                    break;
                case EtatOperationReleveBancaire.DisponibleComptabilite:
                    // Either a newer accounting-availability date or a newer qualification date is
                    // enough.
                    estAFaire = ComparerDateHeure(donneesCalculDetermination.DateDispoComptable, donneesCalculDetermination.OperationEnBase.DateDispoComptable) > 0 ||
                                ComparerDateHeure(donneesCalculDetermination.DateModificationOperationRecue, donneesCalculDetermination.OperationEnBase.DateDerniereQualification) > 0;
                    break;
                case EtatOperationReleveBancaire.ValideeComptabiliteTiers:
                    // This is the only path that both drops the link and raises the "base
                    // validated, file available" warning.
                    estAFaire = EstMiseAJourAFaireEtSuppressionLienOpEcrAvecAvertissementSiBesoin(donneesCalculDetermination, dateDerniereModificationEcritureEnBase, infoDetermination);
                    break;
                default:
                    estAFaire = false;
                    break;
            }

            return estAFaire;
        }

        private static bool EstMiseAJourAFaireEtSuppressionLienOpEcrAvecAvertissementSiBesoin(DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination, DateTime? dateDerniereModificationEcritureEnBase, InfosDeterminationEchangeReleveBancaire infoDetermination)
        {
            var estMiseAJourReceveurNecessaire = ComparerDateHeure(donneesCalculDetermination.DateModificationOperationRecue, donneesCalculDetermination.OperationEnBase.DateDerniereQualification) > 0;
            if (infoDetermination.DicoInfoLienOperationEcriture.TryGetValue(donneesCalculDetermination.OperationEnBase.Id, out var infoLienEnBase))
            {
                // Compares the received accounting-availability date with the linked entry's last
                // modification date in base.
                estMiseAJourReceveurNecessaire = estMiseAJourReceveurNecessaire || ComparerDateHeure(donneesCalculDetermination.DateDispoComptable, dateDerniereModificationEcritureEnBase) > 0;
                if (estMiseAJourReceveurNecessaire)
                {
                    // The entry stays in base; only its link to the operation is queued for
                    // removal.
                    infoDetermination.ListeEcritureIdLienASupprimer.Add(infoLienEnBase.EcritureId);

                    // Message d'avertissement
                    PreparerListeEcriturePourAvertissement(infoDetermination, infoLienEnBase.EcritureId, CasSynchroOperationBancaire.DossierValideeEtFichierDispoComptable);
                }
            }

            return estMiseAJourReceveurNecessaire;
        }

        /// <summary>
        /// Compare deux dates et gère les dates nulles, date null consideré plus petit car n'apparait que pour des opérations pas à l'état avancé
        /// </summary>
        /// <param name="date1">La première date.</param>
        /// <param name="date2">La deuxième date.</param>
        /// <returns>Le résultat de la comparaison.</returns>
        public static int ComparerDateHeure(DateTime? date1, DateTime? date2)
        {
            // Null dates sort lower than any date, so a received date beats a missing base date.
            // For example, (2024-03-01, null) gives 1, (null, 2024-03-01) gives -1, and (null,
            // null) gives 0. Every "> 0" test built on this returns false when both dates are
            // missing.
            if (date1 != null && date2 != null)
            {
                return DateHelper.ComparesDates(date1, date2);
            }
            else
            {
                if (date1 != null)
                {
                    return 1;
                }

                if (date2 != null)
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Cherche si les dates et montants sont les mêmes ou non.
        /// </summary>
        /// <param name="donneesCalculDetermination">Les données pour les calculs de déterminastion.</param>
        /// <returns>True si le montant est identique et la date aussi sinon false.</returns>
        public static bool EstDateEtMontantsIdentiques(DonneesCalculDeterminationEchangeReleveBancaire donneesCalculDetermination)
        {
            var retour = false;

            // Compares only the credit and debit amounts, despite the name; no date is read here.
            // Two nulls count as equal, one null against a value counts as different, and 10.00
            // against 10.0 counts as equal because this is decimal equality.
            if (((donneesCalculDetermination.MontantCredit == null && donneesCalculDetermination.OperationEnBase.MontantCredit == null) ||
            (donneesCalculDetermination.MontantCredit != null && donneesCalculDetermination.OperationEnBase.MontantCredit != null && donneesCalculDetermination.MontantCredit == donneesCalculDetermination.OperationEnBase.MontantCredit)) &&
            ((donneesCalculDetermination.MontantDebit == null && donneesCalculDetermination.OperationEnBase.MontantDebit == null) ||
            (donneesCalculDetermination.MontantDebit != null && donneesCalculDetermination.OperationEnBase.MontantDebit != null && donneesCalculDetermination.MontantDebit == donneesCalculDetermination.OperationEnBase.MontantDebit)))
            {
                retour = true;
            }

            return retour;
        }

        /// <summary>
        /// Prépare le list d'écritures pour les messages d'avertissements.
        /// </summary>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <param name="ecritureId">Identifiant de l'écriture.</param>
        /// <param name="cas">Le cas pour savoir dans quelle liste mettre l'écriture.</param>
        private static void PreparerListeEcriturePourAvertissement(InfosDeterminationEchangeReleveBancaire infoDetermination, Guid ecritureId, CasSynchroOperationBancaire cas)
        {
            // Any other case is ignored, so that entry appears in no warning.
            switch (cas)
            {
                case CasSynchroOperationBancaire.DossierDispoComptableEtFichierValidee:
                    infoDetermination.CollectionEcritureIdDispoComptableEtValidee.Add(ecritureId);
                    break;

                case CasSynchroOperationBancaire.DossierValideeEtFichierDispoComptable:
                    infoDetermination.CollectionEcritureIdValideeEtDispoComptable.Add(ecritureId);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Construit le message d'erreur si besoin puis message avertissement cinq minute suite
        /// </summary>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <returns>Renvoi de la construction des messages.</returns>
        private static BusinessResult ConstruireAvertissement(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination)
        {
            var brRetour = new BusinessResult();

            // Message complet pris en base dispo comptable mais lien reçu diffèrent on  a maj la base opré mais exite un lien en dur
            // envoi juste message
            brRetour.Merge(ConstruireAvertissementDeuxEcrituresDifferentesDejaAjoute(infoDetermination));

            // Message sur les écritures dans le dossier client mais pas dans le fichier
            brRetour.Merge(ConstruireAvertissementDossierDispoComptableEtFichierValidee(definition, fournisseur, infoDetermination));

            // Message sur les écritures dans le dossier valide mais dispo comptable dans le fichier
            if (brRetour.IsSuccess)
            {
                brRetour.Merge(ConstruireAvertissementDossierValideeEtFichierDispoComptable(definition, fournisseur, infoDetermination));
            }

            return brRetour;
        }

        /// <summary>
        /// Construit le message m'expliquant qu'on a pris qu'ecriture valide dans le fichier donc avertissement faire attention.
        /// </summary>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <returns>Renvoi de la construction des messages.</returns>
        private static BusinessResult ConstruireAvertissementDossierValideeEtFichierDispoComptable(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination)
        {
            var brRetour = new BusinessResult();
            if (infoDetermination.CollectionEcritureIdValideeEtDispoComptable.HasElement())
            {
                // The header is written only when the other collection is empty, so a combined
                // report shows a single header.
                var brMessageEcritureUniquementDossierValide = ConstruireMessageAvertissement(definition.DossierId, fournisseur, infoDetermination.CollectionEcritureIdValideeEtDispoComptable, !infoDetermination.CollectionEcritureIdDispoComptableEtValidee.HasElement());
                brRetour.Merge(brMessageEcritureUniquementDossierValide);

                if (brRetour.IsSuccess)
                {
                    // Value is read only on success, since a failed build may leave it unusable.
                    brRetour.AddWarning(BusinessErrorKindsCompta.Common.EchangeExceptionMiseAJourEntite, brMessageEcritureUniquementDossierValide.Value.ToString());
                }
            }

            return brRetour;
        }

        /// <summary>
        /// Construit le message m'expliquant qu'on a pris qu'ecriture dispo comptable dans le fichier donc avertissement faire attention.
        /// </summary>
        /// <param name="definition">Le definition du format.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <returns>Renvoi de la construction des messages.</returns>
        private static BusinessResult ConstruireAvertissementDossierDispoComptableEtFichierValidee(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination)
        {
            var brRetour = new BusinessResult();
            if (infoDetermination.CollectionEcritureIdDispoComptableEtValidee.HasElement())
            {
                // This warning always carries its header.
                var brMessageEcritureUniquementDossierValide = ConstruireMessageAvertissement(definition.DossierId, fournisseur, infoDetermination.CollectionEcritureIdDispoComptableEtValidee, true);
                brRetour.Merge(brMessageEcritureUniquementDossierValide);

                if (brRetour.IsSuccess)
                {
                    brRetour.AddWarning(BusinessErrorKindsCompta.Common.EchangeExceptionMiseAJourEntite, brMessageEcritureUniquementDossierValide.Value.ToString());
                }
            }

            return brRetour;
        }

        /// <summary>
        /// Construit le message d'avertissement si l'ont a déjà eu un avertissement pour un message(pas lui!), mais s'il a en eu pas, il rajoute l'entete
        /// </summary>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <returns>Construction du message d'avertissement.</returns>
        private static BusinessResult ConstruireAvertissementDeuxEcrituresDifferentesDejaAjoute(InfosDeterminationEchangeReleveBancaire infoDetermination)
        {
            var wdbRetour = new BusinessResult();
            // The flag is set only when ConstruireMessageAvertissementDeuxEcrituresDifferentes
            // ran. It then guarantees the builder exists.
            if (infoDetermination.EstMessageDeuxEcrituresDifferentesDejaAjoute)
            {
                wdbRetour.AddWarning(BusinessErrorKindsCompta.Common.EchangeExceptionMiseAJourEntite, infoDetermination.MessageDeuxEcrituresDifferentesAvertissement.ToString());
            }

            return wdbRetour;
        }

        /// <summary>
        /// Construit les message d'avertissement pour préciser que l'écriture au moment de la suppression/création du lien entre opération et écriture sont différents.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="infoDetermination">Les informations liées à la détermination des actions à faire sur les entités par rapport au fichier arrivé.</param>
        /// <param name="ecritureEnBaseId">Identifiant de l'écriture en base.</param>
        /// <param name="ecritureRecueId">Identifiant de l'écriture reçue.</param>
        /// <returns>Construction du message.</returns>
        private static BusinessResult ConstruireMessageAvertissementDeuxEcrituresDifferentes(Guid dossierId, IFournisseurDonneesEchangePrest fournisseur, InfosDeterminationEchangeReleveBancaire infoDetermination, Guid ecritureEnBaseId, Guid ecritureRecueId)
        {
            var brRetour = new BusinessResult();
            // The header is created once per run. Every later pair of entries is appended to the
            // same builder.
            if (!infoDetermination.EstMessageDeuxEcrituresDifferentesDejaAjoute)
            {
                // Construction complete plus des écritures en base et du fichier
                infoDetermination.MessageDeuxEcrituresDifferentesAvertissement = ConstruireMessageEnteteDeuxEcritures();
                // Set before the detail lookups, so the message is emitted even if those lookups
                // fail and only the header remains.
                infoDetermination.EstMessageDeuxEcrituresDifferentesDejaAjoute = true;
            }

            // The base entry always goes first, with detail 1; the received entry follows, with
            // detail 2.
            var brMessageEcritureReccueEtEnBase = ConstruireMessageDetailDeuxEcritures(dossierId, fournisseur, ecritureEnBaseId, true);
            brRetour.Merge(brMessageEcritureReccueEtEnBase);
            if (brRetour.IsSuccess)
            {
                infoDetermination.MessageDeuxEcrituresDifferentesAvertissement.AppendLine(brMessageEcritureReccueEtEnBase.Value.ToString());

                brMessageEcritureReccueEtEnBase = ConstruireMessageDetailDeuxEcritures(dossierId, fournisseur, ecritureRecueId, false);
                brRetour.Merge(brMessageEcritureReccueEtEnBase);
                if (brRetour.IsSuccess)
                {
                    infoDetermination.MessageDeuxEcrituresDifferentesAvertissement.AppendLine(brMessageEcritureReccueEtEnBase.Value.ToString());
                    // A blank line separates one pair of entries from the next.
                    infoDetermination.MessageDeuxEcrituresDifferentesAvertissement.AppendLine();
                }
            }

            return brRetour;
        }

        /// <summary>
        /// Construit le message d'avertissement
        /// Pour l'écritures qu'il faut soit supprimer du responsable soit l'ajouter.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="setEcritureId">Les colélections d'écriture id indiquant les écritures qui ont l'état différent du destinataire.</param>
        /// <param name="estEnteteAMettre">Indique si il faut mettre l'entête ou non.</param>
        /// <returns>Construction du message.</returns>
        private static BusinessResult<StringBuilder> ConstruireMessageAvertissement(Guid dossierId, IFournisseurDonneesEchangePrest fournisseur, HashSet<Guid> setEcritureId, bool estEnteteAMettre)
        {
            var brRetour = new BusinessResult<StringBuilder>
            {
                Value = estEnteteAMettre ? ConstruireMessageEnteteUneEcriture() : new StringBuilder()
            };

            foreach (var ecritureId in setEcritureId)
            {
                // A failed or missing entry is skipped, but its failure is still merged into the
                // result.
                var brMessageEcritureUnique = ConstruireMessageDetailUneEcriture(dossierId, fournisseur, ecritureId);
                brRetour.Merge(brMessageEcritureUnique);
                if (brMessageEcritureUnique.IsSuccess && brMessageEcritureUnique.Value != null)
                {
                    brRetour.Value.AppendFormatLine(brMessageEcritureUnique.Value.ToString());
                }
            }

            return brRetour;
        }

        /// <summary>
        /// Construit l'entête du message pour l'écriture valide en base mais qui reçoit dispo comptable.
        /// </summary>
        /// <returns>Construction de l'entête d'avertissement.</returns>
        private static StringBuilder ConstruireMessageEnteteDeuxEcritures()
        {
            var messageEcritures = new StringBuilder(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AvertissementLienOperationReleveBancaireDeuxEcrituresEntete1", CultureInfo.CurrentUICulture));
            messageEcritures.AppendLine();
            messageEcritures.AppendLine();
            // Header lines are indented by 12, matching the detail lines.
            messageEcritures.AppendFormatLine(RapportEchangePrestRules.MettreTexteEnRetrait(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AvertissementLienOperationReleveBancaireDeuxEcrituresEntete2", CultureInfo.CurrentUICulture), 12));
            messageEcritures.AppendLine();
            messageEcritures.AppendFormatLine(RapportEchangePrestRules.MettreTexteEnRetrait(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AvertissementLienOperationReleveBancaireDeuxEcrituresEntete3", CultureInfo.CurrentUICulture), 12));
            return messageEcritures;
        }

        /// <summary>
        /// Construit le message pour l'écriture
        /// Pour l'écritures qu'il ya premier = en base second le fichier.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="ecritureId">L'identifiant de l'écriture.</param>
        /// <param name="estDetail1">Indique si il faut le message détail 1 ou 2.</param>
        /// <returns>Construction du message.</returns>
        private static BusinessResult<StringBuilder> ConstruireMessageDetailDeuxEcritures(Guid dossierId, IFournisseurDonneesEchangePrest fournisseur, Guid ecritureId, bool estDetail1)
        {
            var brRetour = new BusinessResult<StringBuilder>();
            string messageEcritures;
            var brEcriture = RechercherInfoEcriturePourAvertissement(dossierId, fournisseur, ecritureId);
            brRetour.Merge(brEcriture);
            if (brRetour.IsSuccess && brEcriture.Value != null)
            {
                if (estDetail1)
                {
                    // The resource takes the lookup array as format arguments. Its placeholders
                    // must follow that array's order.
                    messageEcritures = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AvertissementLienOperationReleveBancaireDeuxEcrituresDetail1", CultureInfo.CurrentUICulture, brEcriture.Value);
                }
                else
                {
                    messageEcritures = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AvertissementLienOperationReleveBancaireDeuxEcrituresDetail2", CultureInfo.CurrentUICulture, brEcriture.Value);
                }

                // Indented by 12 to line up under the header.
                brRetour.Value = new StringBuilder(RapportEchangePrestRules.MettreTexteEnRetrait(messageEcritures, 12));
            }

            return brRetour;
        }

        /// <summary>
        /// Construit le message d'erreur qui explique que les écritures valisées n'ont pas leurs opération dispo comptable.
        /// </summary>
        /// <returns>Construction du message.</returns>
        private static StringBuilder ConstruireMessageEnteteUneEcriture()
        {
            var messageEcritures = new StringBuilder(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AvertissementLienOperationReleveBancaireUneEcritureEntete1", CultureInfo.CurrentUICulture));
            messageEcritures.AppendLine();
            messageEcritures.AppendLine();
            messageEcritures.AppendFormatLine(RapportEchangePrestRules.MettreTexteEnRetrait(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AvertissementLienOperationReleveBancaireUneEcritureEntete2", CultureInfo.CurrentUICulture), 12));
            messageEcritures.AppendLine();
            messageEcritures.AppendFormatLine(RapportEchangePrestRules.MettreTexteEnRetrait(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AvertissementLienOperationReleveBancaireUneEcritureEntete3", CultureInfo.CurrentUICulture), 12));

            return messageEcritures;
        }

        /// <summary>
        /// Construit le message d'avertissement
        /// Pour l'écritures soit valisée soit dispo comptable
        /// il manque le code journal pour differencier les écritures régul ou extourne.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="ecritureId">L'identifiant de l'écriture.</param>
        /// <returns>Construction du message.</returns>
        private static BusinessResult<StringBuilder> ConstruireMessageDetailUneEcriture(Guid dossierId, IFournisseurDonneesEchangePrest fournisseur, Guid ecritureId)
        {
            var brRetour = new BusinessResult<StringBuilder>();
            string messageEcritures;
            var brRecherche = RechercherInfoEcriturePourAvertissement(dossierId, fournisseur, ecritureId);
            brRetour.Merge(brRecherche);
            if (brRetour.IsSuccess && brRecherche.Value != null)
            {
                messageEcritures = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AvertissementLienOperationReleveBancaireUneEcritureDetail", CultureInfo.CurrentUICulture, brRecherche.Value);
                brRetour.Value = new StringBuilder(RapportEchangePrestRules.MettreTexteEnRetrait(messageEcritures, 12));
            }

            return brRetour;
        }

        /// <summary>
        /// Recherche les infos nécessaires à afficher sur les écritures dans les messages d'avertissements.
        /// </summary>
        /// <param name="dossierId">Id du Dossier.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="ecritureId">Identifiant de l'écriture<.</param>
        /// <returns>Recherche les infos d'écritures avec les messages d'erreur si besoin.</returns>
        private static BusinessResult<object[]> RechercherInfoEcriturePourAvertissement(Guid dossierId, IFournisseurDonneesEchangePrest fournisseur, Guid ecritureId)
        {
            var brRetour = new BusinessResult<object[]>();
            // Stays null if the load fails; every later step then checks for null.
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture = null;

            var brEcriture = fournisseur.ChargerEcriture(dossierId, ecritureId, NiveauContenuEcriture.Base, NiveauContenuMouvement.PasDeMouvementEnBase);
            brRetour.Merge(brEcriture);

            if (brRetour.IsSuccess)
            {
                ecriture = brEcriture.Value;
            }

            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal journal = null;
            // The journal is needed to show its code, and is looked up in the entry's own fiscal
            // year.
            if (brRetour.IsSuccess && ecriture != null && ecriture.EcritureInfosBase != null)
            {
                var brJournal = fournisseur.DonnerJournalParId(dossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
                brRetour.Merge(brJournal);

                if (brRetour.IsSuccess)
                {
                    journal = brJournal.Value;
                }
            }

            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compteContrepartie = null;

            if (brRetour.IsSuccess && ecriture != null && ecriture.EcritureInfosBase != null)
            {
                // An entry without a contra account shows an empty account instead of causing a
                // lookup.
                if (ecriture.EcritureInfosBase.CompteContrepartieId.HasValue)
                {
                    var brChargerCompte = fournisseur.DonnerCompte(dossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.CompteContrepartieId.Value, NiveauContenuCompte.Base);
                    brRetour.Merge(brChargerCompte);

                    if (brRetour.IsSuccess)
                    {
                        compteContrepartie = brChargerCompte.Value;
                    }
                }
            }

            if (brRetour.IsSuccess)
            {
                // The order is journal code, piece date, contra account, label, debit, credit. It
                // must match the placeholders of the detail resources.
                brRetour.Value = new object[]
                {
                    journal?.Code,
                    ecriture?.EcritureInfosBase?.DatePiece.ToShortDateString(),
                    compteContrepartie?.CompteInfosBase?.Compte,
                    ecriture?.EcritureInfosBase?.Libelle,
                    string.Format("{0:C2}", ecriture?.EcritureInfosBase?.MontantDebit.ArrondirMontant(2)),
                    string.Format("{0:C2}", ecriture?.EcritureInfosBase?.MontantCredit.ArrondirMontant(2)),
                };
            }

            return brRetour;
        }

        #endregion Méthodes privées
    }
}
