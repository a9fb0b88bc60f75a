/*
 * Reads the account-related lines of a COFTW file and loads them into a data transfer container,
 * one page at a time. Extraire passes the key held in NextKey to ExtraireCompte and stores the key
 * it returns, so that repeated calls move through the file page by page. Within a page, each
 * account line opens a new account with a fresh Guid. The analytic, third-party and bank lines
 * that follow are attached to it through that Guid, and comment blocks between start and end
 * markers are written into fields of the current account or third party. The start and end line
 * positions of accounts whose loading failed are added to the data store's ListePositionElements.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Extracteurs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.Data.Transfer;

    /// <summary>
    /// Extracteur de lignes comptes (CPT, TIE, BQE, NEG, VSA) présentes dans un fichier au format COFTW
    /// </summary>
    [CheckNotNull(Prefix = StringCheckFacility.PrefixTypeASerialiser)]
    public class ExtracteurFichierFormatCOFTWCompte : ExtracteurFichierFormatCOFTWEchangePrest
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExtracteurFichierFormatCOFTWCompte"/> 
        /// </summary>
        /// <param name="source">Les données sources qui doivent être lue. La source sera <see cref="IDisposable.Dispose"/> à la fin de l'extraction</param>
        /// <param name="definition">La définition du format COFTW</param>
        /// <param name="entrepotDonnees">L'entrepot où stocker les données</param>
        public ExtracteurFichierFormatCOFTWCompte([CheckNotNull(ElementName = "paramètres de la source")] [ParameterToSerialize]  FournisseurSupportFichierDonneesEchangePrest source, [CheckNotNull(ElementName = "définition")] [ParameterToSerialize] DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(source, definition, entrepotDonnees)
        {
        }

        /// <summary>
        /// Extrait les données du fichier et les rempli dans le container
        /// </summary>
        /// <param name="container">Le container à remplir</param>
        /// <returns>Un <see cref="BusinessResult"/> contenant le résultat de la méthode</returns>
        protected override BusinessResult Extraire(IDataTransferContainer container)
        {
            BusinessResult brGlobal = new BusinessResult();

            // On rempli les lignes comptes
            var brCompte = this.ExtraireCompte(container, this.NextKey);
            brGlobal.Merge(brCompte);
            // The returned Value is the start index of the next page, or 0 when there are no
            // further pages; its success state has already been merged into brGlobal on the line
            // above.
            this.NextKey = brCompte.Value;

            return brGlobal;
        }

        /// <summary>
        /// Extraie les lignes compte (CPT, TIE, BQE, NEG, VSA) du fichier et les ajoute dans le container
        /// </summary>
        /// <param name="container">Le container où extraire les données</param>
        /// <param name="clePrecedente">Clé à l'iteration précédente</param>
        /// <returns>
        /// Un <see cref="BusinessResult{Int32}" /> contenant le résultat de la méthode et la clé prochaine à utiliser
        /// </returns>
        private BusinessResult<int> ExtraireCompte(IDataTransferContainer container, int clePrecedente)
        {
            // Value stays 0 when the list holds 700 lines or fewer. In that case the whole list is
            // processed in this call and the caller receives 0 as the next key.
            var brCleSuivante = new BusinessResult<int> { Value = 0 };
            var compte = new EchangeCOFTWCompte();
            var compteAna = new EchangeCOFTWAnaCpt();
            var tiers = new EchangeCOFTWTiers();
            var tiersBq = new EchangeCOFTWTiersBQ();
            string commentaireCompte = string.Empty;
            string commentaireMail = string.Empty;
            string commentaireWeb = string.Empty;
            var commentaireEnCours = false;
            var commentaireMailEnCours = false;
            var commentaireWebEnCours = false;
            Guid compteId = Guid.Empty;
            // Analytic lines are numbered from 1 within each account. The counter is reset on
            // every account line and forms the second part of the analytic row's key.
            int indexAnaCpt = 1;

            // This is the threshold above which the account lines are split into pages instead of
            // being processed all at once.
            int nombreMaximumComptesEnMemoire = 700;

            List<LigneFichierCOFTW> listeLigneFichier = this.DonnerListeLigneAExtraire(TypeLigneCOFTW.Compte);
            if (listeLigneFichier != null && listeLigneFichier.Count > 0)
            {
                // pagination
                int nombreDeLignes = listeLigneFichier.Count;
                if (nombreDeLignes > nombreMaximumComptesEnMemoire)
                {
                    // si l'index precedent + le nombre de comptes maximal est superieur ou égal au nombre de lignes total
                    if (nombreMaximumComptesEnMemoire + clePrecedente >= nombreDeLignes)
                    {   // on fait passer la liste entiere
                        brCleSuivante.Value = nombreDeLignes;
                    }
                    else
                    {
                        int indexDernierParcouru = nombreMaximumComptesEnMemoire + clePrecedente;

                        // The scan moves forward to the next account line, or to the end of the
                        // list, so that a page never cuts an account off from its analytic,
                        // third-party, bank or comment lines.
                        while (indexDernierParcouru < nombreDeLignes && InterpreteurFormatCOFTWHelper.DonnerTypeLigneCOFTW(listeLigneFichier[indexDernierParcouru].Contenu) != TypeLigneCOFTW.Compte)
                        {
                            indexDernierParcouru++;
                        }

                        brCleSuivante.Value = indexDernierParcouru;
                    }

                    if (brCleSuivante.Value > 0)
                    {
                        // GetRange excludes the line at the new key, so the account line found by
                        // the scan becomes the first line of the next page.
                        listeLigneFichier = listeLigneFichier.GetRange(clePrecedente, brCleSuivante.Value - clePrecedente);
                        if (brCleSuivante.Value == nombreDeLignes)
                        {
                            // Resetting the key to 0 tells the caller that the last page has been
                            // read.
                            brCleSuivante.Value = 0;
                        }
                    }
                }

                // on recupere la description du compte
                IEnumerable<DescriptionChampCOFTW> listeDescriptionCompte = InitialiseurLignesFormatCOFTWEchangePrest.DefinirDescriptionLigne(TypeLigneCOFTW.Compte).OrderBy(description => description.IndiceDeDepart);

                // et du compte analytique
                IEnumerable<DescriptionChampCOFTW> listeDescriptionCpteAnalytique = InitialiseurLignesFormatCOFTWEchangePrest.DefinirDescriptionLigne(TypeLigneCOFTW.CompteAnalytique).OrderBy(description => description.IndiceDeDepart);

                // et du tiers
                IEnumerable<DescriptionChampCOFTW> listeDescriptionTiers = InitialiseurLignesFormatCOFTWEchangePrest.DefinirDescriptionLigne(TypeLigneCOFTW.InformationTiers).OrderBy(description => description.IndiceDeDepart);

                // et du tiers bancaire
                IEnumerable<DescriptionChampCOFTW> listeDescriptionTiersBq = InitialiseurLignesFormatCOFTWEchangePrest.DefinirDescriptionLigne(TypeLigneCOFTW.TierBancaire).OrderBy(description => description.IndiceDeDepart);

                // Only the first line of the current page is examined, and the flag on the shared
                // Definition is recomputed on every page. A line of 212 characters or fewer, or
                // one whose text from position 212 onward is blank, sets the flag to false.
                if (listeLigneFichier.First().Contenu.Length > 212 && !string.IsNullOrWhiteSpace(listeLigneFichier.First().Contenu.Substring(212)))
                {
                    // Cela correspond au paramètre technique d'autre données du compte (pour savoir si une société utilse ce paramètre)
                    this.Definition.EstAutresDonneesCptSelectionne = true;
                }
                else
                {
                    this.Definition.EstAutresDonneesCptSelectionne = false;
                }

                // brCompt and positionCompte describe the account currently being built, and both
                // stay null until the first account line is reached. listeCompteEnErreur collects
                // the positions of the accounts in this page whose loading failed.
                BusinessResult brCompt = null;
                PositionElementDansFichierCOFTW positionCompte = null;
                List<PositionElementDansFichierCOFTW> listeCompteEnErreur = new List<PositionElementDansFichierCOFTW>();
                Guid tiersId = Guid.Empty;
                // Lines are handled strictly in file order: each line's type decides whether it
                // opens an account, attaches a child row to the current account, or opens, closes
                // or feeds a comment block.
                foreach (var ligneCOFTW in listeLigneFichier)
                {
                    var typeLigne = InterpreteurFormatCOFTWHelper.DonnerTypeLigneCOFTW(ligneCOFTW.Contenu);
                    if (typeLigne == TypeLigneCOFTW.Compte)
                    {
                        // Before a new account is opened, the previous one is closed. Its final
                        // IndexFin is written onto its container entity, looked up by the previous
                        // compteId, and its position is recorded if it failed.
                        if (positionCompte != null)
                        {
                            // Indexation sur le container de l'index de fin du compte précédent
                            var entiteCompte = container.Find(compte.NomTable, new object[] { compteId });
                            if (entiteCompte != null)
                            {
                                entiteCompte.SetField<int>(compte.IndexFinEntiteMaitre.ColumnName, positionCompte.IndexFin);
                            }

                            if (!brCompt.IsSuccess)
                            {
                                listeCompteEnErreur.Add(positionCompte);
                            }
                        }

                        positionCompte = new PositionElementDansFichierCOFTW();
                        brCompt = new BusinessResult();
                        // This Guid is the key of the account row. The analytic and third-party
                        // rows that follow use it as their parent key.
                        compteId = Guid.NewGuid();
                        indexAnaCpt = 1;
                        // The account line passes its own Index as both the start and the end
                        // index.
                        brCompt.Merge(InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisLigneCOFTW(container, compte.NomTable, ligneCOFTW.Contenu, ligneCOFTW.Index, ligneCOFTW.Index, listeDescriptionCompte, new List<object> { compteId }));
                        positionCompte.IndexDebut = ligneCOFTW.Index;
                        positionCompte.IndexFin = ligneCOFTW.Index;
                        // brCleSuivante accumulates the results of every account, so the caller
                        // sees any failure in the page even though each account keeps its own
                        // brCompt.
                        brCleSuivante.Merge(brCompt);
                    }
                    else if (typeLigne == TypeLigneCOFTW.CompteAnalytique)
                    {
                        // Once the current account's result has failed, its later child lines are
                        // no longer loaded. IndexFin still moves forward, so the recorded error
                        // position covers every line of the account.
                        if (brCompt.IsSuccess)
                        {
                            // The analytic row key is (compteId, 1), (compteId, 2) and so on,
                            // within each account.
                            brCompt.Merge(InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisLigneCOFTW(container, compteAna.NomTable, ligneCOFTW.Contenu, listeDescription: listeDescriptionCpteAnalytique, listeIdTechnique: new List<object> { compteId, indexAnaCpt++ }));
                            brCleSuivante.Merge(brCompt);
                        }

                        positionCompte.IndexFin = ligneCOFTW.Index;
                    }
                    else if (typeLigne == TypeLigneCOFTW.DebutCommentaireVisa)
                    {
                        // The same flag and buffer serve both comment kinds. The end marker that
                        // closes the block decides whether the text goes to CommentaireVisa or to
                        // Commentaire. Start markers and content lines do not move IndexFin; only
                        // end markers do.
                        commentaireEnCours = true;
                    }
                    else if (typeLigne == TypeLigneCOFTW.FinCommentaireVisa)
                    {
                        commentaireEnCours = false;
                        var entiteCompte = container.Find(compte.NomTable, new object[] { compteId });
                        if (entiteCompte != null)
                        {
                            // If no account entity exists under compteId, the collected text is
                            // not stored, but the buffer is still cleared below.
                            entiteCompte.SetField<string>(compte.CommentaireVisa.InfosChamp.ColumnName, commentaireCompte);
                        }

                        // The buffer is cleared so that the next comment block starts empty.
                        commentaireCompte = string.Empty;
                        positionCompte.IndexFin = ligneCOFTW.Index;
                    }
                    else if (typeLigne == TypeLigneCOFTW.DebutCommentaire)
                    {
                        commentaireEnCours = true;
                    }
                    else if (typeLigne == TypeLigneCOFTW.FinCommentaire)
                    {
                        commentaireEnCours = false;
                        var entiteCompte = container.Find(compte.NomTable, new object[] { compteId });
                        if (entiteCompte != null)
                        {
                            entiteCompte.SetField<string>(compte.Commentaire.InfosChamp.ColumnName, commentaireCompte);
                        }

                        commentaireCompte = string.Empty;
                        positionCompte.IndexFin = ligneCOFTW.Index;
                    }
                    else if (typeLigne == TypeLigneCOFTW.InformationTiers)
                    {
                        if (brCompt.IsSuccess)
                        {
                            // tiersId is replaced on every third-party line but is not reset when
                            // a new account starts. Bank lines and mail or web comments attach to
                            // the most recent third party seen.
                            tiersId = Guid.NewGuid();
                            brCompt.Merge(InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisLigneCOFTW(container, tiers.NomTable, ligneCOFTW.Contenu, listeDescription: listeDescriptionTiers, listeIdTechnique: new List<object> { tiersId, compteId }));
                            brCleSuivante.Merge(brCompt);
                        }

                        positionCompte.IndexFin = ligneCOFTW.Index;
                    }
                    else if (typeLigne == TypeLigneCOFTW.DebutCommentaireAlerteMail)
                    {
                        commentaireMailEnCours = true;
                    }
                    else if (typeLigne == TypeLigneCOFTW.FinCommentaireAlerteMail)
                    {
                        commentaireMailEnCours = false;
                        var tiersEntity = container.Find(tiers.NomTable, new object[] { tiersId });
                        if (tiersEntity != null)
                        {
                            tiersEntity.SetField<string>(tiers.Mail.InfosChamp.ColumnName, commentaireMail);
                        }

                        commentaireMail = string.Empty;
                        positionCompte.IndexFin = ligneCOFTW.Index;
                    }
                    else if (typeLigne == TypeLigneCOFTW.DebutCommentaireAlerteWeb)
                    {
                        commentaireWebEnCours = true;
                    }
                    else if (typeLigne == TypeLigneCOFTW.FinCommentaireAlerteWeb)
                    {
                        commentaireWebEnCours = false;
                        var tiersEntity = container.Find(tiers.NomTable, new object[] { tiersId });
                        if (tiersEntity != null)
                        {
                            tiersEntity.SetField<string>(tiers.Web.InfosChamp.ColumnName, commentaireWeb);
                        }

                        commentaireWeb = string.Empty;
                        positionCompte.IndexFin = ligneCOFTW.Index;
                    }
                    else if (typeLigne == TypeLigneCOFTW.TierBancaire)
                    {
                        if (brCompt.IsSuccess)
                        {
                            // A bank row receives a new Guid of its own and uses the current
                            // tiersId as its parent key.
                            brCompt.Merge(InterpreteurFormatCOFTWHelper.RemplirConteneurDepuisLigneCOFTW(container, tiersBq.NomTable, ligneCOFTW.Contenu, listeDescription: listeDescriptionTiersBq, listeIdTechnique: new List<object> { Guid.NewGuid(), tiersId }));
                            brCleSuivante.Merge(brCompt);
                        }

                        positionCompte.IndexFin = ligneCOFTW.Index;
                    }
                    else
                    {
                        // Comment content lines for the account are joined with CRLF; for example,
                        // the lines "A" and "B" give "A\r\nB". Lines outside any block are
                        // ignored.
                        if (commentaireEnCours)
                        {
                            if (string.IsNullOrEmpty(commentaireCompte))
                            {
                                commentaireCompte = ligneCOFTW.Contenu;
                            }
                            else
                            {
                                commentaireCompte += "\r\n" + ligneCOFTW.Contenu;
                            }
                        }

                        if (commentaireMailEnCours)
                        {
                            // The mail and web texts are overwritten rather than appended, so only
                            // the last line of such a block is kept.
                            commentaireMail = ligneCOFTW.Contenu;
                        }

                        if (commentaireWebEnCours)
                        {
                            commentaireWeb = ligneCOFTW.Contenu;
                        }
                    }
                }

                // On met à jour la position du dernier compte
                if (brCompt != null && positionCompte != null)
                {
                    // The last account of the page is not followed by another account line, so its
                    // IndexFin and error status are finalized here.
                    var entiteCompte = container.Find(compte.NomTable, new object[] { compteId });
                    if (entiteCompte != null)
                    {
                        entiteCompte.SetField<int>(compte.IndexFinEntiteMaitre.ColumnName, positionCompte.IndexFin);
                    }

                    if (!brCompt.IsSuccess)
                    {
                        listeCompteEnErreur.Add(positionCompte);
                    }
                }

                if (listeCompteEnErreur.HasElement())
                {
                    // Error positions are appended to the store, so they accumulate across
                    // successive pages.
                    this.EntrepotDonnees.ListePositionElements.AddRange(listeCompteEnErreur);
                }
            }

            // The result carries both the next page key and the merged success state of every row
            // loaded in this page.
            return brCleSuivante;
        }
    }
}
