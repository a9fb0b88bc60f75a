/*
 * Turns a packaged movement search result into the LigneConsultationMvtUI rows of the consultation
 * grid, and converts such rows back into stock appro, merge and analytic allocation objects. The
 * entry point copies the incoming stream to a temporary file, opens it as a file set and reads
 * each named section through its own DataContainerReader: écritures joined with mouvements, free
 * stock appro movements, stock appro percentages, then analytic allocations. Two dictionaries
 * built along the way map each line to its exercice and compte, then each exercice to account
 * numbers fetched once per exercice through the integration pilot.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    using Lanlavik.CFGIP.General.Reglements;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
    using Lanlavik.Compta.ComptaGenerale.Stocks;
    using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.IO;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// Classe de transformation des données (VO) de consultation des mouvements en LignConsultationMvtUI (UI)
    /// </summary>
    public static class ConsultationMvtUITransformation
    {
        /// <summary>
        /// Compteur utilisé pour la construction des noms de fichiers temporaires
        /// </summary>
        private static long _cptFileName;

        /// <summary>
        /// Obtient un nom de fichier temporaire unique
        /// </summary>
        /// <returns>Chemin complet du fichier temporaire</returns>
        private static string GetNomFichierUnique()
        {
            // Builds the path from the temp folder, the managed id of the calling thread and a
            // static counter that is incremented before use, all formatted with the invariant
            // culture. For example, thread 7 with the counter at 4 yields
            // ConsultationMvtUITransformation7_5 in the temp folder, and the next call on any
            // thread moves the counter to 6. Every section extracted below calls this again, so
            // one consultation uses several names.
            return Path.Combine(
                Path.GetTempPath(),
                "ConsultationMvtUITransformation" + Thread.CurrentThread.ManagedThreadId.ToString(CultureInfo.InvariantCulture) + "_" + (++_cptFileName).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// <para>Construction de la liste de lignes de consultation UI</para>
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="fluxConsultationMvtsResultat">Flux du résultat de la recherche de mouvements</param>
        /// <param name="piloteIntegration">Pilotes des actions spécifiques à la couche UI et à l'intégration courante</param>
        /// <param name="typeChargement">Type de chargement de consultation sélectionné par l'utilisateur</param>
        /// <returns>Résultat comportant la liste des lignes de consultation à afficher</returns>
        public static BusinessResult<List<LigneConsultationMvtUI>> ConsultationMvtVersLigneConsultationMvtUI(Guid dossierId, Stream fluxConsultationMvtsResultat, IConsultationMvtUIIntegration piloteIntegration, TypeChargementConsultationMvt typeChargement)
        {
            // The result starts with an empty list rather than null, so the AddRange calls below
            // always have a target, and a file set holding none of the sections yields an empty
            // list.
            BusinessResult<List<LigneConsultationMvtUI>> resultat = new BusinessResult<List<LigneConsultationMvtUI>>();
            resultat.Value = new List<LigneConsultationMvtUI>();

            // The whole incoming stream is copied to this file because the file set reader below
            // is opened from a path, not from a stream. The using block closes the file before
            // that reader opens it. This copy is removed by the explicit File.Delete at the end,
            // unlike the per-section files, which use DeleteOnClose.
            string nomFichierUnique = GetNomFichierUnique();

            using (FileStream sortieFlux = new FileStream(nomFichierUnique, FileMode.Create))
            {
                StreamHelper.CopyStream(fluxConsultationMvtsResultat, sortieFlux);
            }

            // construire la liste des lignes de consultation à partir des écritures et mouvements
            DataContainerReader lecteurEcriture = null;
            // The readers are declared at method level, but each one is only usable inside the
            // using block of the temporary FileStream it wraps, because that stream is closed and
            // its file deleted when the block ends.
            DataContainerReader lecteurMouvement = null;
            DataContainerReader lecteurMouvementLibreStockAppro = null;
            DataContainerReader lecteurMouvementStockAppro = null;

            // Maps a mouvement line id to a two-element array: index 0 is the ExerciceId of its
            // écriture and index 1 is its CompteId. Both the écriture path and the free stock
            // appro path fill it, and CompleterLigneConsultationUI reads it to set each line's
            // Compte.
            Dictionary<Guid, Guid[]> listeInfoLigneMvtIdExoCpt = new Dictionary<Guid, Guid[]>();
            // Maps an ExerciceId to a dictionary of CompteId to account number.
            // ConstruireListeIdCompteParExercice first adds each compte id with a null number,
            // MajNumeroCompteListeIdCompteParExercice then replaces the nulls with the numbers
            // returned by the pilot, and CompleterLigneConsultationUI copies them onto the lines.
            // These three steps must run in this order.
            Dictionary<Guid, Dictionary<Guid, string>> listeExerciceIdCompteId = new Dictionary<Guid, Dictionary<Guid, string>>();
            // Sections are read in a fixed order: écritures with mouvements, free stock appro
            // movements, stock appro percentages, account numbers, then analytics. The stock appro
            // analytic step reads InfosMvtStockAppro, which the free movement and percentage steps
            // create, so analytics must stay last.
            using (IFileSetReader fileSetReader = FileSetHelper.CreateFileSetReader(nomFichierUnique))
            {
                // Lecture du résultat spécifique aux écritures
                if (fileSetReader.ContainsFile(Constantes.CstNomFluxDataContainer.Ecriture))
                {
                    // Each section is extracted into its own temporary file opened ReadWrite with
                    // DeleteOnClose, so the file is deleted when the using block disposes the
                    // stream. The mouvement section is extracted inside this block because
                    // ConstruireLigneConsultationMvtUI walks both readers at the same time.
                    using (FileStream sortieFlux = new FileStream(GetNomFichierUnique(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 1024, FileOptions.DeleteOnClose))
                    {
                        fileSetReader.GetFileStream(Constantes.CstNomFluxDataContainer.Ecriture, sortieFlux);
                        lecteurEcriture = new DataContainerReader(sortieFlux);

                        // Lecture du résultat spécifique aux mouvements
                        using (FileStream sortieMouvementFlux = new FileStream(GetNomFichierUnique(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 1024, FileOptions.DeleteOnClose))
                        {
                            // The mouvement section is fetched only when the écriture section
                            // exists. Mouvements are turned into lines only while walking their
                            // écriture.
                            fileSetReader.GetFileStream(Constantes.CstNomFluxDataContainer.Mouvement, sortieMouvementFlux);
                            lecteurMouvement = new DataContainerReader(sortieMouvementFlux);

                            // Lines and their exercice/compte pairs come back together in one
                            // InfoLigneEcriture. The lines are appended to the result list and the
                            // pairs to listeInfoLigneMvtIdExoCpt.
                            BusinessResult<InfoLigneEcriture> brLigneErCpt = ConstruireLigneConsultationMvtUI(dossierId, lecteurEcriture, lecteurMouvement, piloteIntegration, typeChargement);
                            resultat.Merge(brLigneErCpt);
                            resultat.Value.AddRange(brLigneErCpt.Value.Lignes);
                            listeInfoLigneMvtIdExoCpt.AddRange(brLigneErCpt.Value.InfoLigneIdExoCpt);
                            // The call walks the whole result list and skips compte ids already
                            // present, so running it again after the free movements adds only the
                            // new exercice/compte pairs.
                            if (resultat.IsSuccess && resultat.Value != null)
                            {
                                ConstruireListeIdCompteParExercice(listeExerciceIdCompteId, resultat.Value, listeInfoLigneMvtIdExoCpt);
                            }
                        }
                    }
                }

                // Lecture du résultat spécifique aux mouvements libre de stock appro
                if (resultat.IsSuccess && resultat.Value != null
                        && fileSetReader.ContainsFile(Constantes.CstNomFluxDataContainer.MouvementLibreStockAppro))
                {
                    using (FileStream sortieMouvementLibreFlux = new FileStream(GetNomFichierUnique(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 1024, FileOptions.DeleteOnClose))
                    {
                        fileSetReader.GetFileStream(Constantes.CstNomFluxDataContainer.MouvementLibreStockAppro, sortieMouvementLibreFlux);
                        lecteurMouvementLibreStockAppro = new DataContainerReader(sortieMouvementLibreFlux);

                        BusinessResult<InfoLigneEcriture> brMvtLibreStockAppro = ConstruireMouvementLibreStockAppro(dossierId, lecteurMouvementLibreStockAppro, piloteIntegration);

                        resultat.Merge(brMvtLibreStockAppro);
                        if (resultat.IsSuccess && brMvtLibreStockAppro.Value != null)
                        {
                            resultat.Value.AddRange(brMvtLibreStockAppro.Value.Lignes);
                            listeInfoLigneMvtIdExoCpt.AddRange(brMvtLibreStockAppro.Value.InfoLigneIdExoCpt);
                            if (resultat.IsSuccess && resultat.Value != null)
                            {
                                ConstruireListeIdCompteParExercice(listeExerciceIdCompteId, resultat.Value, listeInfoLigneMvtIdExoCpt);
                            }
                        }
                    }
                }

                // The stock appro percentage section is not gated on IsSuccess. It only decorates
                // lines already in resultat.Value whose id matches a row, and rows with no
                // matching line are ignored.
                if (fileSetReader.ContainsFile(Constantes.CstNomFluxDataContainer.MouvementStockAppro))
                {
                    using (FileStream sortieMouvementStockFlux = new FileStream(GetNomFichierUnique(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 1024, FileOptions.DeleteOnClose))
                    {
                        fileSetReader.GetFileStream(Constantes.CstNomFluxDataContainer.MouvementStockAppro, sortieMouvementStockFlux);
                        lecteurMouvementStockAppro = new DataContainerReader(sortieMouvementStockFlux);
                        CompleterMouvementStockAppro(resultat.Value, lecteurMouvementStockAppro);
                    }
                }

                if (resultat.IsSuccess && resultat.Value != null)
                {
                    // Account numbers are requested once per exercice for all collected compte
                    // ids. The lines are completed only when that lookup succeeded, because a
                    // lookup that stops early leaves null numbers in the dictionary.
                    resultat.Merge(MajNumeroCompteListeIdCompteParExercice(dossierId, listeExerciceIdCompteId, piloteIntegration));
                    if (resultat.IsSuccess)
                    {
                        CompleterLigneConsultationUI(resultat, listeInfoLigneMvtIdExoCpt, listeExerciceIdCompteId, piloteIntegration);
                    }
                }

                // Si la lecture ne se termine pas en erreur, on charge ensuite les affectations analytiques.
                if (resultat.IsSuccess && resultat.Value != null)
                {
                    // The same fileSetReader is passed on because the analytic sections come from
                    // the same file set and must be extracted before the using block disposes it.
                    ConsultationMvtVersLigneConsultationMvtUIAnalytique(resultat.Value, fileSetReader);
                }
            }

            // Suppression du fichier temporaire
            if (!string.IsNullOrEmpty(nomFichierUnique))
            {
                // Only the copy of the incoming stream remains to delete here; the section files
                // were removed by DeleteOnClose when their streams were disposed.
                File.Delete(nomFichierUnique);
            }

            // The list keeps the lines added before any failing step, so callers read IsSuccess
            // together with the list.
            return resultat;
        }

        /// <summary>
        /// Permet de la mise à jour, des affectations analytiques des lignes de consultation UI.
        /// </summary>
        /// <param name="listeLigneConsultationMvtUI">La liste de lignes de consultation UI.</param>
        /// <param name="fileSetReader">Le fileSetReader.</param>
        private static void ConsultationMvtVersLigneConsultationMvtUIAnalytique(List<LigneConsultationMvtUI> listeLigneConsultationMvtUI, IFileSetReader fileSetReader)
        {
            // Three optional sections are applied in turn: general analytic allocations per axis,
            // then stock appro allocations of free movements, then those of stock appro movements.
            // Both stock appro sections go through CompleterAffectationsAnalytiquesStockAppro,
            // which reuses a line's existing consumed, en cours or en magasin allocation when one
            // is already there.
            DataContainerReader lecteurAffectationsAnalytiques = null;
            DataContainerReader lecteurAffectationsAnalytiquesStockAppro = null;
            if (fileSetReader.ContainsFile(Constantes.CstNomFluxDataContainer.AffectationsAnalytiques))
            {
                // Each section is extracted into a DeleteOnClose temp file, read fully by its
                // Completer method inside the using block, then deleted when the stream is
                // disposed.
                using (FileStream sortieAffectationsAnalytiquesFlux = new FileStream(GetNomFichierUnique(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 1024, FileOptions.DeleteOnClose))
                {
                    fileSetReader.GetFileStream(Constantes.CstNomFluxDataContainer.AffectationsAnalytiques, sortieAffectationsAnalytiquesFlux);
                    lecteurAffectationsAnalytiques = new DataContainerReader(sortieAffectationsAnalytiquesFlux);

                    CompleterAffectationsAnalytiquesMvt(listeLigneConsultationMvtUI, lecteurAffectationsAnalytiques);
                }
            }
            if (fileSetReader.ContainsFile(Constantes.CstNomFluxDataContainer.AffectationsAnalytiquesMouvementLibreStockAppro))
            {
                using (FileStream sortieAffectationsAnalytiquesFlux = new FileStream(GetNomFichierUnique(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 1024, FileOptions.DeleteOnClose))
                {
                    fileSetReader.GetFileStream(Constantes.CstNomFluxDataContainer.AffectationsAnalytiquesMouvementLibreStockAppro, sortieAffectationsAnalytiquesFlux);
                    lecteurAffectationsAnalytiquesStockAppro = new DataContainerReader(sortieAffectationsAnalytiquesFlux);
                    CompleterAffectationsAnalytiquesStockAppro(listeLigneConsultationMvtUI, lecteurAffectationsAnalytiquesStockAppro);
                }
            }

            // The stock appro reader variable is reassigned here; each reader instance only lives
            // within its own using block.
            if (fileSetReader.ContainsFile(Constantes.CstNomFluxDataContainer.AffectationsAnalytiquesMouvementStockAppro))
            {
                using (FileStream sortieAffectationsAnalytiquesFlux = new FileStream(GetNomFichierUnique(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 1024, FileOptions.DeleteOnClose))
                {
                    fileSetReader.GetFileStream(Constantes.CstNomFluxDataContainer.AffectationsAnalytiquesMouvementStockAppro, sortieAffectationsAnalytiquesFlux);
                    lecteurAffectationsAnalytiquesStockAppro = new DataContainerReader(sortieAffectationsAnalytiquesFlux);
                    CompleterAffectationsAnalytiquesStockAppro(listeLigneConsultationMvtUI, lecteurAffectationsAnalytiquesStockAppro);
                }
            }

            // This pass runs after all three sections, so the general allocations and the consumed
            // stock appro allocation are both complete when it runs. A line with
            // PossedeVentilationStock set, with no InfosMvtStockAppro, or with no consumed
            // allocation is left as is.
            foreach (LigneConsultationMvtUI ligneConsultationMvtUI in listeLigneConsultationMvtUI)
            {
                if (!ligneConsultationMvtUI.PossedeVentilationStock && ligneConsultationMvtUI.InfosMvtStockAppro != null
                    && ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme != null)
                {
                    // The copy is made only when the line already carries an allocation on the
                    // consumed axis.
                    AffectationAnalytiqueMvtUI affectationGenerale = ligneConsultationMvtUI.AffectationsAnalytique?.FirstOrDefault(aff => GuidHelper.IsEqual(aff.AxeId, ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme.AxeId));
                    if (affectationGenerale != null)
                    {
                        // The general allocation list comes first and the consumed list second.
                        // The general entry was found by FirstOrDefault, so only the first
                        // allocation on that axis takes part.
                        RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(
                            affectationGenerale.ListeAffectations,
                            ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme.ListeAffectations);
                    }
                }
            }
        }

        /// <summary>
        /// Permet de mettre à jour le numéro de compte de la ligne de consultation UI.
        /// </summary>
        /// <param name="brLigne">Ligne de consultation de mouvement UI.</param>
        /// <param name="listeInfoLigneMvtIdExoCpt">Liste des mouvements de consultation par numéro d'exercice et d'identifiant de la ligne.</param>
        /// <param name="listeExerciceCompteId">Liste des compteIds par ligne de consultation par exercice.</param>
        /// <param name="piloteIntegration">Service de consultation de mouvement.</param>
        private static void CompleterLigneConsultationUI(
            BusinessResult<List<LigneConsultationMvtUI>> brLigne,
            Dictionary<Guid, Guid[]> listeInfoLigneMvtIdExoCpt,
            Dictionary<Guid, Dictionary<Guid, string>> listeExerciceCompteId,
            IConsultationMvtUIIntegration piloteIntegration)
        {
            // For each line the lookups run in a chain: line id to [exercice, compte], exercice to
            // its compte dictionary, then compte to number. Example: a line mapped to [X, A],
            // where X holds A with number n1, gets Compte = n1. If any step misses, Compte is left
            // untouched.
            foreach (LigneConsultationMvtUI itemLigne in brLigne.Value)
            {
                Guid[] idExoCpt;
                string numeroCompte;
                Dictionary<Guid, string> listeIdCpt;
                // A compte key that is present with a null value still satisfies TryGetValue, so
                // Compte would then be set to null.
                if (listeInfoLigneMvtIdExoCpt.TryGetValue(itemLigne.Id, out idExoCpt) && listeExerciceCompteId.TryGetValue(idExoCpt[0], out listeIdCpt) && listeIdCpt.TryGetValue(idExoCpt[1], out numeroCompte))
                {
                    itemLigne.Compte = numeroCompte;
                }

                // The pilot hook runs for every line, even when its account lookup missed. Its
                // result is merged into brLigne, and the loop does not stop on a failure.
                brLigne.Merge(piloteIntegration.CompleterLigneConsultationUI(itemLigne));
            }
        }

        /// <summary>
        /// Permet de mettre à jour des numéros de comptes de chaque ligne de consultation UI.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="listeExerciceCompteId">Liste des compteIds par ligne de consultation par exercice.</param>
        /// <param name="piloteIntegration">Service de consultation de mouvement.</param>
        /// <returns>Ensemble des valeurs de la ligne complétée.</returns>
        private static BusinessResult MajNumeroCompteListeIdCompteParExercice(
            Guid dossierId,
            Dictionary<Guid, Dictionary<Guid, string>> listeExerciceCompteId,
            IConsultationMvtUIIntegration piloteIntegration)
        {
            BusinessResult brLigne = new BusinessResult();

            // listeCompteIdComplet is reused for each exercice: it is filled from that exercice's
            // dictionary keys, sent to the pilot, then cleared at the end of the pass.
            List<Guid> listeCompteIdComplet = new List<Guid>();
            BusinessResult<List<string>> brListeNumeroCpt;
            foreach (KeyValuePair<Guid, Dictionary<Guid, string>> itemListeExerciceCompteId in listeExerciceCompteId)
            {
                foreach (KeyValuePair<Guid, string> itemdListeCompteId in itemListeExerciceCompteId.Value)
                {
                    listeCompteIdComplet.Add(itemdListeCompteId.Key);
                }

                // There is one pilot call per exercice. The returned list is read by index, so it
                // must give the numbers in the order of the ids sent and hold at least as many
                // entries. Example: exercice X with keys [A, B] sends [A, B], and a reply [n1, n2]
                // sets X[A] = n1 and X[B] = n2.
                brListeNumeroCpt = piloteIntegration.ObtenirListeNumeroCompte(dossierId, itemListeExerciceCompteId.Key, listeCompteIdComplet);
                brLigne.Merge(brListeNumeroCpt);
                // On the first failed call the loop stops. Exercices not yet processed keep their
                // null numbers, and the caller checks the merged status before completing the
                // lines.
                if (!brListeNumeroCpt.IsSuccess)
                {
                    break;
                }

                for (int i = 0; i < listeCompteIdComplet.Count; i++)
                {
                    // The inner dictionary is written only after its enumeration has ended, and
                    // the outer dictionary's keys do not change, so the outer foreach keeps
                    // running.
                    listeExerciceCompteId[itemListeExerciceCompteId.Key][listeCompteIdComplet[i]] = brListeNumeroCpt.Value[i];
                }

                listeCompteIdComplet.Clear();
            }

            return brLigne;
        }

        /// <summary>
        /// Construction de la liste des compteIds pour chaque lige de consultation par exercice.
        /// </summary>
        /// <param name="listeExerciceCompteId">Liste des compteIds par ligne de consultation par exercice.</param>
        /// <param name="lignesMvtUI">Lignes de consultation des mouvements comptables CO.</param>
        /// <param name="listeInfoLigneIdExoCpt">Liste des mouvements de consultation par numéro d'exercice et d'identifiant de la ligne.</param>
        private static void ConstruireListeIdCompteParExercice(
            Dictionary<Guid, Dictionary<Guid, string>> listeExerciceCompteId,
            List<LigneConsultationMvtUI> lignesMvtUI,
            Dictionary<Guid, Guid[]> listeInfoLigneIdExoCpt)
        {
            // The method walks every line in the list, not only new ones, and skips lines absent
            // from listeInfoLigneIdExoCpt. A new exercice gets an empty dictionary, and a new
            // compte id is added with a null number as a placeholder. Example: lines L1→[X, A] and
            // L2→[X, A] add X→{A: null} only once.
            foreach (LigneConsultationMvtUI itemLigneMvt in lignesMvtUI)
            {
                Guid[] idExoCpt;
                if (listeInfoLigneIdExoCpt.TryGetValue(itemLigneMvt.Id, out idExoCpt))
                {
                    Dictionary<Guid, string> listeIdCpt;
                    if (!listeExerciceCompteId.TryGetValue(idExoCpt[0], out listeIdCpt))
                    {
                        listeIdCpt = new Dictionary<Guid, string>();
                        listeExerciceCompteId.Add(idExoCpt[0], listeIdCpt);
                    }

                    string numeroCompte;
                    // The TryGetValue check makes the method repeatable: compte ids already
                    // present are not reset to null, even if a number was already set for them.
                    if (!listeIdCpt.TryGetValue(idExoCpt[1], out numeroCompte))
                    {
                        listeIdCpt.Add(idExoCpt[1], null);
                        listeExerciceCompteId[idExoCpt[0]] = listeIdCpt;
                    }
                }
            }
        }

        /// <summary>
        /// <para>Construction d'une ligne consultation des mouvements UI</para>
        /// </summary>
        /// <param name="lecteurEcriture">Données des écritures</param>
        /// <param name="lecteurMouvement">Données des mouvements</param>
        /// <param name="consultationMvtUITransformationEcri">Pilote de transformation</param>
        /// <param name="typeChargement">Type de chargement de consultation sélectionné par l'utilisateur</param>
        /// <returns>Ensemble des valeurs de la ligne</returns>
        private static BusinessResult<InfoLigneEcriture> ConstruireLigneConsultationMvtUI(Guid dossierId, DataContainerReader lecteurEcriture, DataContainerReader lecteurMouvement, IConsultationMvtUIIntegration consultationMvtUITransformationEcri, TypeChargementConsultationMvt typeChargement)
        {
            // The two readers are merged as sorted streams. The mouvement reader is advanced once
            // here and afterwards only forward, so mouvements must be grouped by écriture in the
            // same order as the écritures. Example: écritures E1, E2 and mouvements M1(E1),
            // M2(E1), M3(E2) give lines M1 and M2 under E1, then M3 under E2.
            bool possedeAuMoinsUnMouvement = lecteurMouvement.Read();

            BusinessResult<InfoLigneEcriture> resultat = new BusinessResult<InfoLigneEcriture>();
            resultat.Value = new InfoLigneEcriture();
            resultat.Value.Lignes = new List<LigneConsultationMvtUI>();
            resultat.Value.InfoLigneIdExoCpt = new Dictionary<Guid, Guid[]>();
            // modeReglementId and codeJournal are declared outside the loop but are reassigned for
            // each écriture before its mouvements are read.
            Guid? modeReglementId = null;
            string codeJournal = string.Empty;
            while (lecteurEcriture.Read())
            {
                EcritureConsultationMvtUI ecritureConsultationMvtUI = new EcritureConsultationMvtUI();
                ecritureConsultationMvtUI.DossierId = dossierId;
                ecritureConsultationMvtUI.Collaborateur = BDDValeurStringNullable(Constantes.CstNomColonneResultatEcri.CodeCollaborateur, lecteurEcriture);
                ecritureConsultationMvtUI.Commentaire = BDDValeurStringNullable(Constantes.CstNomColonneResultatEcri.Commentaire, lecteurEcriture);
                // DtCreation, ExerciceId, Periode and EcritureId are cast directly, so a DBNull in
                // those columns throws InvalidCastException. The other columns go through the
                // BDDValeur helpers, which turn DBNull into null.
                ecritureConsultationMvtUI.DateCreation = (DateTime)lecteurEcriture[Constantes.CstNomColonneResultatEcri.DtCreation];
                ecritureConsultationMvtUI.DateFacture = BDDValeurDateTimeNullable(Constantes.CstNomColonneResultatEcri.DtFacture, lecteurEcriture);
                ecritureConsultationMvtUI.DateModification = BDDValeurDateTimeNullable(Constantes.CstNomColonneResultatEcri.DtModification, lecteurEcriture);
                ecritureConsultationMvtUI.DateValidation = BDDValeurDateTimeNullable(Constantes.CstNomColonneResultatEcri.DtValidation, lecteurEcriture);
                ecritureConsultationMvtUI.ExerciceId = (Guid)lecteurEcriture[Constantes.CstNomColonneResultatEcri.ExerciceId];
                ecritureConsultationMvtUI.PeriodeId = (Guid)lecteurEcriture[Constantes.CstNomColonneResultatEcri.Periode];
                ecritureConsultationMvtUI.Id = (Guid)lecteurEcriture[Constantes.CstNomColonneResultatEcri.EcritureId];
                ecritureConsultationMvtUI.LibellePiece = BDDValeurStringNullable(Constantes.CstNomColonneResultatEcri.LibellePiece, lecteurEcriture);
                ecritureConsultationMvtUI.NoFacture = BDDValeurStringNullable(Constantes.CstNomColonneResultatEcri.NoFacture, lecteurEcriture);
                ecritureConsultationMvtUI.NoFiscal = BDDValeurStringNullable(Constantes.CstNomColonneResultatEcri.NoFiscal, lecteurEcriture);
                // Accès à la première ligne de mouvment pour cette ligne d'écriture
                while (possedeAuMoinsUnMouvement && !GuidHelper.IsEqual((Guid)lecteurMouvement[Constantes.CstNomColonneResultatMvt.EcritureId], ecritureConsultationMvtUI.Id))
                {
                    // This scan only moves forward, so the mouvement rows passed over here are
                    // never revisited by a later écriture.
                    possedeAuMoinsUnMouvement = lecteurMouvement.Read();
                }

                // The document flag comes from the first mouvement row of this écriture, when
                // there is one.
                ecritureConsultationMvtUI.ExisteDocumentGED = possedeAuMoinsUnMouvement && ((int)lecteurMouvement[Constantes.CstNomColonneResultatMvt.PossedeDocument]) != 0;
                // Provenance and TypeDocumentId are nullable short columns. On DBNull the enum
                // property is left unassigned.
                if (!lecteurEcriture.IsDBNull(lecteurEcriture.GetOrdinal(Constantes.CstNomColonneResultatEcri.Provenance)))
                {
                    ecritureConsultationMvtUI.ProvenanceEcriture = EnumHelper.GetValueOfEnum<ProvenanceEcriture>((short)lecteurEcriture[Constantes.CstNomColonneResultatEcri.Provenance]);
                }

                ecritureConsultationMvtUI.Site = BDDValeurStringNullable(Constantes.CstNomColonneResultatEcri.Site, lecteurEcriture);
                if (!lecteurEcriture.IsDBNull(lecteurEcriture.GetOrdinal(Constantes.CstNomColonneResultatEcri.TypeDocumentId)))
                {
                    ecritureConsultationMvtUI.TypeDocument = EnumHelper.GetValueOfEnum<TypeDocument>((short)lecteurEcriture[Constantes.CstNomColonneResultatEcri.TypeDocumentId]);
                }

                // The écriture is handed to the pilot before any of its mouvements is turned into
                // a line.
                consultationMvtUITransformationEcri.NouvelleEcritureUI(ecritureConsultationMvtUI);

                // Le code du journal et le mode règlement reste le même pour une meme écriture
                codeJournal = (string)lecteurEcriture[Constantes.CstNomColonneResultatEcri.CodeJournal];
                // The écriture's ModeReglementId is used further down as a fallback when a
                // mouvement has no TypeReglementId of its own.
                modeReglementId = BDDValeurGuidNullable(Constantes.CstNomColonneResultatEcri.ModeReglementId, lecteurEcriture);

                // This inner loop consumes the consecutive mouvements of the current écriture. It
                // stops on the first row of another écriture or at the end, which leaves the
                // reader positioned for the next écriture.
                while (possedeAuMoinsUnMouvement && GuidHelper.IsEqual((Guid)lecteurMouvement[Constantes.CstNomColonneResultatMvt.EcritureId], ecritureConsultationMvtUI.Id))
                {
                    LigneConsultationMvtUI ligneConsultation = ObtenirLigneConsultationParDefaut();
                    ligneConsultation.EcritureId = ecritureConsultationMvtUI.Id;
                    ligneConsultation.Journal = codeJournal;
                    // NoOrdre, CompteId, DtPiece, PossedeVentilationStock and Verrouille are read
                    // with direct casts, so these mouvement columns must not be DBNull.
                    ligneConsultation.NoOrdre = (int)lecteurMouvement[Constantes.CstNomColonneResultatMvt.NoOrdre];
                    ligneConsultation.ClasseEcriture = BDDValeurNumericEnum<ClasseEcriture>(Constantes.CstNomColonneResultatMvt.ClasseEcritureId, lecteurMouvement);
                    ligneConsultation.LettrageId = BDDValeurGuidNullable(Constantes.CstNomColonneResultatMvt.LettrageId, lecteurMouvement);
                    ligneConsultation.CodeLettrage = BDDValeurStringNullable(Constantes.CstNomColonneResultatMvt.CodeLettrage, lecteurMouvement);
                    ligneConsultation.CodeTVA = BDDValeurStringNullable(Constantes.CstNomColonneResultatMvt.CodeTVA, lecteurMouvement);
                    ligneConsultation.CompteId = (Guid)lecteurMouvement[Constantes.CstNomColonneResultatMvt.CompteId];
                    ligneConsultation.Date = (DateTime)lecteurMouvement[Constantes.CstNomColonneResultatMvt.DtPiece];
                    ligneConsultation.Date1 = BDDValeurDateTimeNullable(Constantes.CstNomColonneResultatMvt.Date1, lecteurMouvement);
                    ligneConsultation.Date2 = BDDValeurDateTimeNullable(Constantes.CstNomColonneResultatMvt.Date2, lecteurMouvement);
                    ligneConsultation.DateLettrage = BDDValeurDateTimeNullable(Constantes.CstNomColonneResultatMvt.DtValeurLettrage, lecteurMouvement);
                    ligneConsultation.LettrageDtModif = BDDValeurDateTimeNullable(Constantes.CstNomColonneResultatMvt.LettrageDtModif, lecteurMouvement);
                    ligneConsultation.CollaCreationLettrage = BDDValeurStringNullable(Constantes.CstNomColonneResultatMvt.CollaCreationLettrage, lecteurMouvement);
                    if (!lecteurMouvement.IsDBNull(lecteurMouvement.GetOrdinal(Constantes.CstNomColonneResultatMvt.ModeLettrageId)))
                    {
                        // The stored short is turned into ModeLettrage, then mapped to the UI
                        // enum. Values without a UI counterpart become null.
                        ligneConsultation.ModeLettrageId = ModeLettrageVersModeLettrageUI(EnumHelper.GetValueOfEnum<ModeLettrage>((short)lecteurMouvement[Constantes.CstNomColonneResultatMvt.ModeLettrageId]));
                    }

                    ligneConsultation.EstLettragePartiel = BDDValeurBoolNullable(Constantes.CstNomColonneResultatMvt.EstLettragePartiel, lecteurMouvement);
                    ligneConsultation.DateOrigine = BDDValeurDateTimeNullable(Constantes.CstNomColonneResultatMvt.DtOrigine, lecteurMouvement);
                    ligneConsultation.DatePointage = BDDValeurDateTimeNullable(Constantes.CstNomColonneResultatMvt.DtPointage, lecteurMouvement);
                    ligneConsultation.RapprochementId = BDDValeurGuidNullable(Constantes.CstNomColonneResultatMvt.RapprochementId, lecteurMouvement);
                    ligneConsultation.Date1erEcheance = BDDValeurDateTimeNullable(Constantes.CstNomColonneResultatMvt.DtEcheance1, lecteurMouvement);
                    ligneConsultation.Id = (Guid)lecteurMouvement[Constantes.CstNomColonneResultatMvt.MouvementId];
                    ligneConsultation.Libelle = BDDValeurStringNullable(Constantes.CstNomColonneResultatMvt.LibelleMouvement, lecteurMouvement);
                    ligneConsultation.MontantCredit = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.MontantCredit, lecteurMouvement);
                    ligneConsultation.MontantCreditDevise = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.MontantCreditDevise, lecteurMouvement);
                    ligneConsultation.MontantDebit = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.MontantDebit, lecteurMouvement);
                    ligneConsultation.MontantDebitDevise = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.MontantDebitDevise, lecteurMouvement);
                    ligneConsultation.CodeDevise = BDDValeurStringNullable(Constantes.CstNomColonneResultatMvt.DeviseId, lecteurMouvement);
                    ligneConsultation.TauxChange = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.TauxChange, lecteurMouvement);
                    ligneConsultation.MontantHT = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.MontantHT, lecteurMouvement);
                    ligneConsultation.NoPiece = BDDValeurStringNullable(Constantes.CstNomColonneResultatMvt.NoPiece, lecteurMouvement);
                    // NoMouvement goes through EcritureRules.NumeroCharge before being stored in
                    // Numero. A DBNull reaches that call as null.
                    ligneConsultation.Numero = EcritureRules.NumeroCharge(BDDValeurStringNullable(Constantes.CstNomColonneResultatMvt.NoMouvement, lecteurMouvement));
                    if (!lecteurMouvement.IsDBNull(lecteurMouvement.GetOrdinal(Constantes.CstNomColonneResultatMvt.QualifiantMvtId)))
                    {
                        ligneConsultation.QualifiantMouvement = EnumHelper.GetValueOfEnum<QualifiantMouvement>((short)lecteurMouvement[Constantes.CstNomColonneResultatMvt.QualifiantMvtId]);
                    }

                    ligneConsultation.CodeProduit = BDDValeurStringNullable(Constantes.CstNomColonneResultatMvt.CodeProduit, lecteurMouvement);
                    // Quantities 1 to 5 are assigned only when they are non-null and non-zero, so
                    // both a stored 0 and DBNull leave the property unassigned. Example: Quantite1
                    // = 0 and Quantite2 = 3.5 set only Quantite2.
                    Nullable<decimal> valeur = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.Quantite1, lecteurMouvement);
                    if (valeur.HasValue && valeur != 0)
                    {
                        ligneConsultation.Quantite1 = valeur;
                    }

                    valeur = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.Quantite2, lecteurMouvement);
                    if (valeur.HasValue && valeur != 0)
                    {
                        ligneConsultation.Quantite2 = valeur;
                    }

                    valeur = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.Quantite3, lecteurMouvement);
                    if (valeur.HasValue && valeur != 0)
                    {
                        ligneConsultation.Quantite3 = valeur;
                    }

                    valeur = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.Quantite4, lecteurMouvement);
                    if (valeur.HasValue && valeur != 0)
                    {
                        ligneConsultation.Quantite4 = valeur;
                    }

                    valeur = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.Quantite5, lecteurMouvement);
                    if (valeur.HasValue && valeur != 0)
                    {
                        ligneConsultation.Quantite5 = valeur;
                    }

                    ligneConsultation.TauxTVA = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvt.TauxTVA, lecteurMouvement);
                    // TypeReglement comes from the mouvement when present. Otherwise, if the
                    // écriture has a non-empty ModeReglementId, the pilot is asked for that mode
                    // and its TypeReglement is used. The pilot call is repeated for every such
                    // mouvement of the écriture.
                    if (!lecteurMouvement.IsDBNull(lecteurMouvement.GetOrdinal(Constantes.CstNomColonneResultatMvt.TypeReglementId)))
                    {
                        ligneConsultation.TypeReglement = EnumHelper.GetValueOfEnum<TypeReglement>((short)lecteurMouvement[Constantes.CstNomColonneResultatMvt.TypeReglementId]);
                    }
                    else if (!GuidHelper.IsNullOrEmpty(modeReglementId))
                    {
                        // Appel au pilote de lecture de mode règlement pour déterminer le type règlement
                        BusinessResult<ModeReglementCO> modeReglement = consultationMvtUITransformationEcri.ObtenirModeReglement(ecritureConsultationMvtUI.DossierId, modeReglementId.Value);
                        resultat.Merge(modeReglement);
                        if (resultat.IsSuccess && modeReglement.Value != null)
                        {
                            ligneConsultation.TypeReglement = modeReglement.Value.TypeReglement;
                        }
                    }

                    ligneConsultation.PossedeVentilationStock = (bool)lecteurMouvement[Constantes.CstNomColonneResultatMvt.PossedeVentilationStock];
                    ligneConsultation.EstVerrouille = (bool)lecteurMouvement[Constantes.CstNomColonneResultatMvt.Verrouille];
                    ligneConsultation.MvtMaitreId = BDDValeurGuidNullable(Constantes.CstNomColonneResultatMvt.MvtMaitreId, lecteurMouvement);
                    // Both DerniereConsultation and PeriodeMotCleSignetVolet set
                    // EstHorsPeriodeOrigine to true. Any other loading type sets it to false.
                    switch (typeChargement)
                    {
                        case TypeChargementConsultationMvt.DerniereConsultation:
                            ligneConsultation.EstHorsPeriodeOrigine = true;
                            break;
                        case TypeChargementConsultationMvt.PeriodeMotCleSignetVolet:
                            ligneConsultation.EstHorsPeriodeOrigine = true;
                            break;
                        default:
                            ligneConsultation.EstHorsPeriodeOrigine = false;
                            break;
                    }

                    ligneConsultation.CptContrepartieId = BDDValeurGuidNullable(Constantes.CstNomColonneResultatMvt.CptContrePartieId, lecteurMouvement);

                    if (ligneConsultation.MontantHT != null && ligneConsultation.MontantHT.Value != 0)
                    {
                        // The rate is 100 times the absolute sum of debit and credit, with null
                        // treated as 0, divided by the absolute HT amount. It is skipped when HT
                        // is null or 0, which avoids a division by zero. Example: debit 120,
                        // credit null, HT 100 gives 100 × 120 / 100 = 120; debit −20 with HT 100
                        // gives 20.
                        ligneConsultation.TauxTVACalc = 100 * System.Math.Abs(ligneConsultation.MontantDebit.GetValueOrDefault() + ligneConsultation.MontantCredit.GetValueOrDefault()) / System.Math.Abs(ligneConsultation.MontantHT.Value);
                    }

                    // Valorisation dans UI des valeurs de consommation uniquement dans le cas d'un chargement de la grille de consultion
                    if (typeChargement != TypeChargementConsultationMvt.DerniereConsultation)
                    {
                        ValoriserDonneesPeriodeConsultation(ligneConsultation);
                    }

                    resultat.Value.Lignes.Add(ligneConsultation);

                    // Liste des infos pour remplir le compte du mouvement UI
                    if (!resultat.Value.InfoLigneIdExoCpt.ContainsKey(ligneConsultation.Id))
                    {
                        resultat.Value.InfoLigneIdExoCpt.Add(ligneConsultation.Id, new Guid[] { ecritureConsultationMvtUI.ExerciceId, ligneConsultation.CompteId });
                    }

                    // Accès à la ligne de mouvement suivante si elle existe
                    possedeAuMoinsUnMouvement = lecteurMouvement.Read();
                }
            }

            return resultat;
        }

        /// <summary>
        ///  Obtient la ligne de consultation des mouvements par défaut.
        /// </summary>
        /// <returns>La ligne de consultation des mouvements par défaut.</returns>
        private static LigneConsultationMvtUI ObtenirLigneConsultationParDefaut()
        {
            // This is the common starting point for écriture lines and free stock appro lines:
            // Ordre is 0 and both flags are false. EstHorsPeriodeOrigine may later be overwritten
            // by the loading type switch.
            LigneConsultationMvtUI ligneConsultation = new LigneConsultationMvtUI()
            {
                Ordre = 0,
                EstHorsPeriodeOrigine = false,
                EstCompteLie = false
            };
            return ligneConsultation;
        }

        /// <summary>
        /// Valorisation des champs de consommation
        /// </summary>
        /// <param name="ligneUI">Ligne des mouvements de consommation</param>
        public static void ValoriserDonneesPeriodeConsultation(LigneConsultationMvtUI ligneUI)
        {
            // Si le mouvement est venu de la base avec une valeur nulle, mémorisation de valeur
            ligneUI.MontantDebitPourPeriodeConsultation = ligneUI.MontantDebit.GetValueOrDefault();
            ligneUI.MontantCreditPourPeriodeConsultation = ligneUI.MontantCredit.GetValueOrDefault();
            ligneUI.MontantHTPourPeriodeConsultation = ligneUI.MontantHT.GetValueOrDefault();
            // Only the first two quantities get a period copy; Quantite3 to Quantite5 have none.
            // Example: Quantite1 null and Quantite2 2 give 0 and 2.
            ligneUI.Quantite1PourPeriodeConsultation = ligneUI.Quantite1.GetValueOrDefault();
            ligneUI.Quantite2PourPeriodeConsultation = ligneUI.Quantite2.GetValueOrDefault();
        }

        /// <summary>
        /// Conversion d'un mode de lettrag CO en mode de lettre consultaiton
        /// </summary>
        /// <param name="modeLettrage">mode de lettrage CO</param>
        /// <returns>mode de lettrage consultation</returns>
        public static ModeLettrageConsultationMvt? ModeLettrageVersModeLettrageUI(ModeLettrage? modeLettrage)
        {
            // Null input, and any ModeLettrage other than EnCompte, Quotidien and Multidivers,
            // return null until a case is added to the switch.
            if (modeLettrage.HasValue)
            {
                switch (modeLettrage.Value)
                {
                    case ModeLettrage.EnCompte:
                        return ModeLettrageConsultationMvt.EnCompte;
                    case ModeLettrage.Quotidien:
                        return ModeLettrageConsultationMvt.Quotidien;
                    case ModeLettrage.Multidivers:
                        return ModeLettrageConsultationMvt.Multidivers;
                    default:
                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Permet de mettre à jour les affectations analytiques des mouvements de la liste des lignes de consultation UI.
        /// </summary>
        /// <param name="lignesMvtUI">La liste des lignes de consultation UI.</param>
        /// <param name="lecteurAffectationsAnalytiques">Le lecteur d'affectation des mouvements.</param>
        private static void CompleterAffectationsAnalytiquesMvt(List<LigneConsultationMvtUI> lignesMvtUI, DataContainerReader lecteurAffectationsAnalytiques)
        {
            LigneAffectationAnalytique ligneAffectationAnalytique = null;
            AffectationAnalytiqueMvtUI affectationsAnalytiquesUI = null;
            Guid currentMouvementId = Guid.Empty;
            LigneConsultationMvtUI ligneConsultationMvtUICourant = null;
            // Rows are processed one by one, and the matching line is cached while consecutive
            // rows share a MouvementId. If rows of the same mouvement are not adjacent, the linear
            // search in lignesMvtUI is repeated at each change, with the same outcome.
            while (lecteurAffectationsAnalytiques.Read())
            {
                Guid mouvementId = (Guid)lecteurAffectationsAnalytiques[Constantes.CstNomColonneResultatAffAna.MouvementId];
                Guid axeAnalytiqueId = (Guid)lecteurAffectationsAnalytiques[Constantes.CstNomColonneResultatAffAna.AxeId];

                if (!GuidHelper.IsEqual(mouvementId, currentMouvementId))
                {
                    ligneConsultationMvtUICourant = lignesMvtUI.FirstOrDefault(mvt => GuidHelper.IsEqual(mvt.Id, mouvementId));
                    currentMouvementId = mouvementId;
                }

                // This is reset on every row, so a row whose mouvement has no line is still built
                // but is not attached to the previous row's axis.
                affectationsAnalytiquesUI = null;
                if (ligneConsultationMvtUICourant != null)
                {
                    if (ligneConsultationMvtUICourant.AffectationsAnalytique == null)
                    {
                        ligneConsultationMvtUICourant.AffectationsAnalytique = new List<AffectationAnalytiqueMvtUI>();
                    }

                    // Allocations are grouped per axis: a row on a new axis creates an
                    // AffectationAnalytiqueMvtUI, and later rows on the same axis append to it.
                    // Example: rows (M1, axis A), (M1, axis A), (M1, axis B) give M1 two entries,
                    // A with two lines and B with one.
                    affectationsAnalytiquesUI = ligneConsultationMvtUICourant.AffectationsAnalytique.FirstOrDefault(aff => GuidHelper.IsEqual(aff.AxeId, axeAnalytiqueId));

                    if (affectationsAnalytiquesUI == null)
                    {
                        affectationsAnalytiquesUI = new AffectationAnalytiqueMvtUI()
                        {
                            AxeId = axeAnalytiqueId,
                            ListeAffectations = new List<LigneAffectationAnalytique>()
                        };
                        ligneConsultationMvtUICourant.AffectationsAnalytique.Add(affectationsAnalytiquesUI);
                    }
                }

                ligneAffectationAnalytique = ConstruireLigneAffectationAnalytique(lecteurAffectationsAnalytiques);

                if (affectationsAnalytiquesUI != null)
                {
                    affectationsAnalytiquesUI.ListeAffectations.Add(ligneAffectationAnalytique);
                }
            }
        }

        /// <summary>
        /// Construction d'une ligne d'affectation analytique.
        /// </summary>
        /// <param name="lecteurAffectationsAnalytiquesStockAppro">Le lecteur d'affectations analytiques stockappro.</param>
        /// <returns>La ligne d'affectation analytique.</returns>
        private static LigneAffectationAnalytique ConstruireLigneAffectationAnalytique(DataContainerReader lecteurAffectationsAnalytiquesStockAppro)
        {
            // Rows of both the general and the stock appro analytic sections are built here. Both
            // sub-objects are created up front so the radical code fields can be set directly.
            // AxeId, Ordre and EstRepartitionProrata are cast directly and must not be DBNull;
            // ActiviteId, QuantiteId and Pourcentage are set only when present.
            LigneAffectationAnalytique ligneAffectationAnalytique = new LigneAffectationAnalytique
            {
                RadicalCodeActivite = new CodeActivite(),
                DonneeAffectation = new MtQtAnalytique()
            };
            ligneAffectationAnalytique.AxeAnalytiqueId = (Guid)lecteurAffectationsAnalytiquesStockAppro[Constantes.CstNomColonneResultatAffAna.AxeId];
            ligneAffectationAnalytique.Ordre = (int)lecteurAffectationsAnalytiquesStockAppro[Constantes.CstNomColonneResultatAffAna.Ordre];
            ligneAffectationAnalytique.RadicalCodeActivite.Code = BDDValeurStringNullable(Constantes.CstNomColonneResultatAffAna.RadicalActivite, lecteurAffectationsAnalytiquesStockAppro);
            ligneAffectationAnalytique.RadicalCodeActivite.Decoupe = BDDValeurStringNullable(Constantes.CstNomColonneResultatAffAna.RadicalDecoupe, lecteurAffectationsAnalytiquesStockAppro);
            if (!lecteurAffectationsAnalytiquesStockAppro.IsDBNull(lecteurAffectationsAnalytiquesStockAppro.GetOrdinal(Constantes.CstNomColonneResultatAffAna.ActiviteId)))
            {
                ligneAffectationAnalytique.ActiviteId = (Guid)lecteurAffectationsAnalytiquesStockAppro[Constantes.CstNomColonneResultatAffAna.ActiviteId];
            }

            if (!lecteurAffectationsAnalytiquesStockAppro.IsDBNull(lecteurAffectationsAnalytiquesStockAppro.GetOrdinal(Constantes.CstNomColonneResultatAffAna.QuantiteId)))
            {
                ligneAffectationAnalytique.QteAnalytiqueId = (Guid)lecteurAffectationsAnalytiquesStockAppro[Constantes.CstNomColonneResultatAffAna.QuantiteId];
            }

            ligneAffectationAnalytique.EstRepartitionProrata = (bool)lecteurAffectationsAnalytiquesStockAppro[Constantes.CstNomColonneResultatAffAna.EstRepartitionProrata];

            if (!lecteurAffectationsAnalytiquesStockAppro.IsDBNull(lecteurAffectationsAnalytiquesStockAppro.GetOrdinal(Constantes.CstNomColonneResultatAffAna.Pourcentage)))
            {
                ligneAffectationAnalytique.Pourcentage = (Decimal)lecteurAffectationsAnalytiquesStockAppro[Constantes.CstNomColonneResultatAffAna.Pourcentage];
            }

            return ligneAffectationAnalytique;
        }

        /// <summary>
        /// Permet de mettre à jour les % de consommation des mouvements de stock appro.
        /// </summary>
        /// <param name="listeLigneConsultationMvtUI">Lignes de consultation de mouvement.</param>
        /// <param name="lecteurMouvementStockAppro">Lecteur de mouvement de stock appro.</param>
        private static void CompleterMouvementStockAppro(List<LigneConsultationMvtUI> listeLigneConsultationMvtUI, DataContainerReader lecteurMouvementStockAppro)
        {
            // The matching line for each row is found by a linear search, and rows without a line
            // are skipped. A line matched twice gets a new InfosMvtStockAppro with a fresh Key
            // each time, which replaces the earlier one.
            while (lecteurMouvementStockAppro.Read())
            {
                Guid mouvementId = (Guid)lecteurMouvementStockAppro[Constantes.CstNomColonneResultatMvtStockAppro.MouvementId];
                LigneConsultationMvtUI ligne = listeLigneConsultationMvtUI.Where(l => GuidHelper.IsEqual(l.Id, mouvementId)).FirstOrDefault();
                if (ligne != null)
                {
                    ligne.InfosMvtStockAppro = new InfosMvtStockApproUI { Key = Guid.NewGuid() };
                    // The three percentages pass through ComptaGeneraleRules.NullSiZero, whereas
                    // free movements keep the raw nullable values.
                    ligne.InfosMvtStockAppro.PourcentageConsomme = ComptaGeneraleRules.NullSiZero(BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvtStockAppro.PrcConsomme, lecteurMouvementStockAppro));
                    ligne.InfosMvtStockAppro.PourcentageEnCours = ComptaGeneraleRules.NullSiZero(BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvtStockAppro.PrcEnCours, lecteurMouvementStockAppro));
                    ligne.InfosMvtStockAppro.PourcentageEnMagasin = ComptaGeneraleRules.NullSiZero(BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvtStockAppro.PrcEnMagasin, lecteurMouvementStockAppro));
                }
            }
        }

        /// <summary>
        /// Construction des mouvements libre de stock approvisionnement.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="lecteurMouvementLibreStockAppro">Le lecteur de mouvements libres de stock approvisionnement.</param>
        /// <param name="consultationMvtUITransformationEcri">Les pilotes de la couche UI et d'intégration.</param>
        /// <returns>Un résultat valué des informations sur les lignes d'écriture.</returns>
        private static BusinessResult<InfoLigneEcriture> ConstruireMouvementLibreStockAppro(Guid dossierId, DataContainerReader lecteurMouvementLibreStockAppro, IConsultationMvtUIIntegration consultationMvtUITransformationEcri)
        {
            BusinessResult<InfoLigneEcriture> resultat = new BusinessResult<InfoLigneEcriture>();
            resultat.Value = new InfoLigneEcriture();
            resultat.Value.Lignes = new List<LigneConsultationMvtUI>();
            resultat.Value.InfoLigneIdExoCpt = new Dictionary<Guid, Guid[]>();
            // Each row becomes one line with its own écriture, built by
            // InitialiserMvtLibreStockApproCharge from the dossier, exercice and period and
            // announced to the pilot. No journal, lettrage or TVA column is read for these lines.
            while (lecteurMouvementLibreStockAppro.Read())
            {
                LigneConsultationMvtUI ligneConsultation = ObtenirLigneConsultationParDefaut();
                EcritureConsultationMvtUI ecritureConsultationMvtUI = ConsultationGLAnalytiqueUIRules.InitialiserMvtLibreStockApproCharge(ligneConsultation, dossierId, (Guid)lecteurMouvementLibreStockAppro[Constantes.CstNomColonneResultatMvtLibreStockAppro.ExerciceId], (Guid)lecteurMouvementLibreStockAppro[Constantes.CstNomColonneResultatMvtLibreStockAppro.PeriodeId]);

                consultationMvtUITransformationEcri.NouvelleEcritureUI(ecritureConsultationMvtUI);

                ligneConsultation.Id = (Guid)lecteurMouvementLibreStockAppro[Constantes.CstNomColonneResultatMvtLibreStockAppro.MouvementId];
                ligneConsultation.CompteId = (Guid)lecteurMouvementLibreStockAppro[Constantes.CstNomColonneResultatMvtLibreStockAppro.CompteId];
                ligneConsultation.Date = (DateTime)lecteurMouvementLibreStockAppro[Constantes.CstNomColonneResultatMvtLibreStockAppro.DateMvt];
                ligneConsultation.Libelle = BDDValeurStringNullable(Constantes.CstNomColonneResultatMvtLibreStockAppro.Libelle, lecteurMouvementLibreStockAppro);
                // The single amount is stored as a debit, and
                // ConvertirLigneConsultationEnMvtLibreStockAppro reads it back from MontantDebit.
                ligneConsultation.MontantDebit = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvtLibreStockAppro.Montant, lecteurMouvementLibreStockAppro);
                ligneConsultation.Quantite1 = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvtLibreStockAppro.Qte1, lecteurMouvementLibreStockAppro);
                ligneConsultation.Quantite2 = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvtLibreStockAppro.Qte2, lecteurMouvementLibreStockAppro);

                ligneConsultation.InfosMvtStockAppro = new InfosMvtStockApproUI { Key = Guid.NewGuid() };
                ligneConsultation.InfosMvtStockAppro.PourcentageConsomme = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvtLibreStockAppro.PrcConsomme, lecteurMouvementLibreStockAppro);
                ligneConsultation.InfosMvtStockAppro.PourcentageEnCours = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvtLibreStockAppro.PrcEnCours, lecteurMouvementLibreStockAppro);
                ligneConsultation.InfosMvtStockAppro.PourcentageEnMagasin = BDDValeurDecimalNullable(Constantes.CstNomColonneResultatMvtLibreStockAppro.PrcEnMagasin, lecteurMouvementLibreStockAppro);
                // PossedeVentilationStock is read with the mouvement column name constant, so this
                // section must expose a column under that same name.
                ligneConsultation.PossedeVentilationStock = (bool)lecteurMouvementLibreStockAppro[Constantes.CstNomColonneResultatMvt.PossedeVentilationStock];

                ValoriserDonneesPeriodeConsultation(ligneConsultation);

                // An empty merged-lines list is set here, which lets
                // ConvertirLigneConsultationEnDonneesFusion enumerate it.
                ligneConsultation.ListeLigneFusionnee = new List<LigneConsultationMvtUI>();

                resultat.Value.Lignes.Add(ligneConsultation);
                // Unlike the écriture path, this Add has no ContainsKey guard: a MouvementId
                // repeated in this section throws ArgumentException.
                resultat.Value.InfoLigneIdExoCpt.Add(ligneConsultation.Id, new Guid[] { (Guid)lecteurMouvementLibreStockAppro[Constantes.CstNomColonneResultatMvtLibreStockAppro.ExerciceId], ligneConsultation.CompteId });
            }

            return resultat;
        }

        /// <summary>
        /// Permet de mettre à jour les affectations analytiques des mouvements stock appro de la liste des lignes de consultation UI.
        /// </summary>
        /// <param name="listeLigneConsultationMvtUI">La liste des lignes de consultation UI.</param>
        /// <param name="lecteurAffectationsAnalytiquesStockAppro">Le lecteur d'affectation des mouvements.</param>
        private static void CompleterAffectationsAnalytiquesStockAppro(List<LigneConsultationMvtUI> listeLigneConsultationMvtUI, DataContainerReader lecteurAffectationsAnalytiquesStockAppro)
        {
            LigneAffectationAnalytique ligneAffectationAnalytique = null;
            Guid currentMouvementId = Guid.Empty;
            LigneConsultationMvtUI ligneConsultationMvtUICourant = null;
            while (lecteurAffectationsAnalytiquesStockAppro.Read())
            {
                Guid mouvementId = (Guid)lecteurAffectationsAnalytiquesStockAppro[Constantes.CstNomColonneResultatAffAna.MouvementId];
                // The stock appro type is read for every row before the line lookup, so
                // TypeMvtStockApproId must be present even for rows whose mouvement has no line.
                TypeMouvementStockAppro typeMouvementStockAppro = EnumHelper.GetValueOfEnum<TypeMouvementStockAppro>((short)lecteurAffectationsAnalytiquesStockAppro[Constantes.CstNomColonneResultatAffAnaStockAppro.TypeMvtStockApproId]);

                if (!GuidHelper.IsEqual(mouvementId, currentMouvementId))
                {
                    ligneConsultationMvtUICourant = listeLigneConsultationMvtUI.Where(l => GuidHelper.IsEqual(l.Id, mouvementId)).FirstOrDefault();
                    currentMouvementId = mouvementId;
                }

                // ValoriserAffectationAnalytiqueMvtUI dereferences InfosMvtStockAppro, so every
                // matched line must already carry it from CompleterMouvementStockAppro or
                // ConstruireMouvementLibreStockAppro.
                if (ligneConsultationMvtUICourant != null)
                {
                    AffectationAnalytiqueMvtUI affectationsAnalytiquesUI = ValoriserAffectationAnalytiqueMvtUI(lecteurAffectationsAnalytiquesStockAppro, ligneConsultationMvtUICourant, typeMouvementStockAppro);
                    ligneAffectationAnalytique = ConstruireLigneAffectationAnalytique(lecteurAffectationsAnalytiquesStockAppro);

                    // A type outside Consomme, EnCours and EnMagasin yields null, and the row just
                    // built is dropped.
                    if (affectationsAnalytiquesUI != null)
                    {
                        affectationsAnalytiquesUI.ListeAffectations.Add(ligneAffectationAnalytique);
                    }
                }
            }
        }

        /// <summary>
        /// Met à jour l'affectation analytique UI liée à un mouvement de stock appro.
        /// </summary>
        /// <param name="lecteurAffectationsAnalytiquesStockAppro">Le container de l'affectation analytique du mouvement.</param>
        /// <param name="ligneConsultationMvtUICourant">La ligne consultation UI.</param>
        /// <param name="typeMouvementStockAppro">Type de mouvement de stock appro</param>
        /// <returns>L'affectation analytique du mouvement.</returns>
        private static AffectationAnalytiqueMvtUI ValoriserAffectationAnalytiqueMvtUI(
                DataContainerReader lecteurAffectationsAnalytiquesStockAppro,
                LigneConsultationMvtUI ligneConsultationMvtUICourant,
                TypeMouvementStockAppro typeMouvementStockAppro)
        {
            AffectationAnalytiqueMvtUI affectationsAnalytiquesUI = null;
            // Each type maps to its own slot on InfosMvtStockAppro, created on first use with the
            // AxeId of that first row. Later rows of the same type reuse the slot whatever their
            // AxeId. Example: Consomme rows on axis A then axis B both land in one allocation
            // whose AxeId is A.
            switch (typeMouvementStockAppro)
            {
                case TypeMouvementStockAppro.Consomme:
                    if (ligneConsultationMvtUICourant.InfosMvtStockAppro.AffectationAnalytiqueConsomme == null)
                    {
                        ligneConsultationMvtUICourant.InfosMvtStockAppro.AffectationAnalytiqueConsomme = new AffectationAnalytiqueMvtUI
                        {
                            AxeId = (Guid)lecteurAffectationsAnalytiquesStockAppro[Constantes.CstNomColonneResultatAffAna.AxeId],
                            ListeAffectations = new List<LigneAffectationAnalytique>()
                        };
                    }

                    affectationsAnalytiquesUI = ligneConsultationMvtUICourant.InfosMvtStockAppro.AffectationAnalytiqueConsomme;
                    break;
                case TypeMouvementStockAppro.EnCours:
                    if (ligneConsultationMvtUICourant.InfosMvtStockAppro.AffectationAnalytiqueEnCours == null)
                    {
                        ligneConsultationMvtUICourant.InfosMvtStockAppro.AffectationAnalytiqueEnCours = new AffectationAnalytiqueMvtUI
                        {
                            AxeId = (Guid)lecteurAffectationsAnalytiquesStockAppro[Constantes.CstNomColonneResultatAffAna.AxeId],
                            ListeAffectations = new List<LigneAffectationAnalytique>()
                        };
                    }

                    affectationsAnalytiquesUI = ligneConsultationMvtUICourant.InfosMvtStockAppro.AffectationAnalytiqueEnCours;
                    break;
                case TypeMouvementStockAppro.EnMagasin:
                    if (ligneConsultationMvtUICourant.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin == null)
                    {
                        ligneConsultationMvtUICourant.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin = new AffectationAnalytiqueMvtUI
                        {
                            AxeId = (Guid)lecteurAffectationsAnalytiquesStockAppro[Constantes.CstNomColonneResultatAffAna.AxeId],
                            ListeAffectations = new List<LigneAffectationAnalytique>()
                        };
                    }

                    affectationsAnalytiquesUI = ligneConsultationMvtUICourant.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin;
                    break;
            }

            return affectationsAnalytiquesUI;
        }

        /// <summary>
        /// Valeur date time nullable de la BDD vers l'UI
        /// </summary>
        /// <param name="nomChamp">Nom du champ</param>
        /// <param name="lecteur">Lecteur de données sur le resultat d'exécution d'un fichier unique</param>
        /// <returns>Valeur souhaitée</returns>
        private static DateTime? BDDValeurDateTimeNullable(string nomChamp, DataContainerReader lecteur)
        {
            // The column is looked up by name twice, once through GetOrdinal for the DBNull test
            // and once through the indexer. The unboxing cast requires the stored value to be a
            // DateTime.
            if (lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)))
            {
                return null;
            }

            return (DateTime)lecteur[nomChamp];
        }

        /// <summary>
        /// Valeur numéric vers enum venant de la bdd vers UI
        /// </summary>
        /// <typeparam name="T">Type d'enum</typeparam>
        /// <param name="nomChamp">Nom du champ</param>
        /// <param name="lecteur">Lecteur de données sur le resultat d'exécution d'un fichier unique</param>
        /// <returns>Valeur souhaitée</returns>
        private static T BDDValeurNumericEnum<T>(string nomChamp, DataContainerReader lecteur)
        {
            // A DBNull gives default(T), which for an enum is its zero value, so a missing
            // ClasseEcriture cannot be told apart from a member equal to 0. The stored value must
            // be a boxed short for the cast to succeed.
            if (lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)))
            {
                return default(T);
            }

            return EnumHelper.GetValueOfEnum<T>((short)lecteur[nomChamp]);
        }

        /// <summary>
        /// Valeur decimal nullable de la BDD vers l'UI
        /// </summary>
        /// <param name="nomChamp">Nom du champ</param>
        /// <param name="lecteur">Lecteur de données sur le resultat d'exécution d'un fichier unique</param>
        /// <returns>Valeur souhaitée</returns>
        private static decimal? BDDValeurDecimalNullable(string nomChamp, DataContainerReader lecteur)
        {
            if (lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)))
            {
                return null;
            }

            // Unboxing to decimal needs a boxed decimal; a column stored as double or int would
            // throw InvalidCastException.
            return (decimal)lecteur[nomChamp];
        }

        /// <summary>
        /// Valeur string nullable de la BDD vers l'UI
        /// </summary>
        /// <param name="nomChamp">Nom du champ</param>
        /// <param name="lecteur">Lecteur de données sur le resultat d'exécution d'un fichier unique</param>
        /// <returns>Valeur souhaitée</returns>
        private static string BDDValeurStringNullable(string nomChamp, DataContainerReader lecteur)
        {
            if (lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)))
            {
                return null;
            }

            return (string)lecteur[nomChamp];
        }

        /// <summary>
        /// Valeur guid nullable de la BDD vers l'UI
        /// </summary>
        /// <param name="nomChamp">Nom du champ</param>
        /// <param name="lecteur">Lecteur de données sur le resultat d'exécution d'un fichier unique</param>
        /// <returns>Valeur souhaitée</returns>
        private static Guid? BDDValeurGuidNullable(string nomChamp, DataContainerReader lecteur)
        {
            if (lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)))
            {
                return null;
            }

            return (Guid)lecteur[nomChamp];
        }

        /// <summary>
        /// Valeur bool nullable de la BDD vers l'UI
        /// </summary>
        /// <param name="nomChamp">Nom du champ</param>
        /// <param name="lecteur">Lecteur de données sur le resultat d'exécution d'un fichier unique</param>
        /// <returns>Valeur souhaitée</returns>
        private static bool? BDDValeurBoolNullable(string nomChamp, DataContainerReader lecteur)
        {
            if (lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)))
            {
                return null;
            }

            // As with the other helpers, the value must be a boxed bool; a column stored as an
            // integer flag would throw InvalidCastException.
            return (bool)lecteur[nomChamp];
        }

        /// <summary>
        /// Transformer le filtre de recherche de consultation UI en filtre CO
        /// </summary>
        /// <param name="filtreUI">Filtre de recherche issue de la couche UI</param>
        /// <returns>Filtre de recherche pour la couche CO</returns>
        public static FiltreConsultationMvt FiltreConsultationMvtUIVersFiltreConsultationMvt(FiltreConsultationMvt filtreUI)
        {
            // The UI filter is copied into a new instance with CloneableManager.DeepCopy, and only
            // the copy is edited. Example: with PeriodeSituationId set, DateDebut and DateFin of
            // the copy become null, while filtreUI keeps its own dates.
            FiltreConsultationMvt filtreCO = new FiltreConsultationMvt();
            CloneableManager.DeepCopy(filtreUI, filtreCO);

            // S'il existe un signet situation suite, on ne tient plus compte
            // de la période sélectionnée
            if (!GuidHelper.IsNullOrEmpty(filtreCO.PeriodeSituationId))
            {
                filtreCO.DateDebut = null;
                filtreCO.DateFin = null;
            }

            return filtreCO;
        }

        /// <summary>
        /// Converti une ligne de consultation mouvement en mouvement libre de stock approvisionnement
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne de consultation mouvement UI</param>
        /// <param name="ecritureConsultationMvtUI">Ecriture de consultation UI portant le dossier, l'exercice et la période</param>
        /// <returns>Mouvement libre de stock approvisionnement</returns>
        public static MouvementLibreStockAppro ConvertirLigneConsultationEnMvtLibreStockAppro(LigneConsultationMvtUI ligneConsultationMvtUI, EcritureConsultationMvtUI ecritureConsultationMvtUI)
        {
            // MontantDebit.Value throws InvalidOperationException when the line has no debit, and
            // the nested conversion needs InfosMvtStockAppro. Lines built by
            // ConstruireMouvementLibreStockAppro set both. Dossier, exercice and period come from
            // the écriture argument rather than from the line.
            return new MouvementLibreStockAppro
            {
                Id = ligneConsultationMvtUI.Id,
                DossierId = ecritureConsultationMvtUI.DossierId,
                DateMouvement = ligneConsultationMvtUI.Date,
                CompteId = ligneConsultationMvtUI.CompteId,
                Libelle = ligneConsultationMvtUI.Libelle,
                Montant = ligneConsultationMvtUI.MontantDebit.Value,
                Quantite1 = ligneConsultationMvtUI.Quantite1,
                Quantite2 = ligneConsultationMvtUI.Quantite2,
                ExerciceId = ecritureConsultationMvtUI.ExerciceId,
                PeriodeId = ecritureConsultationMvtUI.PeriodeId,
                InfosMouvementStockAppro = ConvertirLigneConsultationEnMvtStockAppro(ligneConsultationMvtUI, ecritureConsultationMvtUI)
            };
        }

        /// <summary>
        /// Converti une ligne de consultation mouvement en mouvement stock approvisionnement
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne de consultation mouvement UI</param>
        /// <param name="ecritureConsultationMvtUI">Ecriture de consultation UI portant le dossier, l'exercice et la période</param>
        /// <returns>Mouvement stock approvisionnement</returns>
        public static MouvementStockAppro ConvertirLigneConsultationEnMvtStockAppro(
            LigneConsultationMvtUI ligneConsultationMvtUI,
            EcritureConsultationMvtUI ecritureConsultationMvtUI)
        {
            // Percentages are copied as they stand. Each missing stock appro allocation is
            // replaced by a new empty list, so none of the three lists is null. InfosMvtStockAppro
            // itself must be set.
            return new MouvementStockAppro
            {
                PourcentageEnMagasin = ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnMagasin,
                PourcentageEnCours = ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageEnCours,
                PourcentageConsomme = ligneConsultationMvtUI.InfosMvtStockAppro.PourcentageConsomme,
                DossierId = ecritureConsultationMvtUI.DossierId,
                PeriodeId = ecritureConsultationMvtUI.PeriodeId,
                ExerciceId = ecritureConsultationMvtUI.ExerciceId,
                MouvementId = ligneConsultationMvtUI.Id,
                ListeLigneAffectationAnalytiqueEnMagasin = ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin?.ListeAffectations ?? new List<LigneAffectationAnalytique>(),
                ListeLigneAffectationAnalytiqueEnCours = ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnCours?.ListeAffectations ?? new List<LigneAffectationAnalytique>(),
                ListeLigneAffectationAnalytiqueConsomme = ligneConsultationMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme?.ListeAffectations ?? new List<LigneAffectationAnalytique>()
            };
        }

        /// <summary>
        /// Convertit une ligne de consultation en données de fusion
        /// </summary>
        /// <param name="ligneConsultationMvtUI">Ligne de consultation</param>
        /// <returns>Données de fusion</returns>
        public static DonneesFusion ConvertirLigneConsultationEnDonneesFusion(LigneConsultationMvtUI ligneConsultationMvtUI)
        {
            // les inforamtions pour la fusion sont déjà chargées
            DonneesFusion donneesFusion = new DonneesFusion();
            // The master's own id is filtered out of the merged lines. Example: master M with
            // merged lines M, F1 and F2 gives ListeMouvementFilsId [F1, F2]. ListeLigneFusionnee
            // must not be null for Where to run.
            donneesFusion.MouvementMaitreId = ligneConsultationMvtUI.Id;
            donneesFusion.ListeMouvementFilsId = ligneConsultationMvtUI.ListeLigneFusionnee
                                           .Where(l => !GuidHelper.IsEqual(l.Id, donneesFusion.MouvementMaitreId))
                                           .Select(l => l.Id)
                                           .ToList();
            return donneesFusion;
        }

        /// <summary>
        /// Obtention de la liste des affectations analytiques associées à une ligne de mouvement en fonction de son mode de consultation
        /// </summary>
        /// <param name="ligneConsultMvtUI">ligne de consultation de mouvement UI</param>
        /// <param name="estModeStockAppro">Indicateur de mode stock approvisionnement</param>
        /// <param name="axeStockApprosId">Identifiant de l'axe de stock appro</param>
        /// <returns>Liste d'affectaitons analytiques associées à une ligne de consultation de mouvement</returns>
        public static List<ILigneAffectationAnalytique> DonnerListeLigneAffectationAnalytique(LigneConsultationMvtUI ligneConsultMvtUI, bool estModeStockAppro, Guid axeStockApprosId)
        {
            // A null line gives an empty list. Outside stock appro mode the general allocation on
            // axeStockApprosId is used; in stock appro mode the consumed, en cours and en magasin
            // allocations are concatenated in that order.
            List<ILigneAffectationAnalytique> listeAffecAna = new List<ILigneAffectationAnalytique>();
            if (ligneConsultMvtUI != null)
            {
                if (!estModeStockAppro)
                {
                    AffectationAnalytiqueMvtUI affCourante = ligneConsultMvtUI.AffectationsAnalytique?.FirstOrDefault(aff => GuidHelper.IsEqual(aff.AxeId, axeStockApprosId));
                    // The list is converted only when the line has allocations, one of them is on
                    // the requested axis, and that allocation has at least one line; otherwise the
                    // empty list is returned.
                    if (!ligneConsultMvtUI.AffectationsAnalytique.IsNullOrEmpty() && affCourante != null && !affCourante.ListeAffectations.IsNullOrEmpty())
                    {
                        // This assigns a new list rather than adding to listeAffecAna, and that
                        // list holds copies made by ListeAffectationViewVersListeIAffectation.
                        listeAffecAna = ListeAffectationViewVersListeIAffectation(affCourante.ListeAffectations);
                    }
                }
                else
                {
                    ConstruireListeLigneAffectationAnalytique(ligneConsultMvtUI, listeAffecAna);
                }
            }

            return listeAffecAna;
        }

        /// <summary>
        /// Permet de construire la liste des affectations analytique de stock appro à partir de la ligne de consultation UI.
        /// </summary>
        /// <param name="ligneConsultMvtUI">Ligne de consultation UI.</param>
        /// <param name="listeAffecAna">Liste d'affectaitons analytiques associées à une ligne de consultation de mouvement</param>
        private static void ConstruireListeLigneAffectationAnalytique(LigneConsultationMvtUI ligneConsultMvtUI, List<ILigneAffectationAnalytique> listeAffecAna)
        {
            // A line without InfosMvtStockAppro leaves the list empty, and each non-empty slot
            // appends its copies. Example: consumed with 2 lines and en magasin with 1 line give 3
            // entries, consumed first.
            if (ligneConsultMvtUI.InfosMvtStockAppro != null)
            {
                if (ligneConsultMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme != null
                    && !ligneConsultMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme.ListeAffectations.IsNullOrEmpty())
                {
                    listeAffecAna.AddRange(
                        ListeAffectationViewVersListeIAffectation(
                            ligneConsultMvtUI.InfosMvtStockAppro.AffectationAnalytiqueConsomme.ListeAffectations));
                }

                if (ligneConsultMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnCours != null
                    && !ligneConsultMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnCours.ListeAffectations.IsNullOrEmpty())
                {
                    listeAffecAna.AddRange(
                        ListeAffectationViewVersListeIAffectation(
                            ligneConsultMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnCours.ListeAffectations));
                }

                if (ligneConsultMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin != null
                    && !ligneConsultMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin.ListeAffectations.IsNullOrEmpty())
                {
                    listeAffecAna.AddRange(
                        ListeAffectationViewVersListeIAffectation(
                            ligneConsultMvtUI.InfosMvtStockAppro.AffectationAnalytiqueEnMagasin.ListeAffectations));
                }
            }
        }

        /// <summary>
        /// Obtient la liste des affectations analytiques associées à une ligne de mouvement vers les lignes affectations.
        /// </summary>
        /// <param name="listeAffecAna">la liste des affectations analytiques.</param>
        /// <returns>la liste d'affectaitons analytiques associées à une ligne de consultation de mouvement.</returns>
        private static List<ILigneAffectationAnalytique> ListeAffectationViewVersListeIAffectation(List<LigneAffectationAnalytique> listeAffecAna)
        {
            List<ILigneAffectationAnalytique> listeAffecAnaILigneAffectationAnalytique = new List<ILigneAffectationAnalytique>();

            foreach (LigneAffectationAnalytique ligneAffecAna in listeAffecAna)
            {
                // Each entry passes through CloneableManager.DeepCopy, and the returned object is
                // cast to ILigneAffectationAnalytique. The input list itself is not modified.
                listeAffecAnaILigneAffectationAnalytique.Add((ILigneAffectationAnalytique)(CloneableManager.DeepCopy(ligneAffecAna)));
            }

            return listeAffecAnaILigneAffectationAnalytique;
        }

        /// <summary>
        /// Structure qui contient les informations utilisées dans le processus de remplissage de la ligne UI
        /// </summary>
        [Serializable]
        private class InfoLigneEcriture
        {
            /// <summary>
            /// Liste des lignes
            /// </summary>
            public List<LigneConsultationMvtUI> Lignes;

            /// <summary>
            /// Liste des infos des mouvements de consultation par identifiant de la ligne et numéro d'exercice/compte
            /// </summary>
            public Dictionary<Guid, Guid[]> InfoLigneIdExoCpt;
        }
    }
}
