/*
 * Builds, for a requested kind of exchange-file line, the ordered list of field descriptors that
 * make up that line. DefinirDescriptionLigne is the single entry point: it switches on the line
 * type and hands off to one private builder per kind. Each builder creates a fresh exchange object
 * of the matching type and reads its DescriptionChampCOFTW properties in a fixed sequence. The
 * class keeps no state between calls, and every call produces a new list. The sequence written
 * inside each builder is exactly the sequence the caller receives, so the position of every
 * descriptor depends on all the entries written before it.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Cette classe s'occupe d'initialiser les champs de toutes les lignes du fichier d'échange de Compta Generale
    /// </summary>
    public static class InitialiseurLignesFormatCOFTWEchangePrest
    {
        /// <summary>
        /// Donne la description d'une ligne
        /// </summary>
        /// <param name="typeLigneCOFTW">type de la ligne</param>
        /// <returns>Description d'une ligne</returns>
        public static List<DescriptionChampCOFTW> DefinirDescriptionLigne(TypeLigneCOFTW typeLigneCOFTW)
        {
            // The list starts empty. A line type that matches none of the cases below therefore
            // falls through the switch, and the caller gets an empty list rather than null or an
            // exception.
            var listeChamps = new List<DescriptionChampCOFTW>();
            // Each case maps one enum value to one builder. A new line type needs both a case here
            // and a builder; without the case it quietly yields the empty list created above.
            switch (typeLigneCOFTW)
            {
                // In most cases the builder's result is copied into the list created above with
                // AddRange. The list returned to the caller is therefore a separate object from
                // the one the builder allocated.
                case TypeLigneCOFTW.LigneJournal:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneJNL());
                        break;
                    }
                case TypeLigneCOFTW.LigneTVA:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneTVA());
                        break;
                    }
                case TypeLigneCOFTW.LigneCompte:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneCPT());
                        break;
                    }
                case TypeLigneCOFTW.LigneEcriture:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneECR());
                        break;
                    }            
                case TypeLigneCOFTW.LigneDocumentURL:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneDocUrl());
                        break;
                    }
                case TypeLigneCOFTW.LigneMouvement:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneMVT());
                        break;
                    }
                case TypeLigneCOFTW.LigneEcheanceMvt:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneECHMVT());
                        break;
                    }
                case TypeLigneCOFTW.LigneAnaMvt:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneAffANAMVT());
                        break;
                    }
                case TypeLigneCOFTW.LigneAnaCompte:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneAffANACPT());
                        break;
                    }
                case TypeLigneCOFTW.LigneAnaActivite:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneAnaActivite());
                        break;
                    }
                case TypeLigneCOFTW.LigneTiers:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneTiers());
                        break;
                    }
                case TypeLigneCOFTW.LigneTiersBQ:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneTiersBQ());
                        break;
                    }     
                case TypeLigneCOFTW.LigneLettrage:
                    {
                        listeChamps.AddRange(DonnerListeChampLigneLettrage());
                        break;
                    }
                // Exercise and pointage lines replace the variable with the builder's own list
                // instead of copying into it. The caller still gets a new list on every call,
                // because each builder allocates its list each time it runs.
                case TypeLigneCOFTW.LigneExercice:
                    {
                        listeChamps = DonnerListeChampLigneExercice();
                        break;
                    }
                case TypeLigneCOFTW.LignePointage:
                    {
                        listeChamps = DonnerListeChampLignePointage();
                        break;
                    }
            }
            // Returns the descriptors in builder order. For example, a LigneExercice request
            // yields eight entries starting with DtDebut and DtFin, and a LigneDocumentURL request
            // yields two.
            return listeChamps;
        }

        /// <summary>
        /// Initialise les champs de lignes compte  
        /// </summary>
        /// <returns>liste de tous les champs de lignes Compte </returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneCPT()
        {
            // Account-line descriptors are read from a new EchangeCOFTWCompte. Only its descriptor
            // properties are used, so the instance is no longer referenced once the list is built.
            EchangeCOFTWCompte echangeCOFTWCompte = new EchangeCOFTWCompte();

            // Holds 55 descriptors, from CategorieCpt to EstPrisEnDAS2, in the sequence written
            // here. Inserting, removing or moving an entry shifts every following position in the
            // list the caller receives for LigneCompte.
            return new List<DescriptionChampCOFTW>
            {
                echangeCOFTWCompte.CategorieCpt,
                echangeCOFTWCompte.CodeAlpha,
                echangeCOFTWCompte.CodeDevise,
                echangeCOFTWCompte.CodeTiers,
                echangeCOFTWCompte.PossedeCommentaire,
                echangeCOFTWCompte.PossedeCommentaireVisa,
                echangeCOFTWCompte.Compte,
                echangeCOFTWCompte.CptAssocieCredit,
                echangeCOFTWCompte.CptAssocieDebit,
                echangeCOFTWCompte.CptCentralisateurNumero,
                echangeCOFTWCompte.CptLieNumero,
                echangeCOFTWCompte.CptRefTraitement,
                echangeCOFTWCompte.DelaiApresDtFacture,
                echangeCOFTWCompte.DelaiApresFinDecade,
                echangeCOFTWCompte.DernierCodeLettr,
                echangeCOFTWCompte.PossedeDevise,
                echangeCOFTWCompte.DtPoseVisa,
                echangeCOFTWCompte.EstAccesColonneTva,
                echangeCOFTWCompte.EstAnaObligatoire,
                echangeCOFTWCompte.EstAnaPossible,
                echangeCOFTWCompte.EstArretColonneTVA,
                echangeCOFTWCompte.EstCentralisationGL,
                echangeCOFTWCompte.EstCptGC,
                echangeCOFTWCompte.EstDetailANNonLettres,
                echangeCOFTWCompte.EstLettrable,
                echangeCOFTWCompte.EstPointable,
                echangeCOFTWCompte.EstSaisieNumero,
                echangeCOFTWCompte.EstSaisieQt1,
                echangeCOFTWCompte.EstSaisieQt2,
                echangeCOFTWCompte.EstTVADebit,
                echangeCOFTWCompte.Filler,
                echangeCOFTWCompte.IdFonctionnelCycle,
                echangeCOFTWCompte.IndicateurEcheanceFinMois,
                echangeCOFTWCompte.Libelle,
                echangeCOFTWCompte.LibelleDate1,
                echangeCOFTWCompte.LibelleDate2,
                echangeCOFTWCompte.LibelleNumero,
                echangeCOFTWCompte.LibelleQt1,
                echangeCOFTWCompte.LibelleQt2,
                echangeCOFTWCompte.LibMvt,
                echangeCOFTWCompte.ModeReglement,
                echangeCOFTWCompte.NbActiCpt,
                echangeCOFTWCompte.PossedeRevision,
                echangeCOFTWCompte.SensSaisieCpt,
                echangeCOFTWCompte.TVADefautCode,
                echangeCOFTWCompte.TypeCompte,
                echangeCOFTWCompte.TypeDelaiRglt,
                echangeCOFTWCompte.TypeTiers,
                echangeCOFTWCompte.UniteDelaiApresDtFacture,
                echangeCOFTWCompte.UniteDelaiApresFinDecade,
                echangeCOFTWCompte.UniteQt1,
                echangeCOFTWCompte.UniteQt2,
                echangeCOFTWCompte.UtilisateurPoseVisa,
                echangeCOFTWCompte.PossedeVisa,
                echangeCOFTWCompte.EstPrisEnDAS2
            };
        }

        /// <summary>
        /// Initialise les champs des lignes exercices  
        /// </summary>
        /// <returns>liste de tous les champs de lignes exercice </returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneExercice()
        {
            // This builder fills its list with successive Add calls rather than a collection
            // initializer. The effect is the same: the order of the eight Add calls below fixes
            // the order of the exercise descriptors.
            var listeDesChamps = new List<DescriptionChampCOFTW>();
            // The exercise object serves only as the source of the descriptor properties read just
            // below.
            EchangeCOFTWExercice echangeCOFTWExercice = new EchangeCOFTWExercice();
            // DtDebut and DtFin take the first two positions. DtDeclarationTVA and PeriodiciteTVA
            // take the last two, after Devise.
            listeDesChamps.Add(echangeCOFTWExercice.DtDebut);
            listeDesChamps.Add(echangeCOFTWExercice.DtFin);
            listeDesChamps.Add(echangeCOFTWExercice.DestructionEcriture);
            listeDesChamps.Add(echangeCOFTWExercice.EtatExercice);
            listeDesChamps.Add(echangeCOFTWExercice.NbEcriture);
            listeDesChamps.Add(echangeCOFTWExercice.Devise);
            listeDesChamps.Add(echangeCOFTWExercice.DtDeclarationTVA);
            listeDesChamps.Add(echangeCOFTWExercice.PeriodiciteTVA);
            return listeDesChamps;
        }

        /// <summary>
        /// Initialise les champs de lignes journaux
        /// </summary>
        /// <returns>liste de tous les champs de lignes journal</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneJNL()
        {
            // Journal-line descriptors are appended one at a time. The 15 Add calls below define
            // their order, starting with CodeJournal and LibelleJournal.
            var listeDesChamps = new List<DescriptionChampCOFTW>();
            EchangeCOFTWJournal echangeCOFTWJournal = new EchangeCOFTWJournal();
            listeDesChamps.Add(echangeCOFTWJournal.CodeJournal);
            listeDesChamps.Add(echangeCOFTWJournal.LibelleJournal);
            listeDesChamps.Add(echangeCOFTWJournal.TypeJournal);
            listeDesChamps.Add(echangeCOFTWJournal.ClasseJournal);
            listeDesChamps.Add(echangeCOFTWJournal.TypeExtourne);
            // CompteContrepartie and the two date descriptors come before NumeroPiece. Each one's
            // index in the returned list equals the number of Add calls made before it.
            listeDesChamps.Add(echangeCOFTWJournal.CompteContrepartie);
            listeDesChamps.Add(echangeCOFTWJournal.DateDerniereCloture);
            listeDesChamps.Add(echangeCOFTWJournal.DateMaximaleEcriture);
            listeDesChamps.Add(echangeCOFTWJournal.NumeroPiece);
            // The flag descriptors from EstExtourne to EstArretDateEcheance close the journal
            // list. Adding a new journal field between them would move every later flag down one
            // position.
            listeDesChamps.Add(echangeCOFTWJournal.EstExtourne);
            listeDesChamps.Add(echangeCOFTWJournal.EstIncrementationNumeroPiece);
            listeDesChamps.Add(echangeCOFTWJournal.EstArretNumeroPiece);
            listeDesChamps.Add(echangeCOFTWJournal.EstArretDateFacture);
            listeDesChamps.Add(echangeCOFTWJournal.EstJournalMensuel);
            listeDesChamps.Add(echangeCOFTWJournal.EstArretDateEcheance);
            return listeDesChamps;
        }

        /// <summary>
        /// Initialise les champs de lignes ecriture
        /// </summary>
        /// <returns>liste de tous les champs de lignes ecriture</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneECR()
        {
            // Entry-line builder. The instance is named ecr, but it plays the same role as the
            // source objects in the other builders.
            EchangeCOFTWEcriture ecr = new EchangeCOFTWEcriture();
            // Holds 35 descriptors, beginning with CodeJournal, DtEcri and NoPiece and ending with
            // CodeModeReglement. The caller sees them in exactly this order for LigneEcriture.
            return new List<DescriptionChampCOFTW>
            {
                ecr.CodeJournal,
                ecr.DtEcri,
                ecr.NoPiece,
                ecr.Libelle,
                ecr.DtFacture,
                ecr.SiteCreation,
                ecr.CollaCreation,
                ecr.ProvenanceEcriId,
                ecr.NoOrdre,
                ecr.PossedeExtourne,
                ecr.FlNonModifibale,
                ecr.DtCreation,
                ecr.DtDerniereModif,
                ecr.CodeEcriture,
                ecr.EstEcriSupprimee,
                ecr.CodeDevise,
                ecr.TypeEcriture,
                ecr.EstSaisieLibLibre,
                ecr.CptContrepartie,
                ecr.PossedeCommentaire,
                ecr.NoTransfert,
                ecr.NomFichierImage,
                ecr.PageLutrin,
                ecr.IndexLutrin,
                ecr.TypeDocId,
                ecr.EstExporte,
                ecr.CodeSociete,
                ecr.ModeleSaisieSimplId,
                ecr.ModeReglement,
                ecr.RegistreTVA,
                ecr.HeureDerniereModif,
                ecr.DtValidation,
                ecr.TauxChange,
                ecr.NumeroFacture,
                ecr.CodeModeReglement
            };

        }

        /// <summary>
        /// Initialise les champs de lignes DocUrl
        /// </summary>
        /// <returns>liste de tous les champs de lignes DocUrl</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneDocUrl()
        {
            // Document-link lines are the smallest case in this class: the list has only two
            // descriptors.
            EchangeCOFTWDocumentURL docUrl = new EchangeCOFTWDocumentURL();
            // NomFichier comes first and UrlDocument second. Swapping them swaps their positions
            // in what DefinirDescriptionLigne returns for LigneDocumentURL.
            return new List<DescriptionChampCOFTW>
            {
                docUrl.NomFichier,
                docUrl.UrlDocument
            };

        }

        /// <summary>
        /// Initialise les champs de lignes mvt
        /// </summary>
        /// <returns>liste de tous les champs de lignes mvt</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneMVT()
        {
            // Movement-line descriptors come from EchangeCOFTWMouvement. Some names also appear in
            // the entry-line list, such as CodeDevise, TauxChange, PageLutrin and IndexLutrin, but
            // here they are read from the movement object and sit at their own positions.
            EchangeCOFTWMouvement mvt = new EchangeCOFTWMouvement();
            // Holds 38 descriptors, from Compte to ProvenanceMouvement. The amount pairs keep
            // debit before credit, both for MontantDebit/MontantCredit and for their Devise
            // counterparts.
            return new List<DescriptionChampCOFTW>
            {
                mvt.Compte,
                mvt.Libelle,
                mvt.MontantDebit,
                mvt.MontantCredit,
                mvt.Quantite1,
                mvt.Quantite2,
                mvt.Numero,
                mvt.CodeTVA,
                mvt.CodeTVACpt,
                mvt.PossedeLettrage,
                mvt.CodeLettrage,
                mvt.DtPointage,
                mvt.NbActiMvt,
                mvt.PossedeEcheance,
                mvt.DtDeclTVA,
                mvt.CodeTVA2,
                mvt.CodeTVA3,
                mvt.PageLutrin,
                mvt.IndexLutrin,
                mvt.DtPiece,
                mvt.DtValeur,
                mvt.Date1,
                mvt.Date2,
                mvt.LibelleCpt,
                mvt.FlModifMvt,
                mvt.NoLigneModeleSaisieSimpl,
                mvt.QualifiantMvt,
                mvt.TauxTVA,
                mvt.CodeDevise,
                mvt.MontantDebitDevise,
                mvt.MontantCreditDevise,
                mvt.TauxChange,
                mvt.TauxTVAEquivalence,
                mvt.TauxRetenueSource,
                mvt.TauxDeductionTVA,
                mvt.ClasseEcriture,
                mvt.DateOrigine,
                mvt.ProvenanceMouvement
            };

        }

        /// <summary>
        /// Initialise les champs de lignes echeancemvt
        /// </summary>
        /// <returns>liste de tous les champs de lignes echeancemvt</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneECHMVT()
        {
            // Due-date lines for a movement take their descriptors from a new
            // EchangeCOFTWEcheanceMvt.
            EchangeCOFTWEcheanceMvt echMvt = new EchangeCOFTWEcheanceMvt();
            // Holds 11 descriptors, from Montant to MontantRegle. MontantDevise comes after
            // StatutReglement rather than next to Montant, so its index is 6 (zero-based).
            return new List<DescriptionChampCOFTW>
            {
                echMvt.Montant,
                echMvt.Taux,
                echMvt.DateEcheance,
                echMvt.TypeRgltEcheance,
                echMvt.EstBloquee,
                echMvt.StatutReglement,
                echMvt.MontantDevise,
                echMvt.CodeModeReglement,
                echMvt.CompteReglement,
                echMvt.NumeroReglement,
                echMvt.MontantRegle
            };

        }

        /// <summary>
        /// Initialise les champs de lignes anamvt
        /// </summary>
        /// <returns>liste de tous les champs de lignes anamvt</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneAffANAMVT()
        {
            // Analytic affectations for a movement read five descriptors: CodeActivite,
            // CodeDecoupe, Libelle, Pourcentage, Prorata.
            EchangeCOFTWAnaMvt anaMvt = new EchangeCOFTWAnaMvt();
            // These five names and their order match the account analytic builder below, but the
            // two lists come from different classes. Reordering one does not change the other.
            return new List<DescriptionChampCOFTW>
            {
                anaMvt.CodeActivite,
                anaMvt.CodeDecoupe,
                anaMvt.Libelle,
                anaMvt.Pourcentage,
                anaMvt.Prorata
            };
        }

        /// <summary>
        /// Initialise les champs de lignes anacompte
        /// </summary>
        /// <returns>liste de tous les champs de lignes anacompte</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneAffANACPT()
        {
            // Analytic affectations for an account read the same five property names from
            // EchangeCOFTWAnaCpt.
            EchangeCOFTWAnaCpt anaCpt = new EchangeCOFTWAnaCpt();
            // A caller receives the same names in the same order for LigneAnaCompte as for
            // LigneAnaMvt, with CodeActivite first and Prorata last.
            return new List<DescriptionChampCOFTW>
            {
                anaCpt.CodeActivite,
                anaCpt.CodeDecoupe,
                anaCpt.Libelle,
                anaCpt.Pourcentage,
                anaCpt.Prorata
            };
        }

        /// <summary>
        /// Initialise les champs de lignes tva
        /// </summary>
        /// <returns>liste de tous les champs de lignes tva</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneTVA()
        {
            // VAT-code lines take their descriptors from a new EchangeCOFTWTVA.
            EchangeCOFTWTVA tva = new EchangeCOFTWTVA();
            // Holds 18 descriptors, from Code to Prorata. The validity-date pair keeps
            // DateDebutValiditeCode before DateFinValiditeCode, followed by
            // CodeTVAAutoliquidation.
            return new List<DescriptionChampCOFTW>
            {
                tva.Code,
                tva.Libelle,
                tva.CodeCompte,
                tva.Taux,
                tva.TypeTVA,
                tva.FlgPositionnement,
                tva.CodeEmplacement,
                tva.TVAEncaissement,
                tva.TVA0,
                tva.TauxDeduction,
                tva.ClasseTVA,
                tva.FlgTVAEncaiss,
                tva.CodeTypeOperation,
                tva.CodeTypeTaux,
                tva.DateDebutValiditeCode,
                tva.DateFinValiditeCode,
                tva.CodeTVAAutoliquidation,
                tva.Prorata
            };
        }

        /// <summary>
        /// Initialise les champs de lignes tiers
        /// </summary>
        /// <returns>liste de tous les champs de lignes tiers</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneTiers()
        {
            // The local is named tva here, but it holds an EchangeCOFTWTiers, and every descriptor
            // below is read from that third-party object.
            EchangeCOFTWTiers tva = new EchangeCOFTWTiers();
            // Holds 38 descriptors, from Identifiant1 to Profession. Adresse3 and Telephone2 sit
            // far from Adresse1, Adresse2 and Telephone, so their positions follow this listing
            // rather than any grouping by name.
            return new List<DescriptionChampCOFTW>
            {
                tva.Identifiant1,
                tva.Identifiant2,
                tva.Adresse1,
                tva.Adresse2,
                tva.Pays,
                tva.CodePostal,
                tva.Commune,
                tva.Telephone,
                tva.Fax,
                tva.NumeroTVA,
                tva.NumeroIdentiteFiscale,
                tva.Guichet,
                tva.Etablissement,
                tva.NumeroCompteBancaire,
                tva.ReleveIdentiteBancaire,
                tva.ZoneLibre1,
                tva.ZoneLibre2,
                tva.ZoneLibre3,
                tva.Telephone2,
                tva.PresenceEmail,
                tva.PresenceWeb,
                tva.Domiciliation,
                tva.Siret,
                tva.Region,
                tva.Adresse3,
                tva.Interlocuteur,
                tva.Representant,
                tva.Secteur,
                tva.CodeBIC,
                tva.IBAN,
                tva.TitulaireCompte,
                tva.CodeTiers,
                tva.RoleTiers,
                tva.NatureTiers,
                tva.Insee,
                tva.InterlocuteurPrenom,
                tva.NomCommercial,
                tva.Profession
            };
        }

        /// <summary>
        /// Initialise les champs de lignes tiersBQ
        /// </summary>
        /// <returns>liste de tous les champs de lignes tiersBQ</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneTiersBQ()
        {
            // Bank lines for a third party read from EchangeCOFTWTiersBQ, again through a local
            // named tva.
            EchangeCOFTWTiersBQ tva = new EchangeCOFTWTiersBQ();
            // Holds 11 descriptors. Several names are shared with the third-party list, but the
            // order differs: here Etablissement comes before Guichet, whereas the third-party list
            // puts Guichet first.
            return new List<DescriptionChampCOFTW>
            {
                tva.Etablissement,
                tva.Guichet,
                tva.NumeroCompteBancaire,
                tva.CleRIB,
                tva.Domiciliation,
                tva.CodeBIC,
                tva.IBAN,
                tva.TitulaireCompte,
                tva.CompteBancaireDefaut,
                tva.LibelleCompte,
                tva.CodePays
            };
        }

        /// <summary>
        /// Initialise les champs de lignes lettrage
        /// </summary>
        /// <returns>liste de tous les champs de lignes lettrage</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneLettrage()
        {
            // Lettering-line descriptors come from a new EchangeCOFTWLettrage.
            EchangeCOFTWLettrage lettrage = new EchangeCOFTWLettrage();
            // Holds 12 descriptors, from RefExo to DateValeur. MontantDebit precedes
            // MontantCredit, and CodeLettre follows both amounts.
            return new List<DescriptionChampCOFTW>
            {
                lettrage.RefExo,
                lettrage.CodeSite,
                lettrage.CodeUtilisateur,
                lettrage.CodeEmetteur,
                lettrage.CodeEcriture,
                lettrage.DateCreationEcriture,
                lettrage.NumeroLigne,
                lettrage.CompteLettre,
                lettrage.MontantDebit,
                lettrage.MontantCredit,
                lettrage.CodeLettre,
                lettrage.DateValeur
            };
        }

        /// <summary>
        /// Initialise les champs de lignes pointage
        /// </summary>
        /// <returns>liste de tous les champs de lignes pointage</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLignePointage()
        {
            // Like the exercise builder, this one appends with Add calls, and
            // DefinirDescriptionLigne returns this list object directly rather than copying it.
            var listeDesChamps = new List<DescriptionChampCOFTW>();
            EchangeCOFTWPointage echangeCOFTWPointage = new EchangeCOFTWPointage();
            // The 11 Add calls fix the order: identifiers first (CodeSite, CodeUtilisateur,
            // CodeEmetteur, NoOrdre), then DtCreation, NoLigne and ComptePointe, then the debit
            // and credit amounts, then DtPointage and DtModif.
            listeDesChamps.Add(echangeCOFTWPointage.CodeSite);
            listeDesChamps.Add(echangeCOFTWPointage.CodeUtilisateur);
            listeDesChamps.Add(echangeCOFTWPointage.CodeEmetteur);
            listeDesChamps.Add(echangeCOFTWPointage.NoOrdre);
            listeDesChamps.Add(echangeCOFTWPointage.DtCreation);
            listeDesChamps.Add(echangeCOFTWPointage.NoLigne);
            listeDesChamps.Add(echangeCOFTWPointage.ComptePointe);
            listeDesChamps.Add(echangeCOFTWPointage.MontantDebit);
            listeDesChamps.Add(echangeCOFTWPointage.MontantCredit);
            listeDesChamps.Add(echangeCOFTWPointage.DtPointage);
            listeDesChamps.Add(echangeCOFTWPointage.DtModif);
            return listeDesChamps;
        }

        /// <summary>
        /// Initialise les champs de lignes Activite (Pour le cas des échanges prestataire)
        /// </summary>
        /// <returns>liste de tous les champs de lignes Activite (Pour le cas des échanges prestataire)</returns>
        private static List<DescriptionChampCOFTW> DonnerListeChampLigneAnaActivite()
        {
            // Activity lines read their descriptors from a new EchangeCOFTWAnaActivite.
            EchangeCOFTWAnaActivite anaActivite = new EchangeCOFTWAnaActivite();
            // Holds 34 descriptors. ActiviteReference sits between NbUniteQuantiteSuppl8 and
            // NbUniteQuantiteSuppl9, so the supplementary quantities 9 to 18 occupy positions 25
            // to 34 (one-based), not 24 to 33. Moving ActiviteReference would shift all ten of
            // them.
            return new List<DescriptionChampCOFTW>
            {
                anaActivite.CodeActi,
                anaActivite.DecoupeActi,
                anaActivite.Libelle,
                anaActivite.Filer,
                anaActivite.Unite1,
                anaActivite.NbUnite1,
                anaActivite.CalculAutoSousActi1,
                anaActivite.Unite2,
                anaActivite.NbUnite2,
                anaActivite.CalculAutoSousActi2,
                anaActivite.EstAffectable,
                anaActivite.Groupe,
                anaActivite.SousActivite,
                anaActivite.RepriseGroupesSousActivites,
                anaActivite.NbActivitesLiees,
                anaActivite.NbUniteQuantiteSuppl1,
                anaActivite.NbUniteQuantiteSuppl2,
                anaActivite.NbUniteQuantiteSuppl3,
                anaActivite.NbUniteQuantiteSuppl4,
                anaActivite.NbUniteQuantiteSuppl5,
                anaActivite.NbUniteQuantiteSuppl6,
                anaActivite.NbUniteQuantiteSuppl7,
                anaActivite.NbUniteQuantiteSuppl8,
                anaActivite.ActiviteReference,
                anaActivite.NbUniteQuantiteSuppl9,
                anaActivite.NbUniteQuantiteSuppl10,
                anaActivite.NbUniteQuantiteSuppl11,
                anaActivite.NbUniteQuantiteSuppl12,
                anaActivite.NbUniteQuantiteSuppl13,
                anaActivite.NbUniteQuantiteSuppl14,
                anaActivite.NbUniteQuantiteSuppl15,
                anaActivite.NbUniteQuantiteSuppl16,
                anaActivite.NbUniteQuantiteSuppl17,
                anaActivite.NbUniteQuantiteSuppl18
            };
        }
    }
}
