using System;
using System.Collections.Generic;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
    /// <summary>
    /// Reads BAN files line by line: type 1 lines give operations and movements, type 2 add labels
    /// to the current operation, type 3 add analytic allocations to the current movement.
    /// </summary>
    public class InterpreteurFormatBan : InterpreteurFormatReleveBancaireBase
    {
        #region Constantes

        /// <summary>
        /// Constante associé au enregistrement de type 0 du fichier BAN
        /// </summary>
        const string LIGNETYPE0 = "0";

        /// <summary>
        /// Constante associé au enregistrement de type 1 du fichier BAN
        /// </summary>
        const string LIGNETYPE1 = "1";

        /// <summary>
        /// Constante associé au enregistrement de type 2 du fichier BAN
        /// </summary>
        const string LIGNETYPE2 = "2";

        /// <summary>
        /// Constante associé au enregistrement de type 3 du fichier BAN
        /// </summary>
        const string LIGNETYPE3 = "3";

        #endregion

        /// <summary>
        /// Ligne du fichier en cours de lecture
        /// </summary>
        private string _ligneCourante;

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public InterpreteurFormatBan()
        {
        }

        /// <summary>
        /// Méthode servant pour l'interprétation du fichier. Chaque implémentation héritant de cette classe doit définir ce comportement
        /// </summary>
        /// <param name="flux">Flux du fichier</param>
        protected override IEnumerable<IReleveBancaire> InterpreterFichierInterne(StreamReader flux)
        {
            // Initial relevé with inverted date bounds so that the first operation date becomes
            // both the old and new balance date. It is never added to the result list.
            ReleveBancaireImportBan releveCourant = new ReleveBancaireImportBan();
            releveCourant.DateAncienSolde = DateTime.MaxValue;
            releveCourant.DateNouveauSolde = DateTime.MinValue;
            releveCourant.ListeOperation = new List<IOperationReleveBancaire>();

            OperationReleveBancaireImportBan operationCourante = null;
            MouvementReleveBancaireImportBan mouvementCourant = null, mvtODCourant = null;
            bool fichierFin = false;
            String[] donneesLigneCourante = null;

            do
            {
                // Only the first line is read here; later lines are read at the end of the loop,
                // so the version check runs once, on the first line of the file.
                if (StringHelper.IsNullOrEmpty(_ligneCourante))
                {
                    _ligneCourante = flux.ReadLine();
                    mvtODCourant = null;

                    donneesLigneCourante = _ligneCourante.Split(';');

                    // The version field must be exactly 8 characters, since CreerVersionFichier
                    // cuts it by fixed positions. A first line with no ';' throws on index 1
                    // instead of reporting an error.
                    if (StringHelper.IsNullOrEmpty(donneesLigneCourante[1]) || donneesLigneCourante[1].Length != 8)
                    {
                        BrInterpreteur.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, Lanlavik.Compta.Common.BusinessErrorResCompta.ImportReleveBancaire.FichierNumeroVersionIncorrect);
                        break;
                    }

                    Version versionFichier, versionLogicielleActuelle = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                    if (!Version.TryParse(CreerVersionFichier(donneesLigneCourante[1]), out versionFichier))
                    {
                        BrInterpreteur.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, Lanlavik.Compta.Common.BusinessErrorResCompta.ImportReleveBancaire.FichierNumeroVersionIncorrect);
                        break;
                    }

                    // Accepted range: at least 10.20.000 and no newer than the running assembly
                    // version. For example, "01020000" becomes "010.20.000" and passes the lower
                    // bound.
                    if (versionFichier.CompareTo(new Version("10.20.000")) < 0 || versionFichier.CompareTo(versionLogicielleActuelle) > 0)
                    {
                        BrInterpreteur.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, Lanlavik.Compta.Common.BusinessErrorResCompta.ImportReleveBancaire.NumeroVersionIncorrect, versionFichier.ToString());
                        break;
                    }
                }

                switch (donneesLigneCourante[0])
                {
                    case LIGNETYPE0:
                        break;

                    case LIGNETYPE1:
                        // A temporary relevé built only to look up an existing one with the same
                        // establishment, branch and account, so one file can hold several accounts
                        // and repeated ones are merged.
                        ReleveBancaireImportBan nouveauReleve = new ReleveBancaireImportBan();
                        nouveauReleve.CodeEtablissement = donneesLigneCourante[1];
                        nouveauReleve.CodeGuichet = donneesLigneCourante[2];
                        nouveauReleve.NumeroCompte = donneesLigneCourante[3];

                        ReleveBancaireImportBan releveExiste = ReleveBancaireExiste(nouveauReleve);

                        if (releveExiste != null)
                        {
                            releveCourant = releveExiste;
                        }
                        else
                        {
                            releveCourant = new ReleveBancaireImportBan();
                            releveCourant.DateAncienSolde = DateTime.MaxValue;
                            releveCourant.DateNouveauSolde = DateTime.MinValue;
                            releveCourant.CodeEtablissement = donneesLigneCourante[1];
                            releveCourant.CodeGuichet = donneesLigneCourante[2];
                            releveCourant.NumeroCompte = donneesLigneCourante[3];
                            _listeReleveBancaire.Add(releveCourant);
                        }

                        // Field 5 equal to "1" starts a new operation; otherwise the line adds a
                        // movement to the operation already in progress.
                        if (Equals(donneesLigneCourante[5], "1"))
                        {
                            operationCourante = CreerOperation(donneesLigneCourante);
                            if (releveCourant.ListeOperation == null)
                                releveCourant.ListeOperation = new List<IOperationReleveBancaire>();
                            releveCourant.ListeOperation.Add(operationCourante);
                        }

                        // operationCourante is null before the first operation, or when
                        // CreerOperation failed, and in that case the line is skipped.
                        if (operationCourante != null)
                        {
                            if (donneesLigneCourante.Length >= 14)
                            {
                                // The movement is built only with at least 14 fields, but
                                // CreerMouvement itself requires 15 and records an error below
                                // that.
                                mouvementCourant = CreerMouvement(donneesLigneCourante, operationCourante.MontantDebit, operationCourante.MontantCredit);

                                if (mouvementCourant != null)
                                {
                                    mouvementCourant.OperationReleveId = operationCourante.Id;
                                    operationCourante.ListeMouvement.Add(mouvementCourant);
                                    // Remembers the last movement so that following type 3 lines
                                    // attach to it. It is cleared only on the first read, not per
                                    // line.
                                    mvtODCourant = mouvementCourant;
                                }
                            }

                            // Widens the relevé period to cover every operation date seen for this
                            // account.
                            if (DateHelper.IsLessThan(operationCourante.DateOperation, releveCourant.DateAncienSolde))
                                releveCourant.DateAncienSolde = operationCourante.DateOperation;

                            if (DateHelper.IsGreaterThan(operationCourante.DateOperation, releveCourant.DateNouveauSolde))
                                releveCourant.DateNouveauSolde = operationCourante.DateOperation;
                        }
                        break;

                    case LIGNETYPE2:
                        // A type 2 line before any operation is ignored silently.
                        if (operationCourante != null && operationCourante.ListeLibelle != null)
                        {
                            CompleterLibelleSurOperation(donneesLigneCourante, operationCourante);
                        }
                        break;

                    case LIGNETYPE3:
                        if (operationCourante != null && mvtODCourant != null)
                        {
                            CompleterAffectationAnalytique(donneesLigneCourante, mvtODCourant);
                        }
                        break;

                    default:
                        break;
                }

                // An empty line ends reading, like the end of the stream, so lines after a blank
                // one are never processed.
                fichierFin = StringHelper.IsNullOrEmpty(_ligneCourante = flux.ReadLine());

                if (_ligneCourante != null)
                    donneesLigneCourante = _ligneCourante.Split(';');
            }
            while (BrInterpreteur.IsSuccess && !fichierFin);

            // Results are produced only if no error was recorded, so a single bad line discards
            // every relevé in the file.
            if (BrInterpreteur.IsSuccess)
            {
                foreach (IReleveBancaire releve in _listeReleveBancaire)
                {
                    yield return releve;
                }
            }
        }

        /// <summary>
        /// Méthode permettant de créer un mouvement d'opération d'un relevé bancaire
        /// </summary>
        /// <param name="donnees">Les données de la ligne</param>
        /// <param name="montantDebitOperation">MontantDebit de l'opération</param>
        /// <param name="montantCreditOperation">MontantCredit de l'opération</param>
        /// <returns>L'objet créé si pas d'erreur, null sinon</returns>
        private MouvementReleveBancaireImportBan CreerMouvement(String[] donnees, decimal? montantDebitOperation, decimal? montantCreditOperation)
        {
            MouvementReleveBancaireImportBan nouveauMouvement = null;

            // Fewer than 15 fields is a format error. Between 15 and 24 fields the movement
            // carries only its label, with no account, amounts or VAT.
            if (donnees.Length >= 15)
            {
                // Labels are adapted to 30 characters instead of being rejected, while the fields
                // after it make the import fail.
                ValidationChamp.AdaptationAlphaCaractere(donnees[14], 30);
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[12], 10));

                if (BrInterpreteur.IsSuccess)
                {
                    nouveauMouvement = new MouvementReleveBancaireImportBan();
                    nouveauMouvement.Libelle = donnees[14];

                    if (donnees.Length >= 25)
                    {
                        BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[17], 10));
                        BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[19], 2));
                        BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[21], 10));
                        BrInterpreteur.Merge(ValidationChamp.ValidationFormatDecimal(donnees[18], 9, 2));
                        BrInterpreteur.Merge(ValidationChamp.ValidationFormatDecimal(donnees[20], 9, 2));
                        BrInterpreteur.Merge(ValidationChamp.ValidationFormatDecimal(donnees[23], 7, 4));
                        BrInterpreteur.Merge(ValidationChamp.ValidationFormatDecimal(donnees[24], 7, 4));

                        if (!BrInterpreteur.IsSuccess)
                            return null;

                        nouveauMouvement.NumeroCompte = donnees[17];
                        // The HT amount is set before the VAT amount on purpose, because
                        // RemplirMontantTVA reads MontantHT and CodeTVA.
                        RemplirMontantHT(montantDebitOperation, montantCreditOperation, nouveauMouvement, donnees[18]);
                        nouveauMouvement.CodeTVA = donnees[19];
                        RemplirMontantTVA(nouveauMouvement, donnees[20]);
                        nouveauMouvement.Quantite1 = DecimalHelper.ConvertStringToDecimal(donnees[23]);
                        nouveauMouvement.Quantite2 = DecimalHelper.ConvertStringToDecimal(donnees[24]);

                        if (!String.IsNullOrWhiteSpace(donnees[12]))
                            nouveauMouvement.Numero = donnees[12];
                    }
                }
            }
            else
            {
                BrInterpreteur.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, Lanlavik.Compta.Common.BusinessErrorResCompta.ImportReleveBancaire.FichierFormatIncorrect);
            }

            return nouveauMouvement;
        }

        /// <summary>
        /// Méthode permettant de créer une opération d'un relevé bancaire
        /// </summary>
        /// <param name="donnees">Les données de la ligne</param>
        /// <returns>L'objet créé si pas d'erreur, null sinon</returns>
        private OperationReleveBancaireImportBan CreerOperation(String[] donnees)
        {
            OperationReleveBancaireImportBan operationCreee = null;

            // 17 fields are needed because fields up to index 16, the identifier, are read.
            if (donnees.Length >= 17)
            {
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[1], 5));
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[2], 5));
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[3], 20));
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[8], 3));
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[11], 2));
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[12], 10));
                ValidationChamp.AdaptationAlphaCaractere(donnees[13], 30);
                ValidationChamp.AdaptationAlphaCaractere(donnees[14], 30);
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[16], 32));
                BrInterpreteur.Merge(ValidationChamp.ValidationFormatDecimal(donnees[9], 9, 2));
                BrInterpreteur.Merge(ValidationChamp.ValidationFormatDecimal(donnees[10], 9, 2));

                if (!BrInterpreteur.IsSuccess)
                    return null;

                operationCreee = new OperationReleveBancaireImportBan();
                operationCreee.ListeLibelle = new List<LibelleReleveBancaire>();
                operationCreee.ListeMouvement = new List<MouvementReleveBancaireImportBan>();
                operationCreee.Id = Guid.NewGuid();
                // A missing or unreadable operation date becomes DateTime.MinValue, which then
                // takes part in the period bounds.
                operationCreee.DateOperation = TransformerDate(donnees[6]).GetValueOrDefault();

                if(!string.IsNullOrEmpty(donnees[7]))
                {
                    operationCreee.DateValeur = TransformerDate(donnees[7]);
                }

                operationCreee.LibelleEnTete = donnees[13];
                operationCreee.CodeOperation = donnees[11];
                operationCreee.Identifiant = donnees[16];

                RemplirMontantOperation(operationCreee, donnees[9], donnees[10]);

                // The piece number, invoice date and validity flag are read only when there are at
                // least 28 fields.
                if (donnees.Length >= 28)
                {
                    BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[21], 10));
                    BrInterpreteur.Merge(ValidationChamp.ValidationFormatDecimal(donnees[27], 1, 0));

                    if (!BrInterpreteur.IsSuccess)
                        return null;

                    operationCreee.NumeroPiece = donnees[21];

                    if (!string.IsNullOrEmpty(donnees[22]))
                    {
                        operationCreee.DateFacture = TransformerDate(donnees[22]).GetValueOrDefault();
                    }
                    // The operation is valid only when field 27 equals 1; any other value, or
                    // none, gives false.
                    operationCreee.EstValide = DecimalHelper.ConvertStringToDecimal(donnees[27]) == 1;
                }

                // The header label is always order 0; type 2 lines then use the list count as
                // their order.
                var libelleOperationRelevee = new LibelleReleveBancaire
                {
                    Libelle = donnees[13],
                    OperationReleveBancaireId = operationCreee.Id,
                    Ordre = 0
                };

                AjouterDansListe(operationCreee.ListeLibelle, libelleOperationRelevee);
            }
            else
            {
                BrInterpreteur.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, Lanlavik.Compta.Common.BusinessErrorResCompta.ImportReleveBancaire.FichierFormatIncorrect);
            }

            return operationCreee;
        }

        /// <summary>
        /// Méthode permettant de compléter le libellé d'une opération bancaire
        /// </summary>
        /// <param name="donnees">Les données de la ligne</param>
        /// <param name="operation">Objet qui représente l'opération</param>
        private void CompleterLibelleSurOperation(String[] donnees, OperationReleveBancaireImportBan operation)
        {
            if (donnees.Length >= 2)
            {
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[1], 40));

                if (!BrInterpreteur.IsSuccess)
                    return;

                var libelleOperationRelevee = new LibelleReleveBancaire
                {
                    Libelle = donnees[1], OperationReleveBancaireId = operation.Id, Ordre = operation.ListeLibelle.Count
                };

                AjouterDansListe(operation.ListeLibelle, libelleOperationRelevee);
            }
            else
            {
                BrInterpreteur.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, Lanlavik.Compta.Common.BusinessErrorResCompta.ImportReleveBancaire.FichierFormatIncorrect);
            }
        }

        /// <summary>
        /// Méthode permettant de compléter les affectations analytiques
        /// </summary>
        /// <param name="donnees">Les données de la ligne</param>
        /// <param name="mouvement">Objet qui représente le mouvement</param>
        private void CompleterAffectationAnalytique(String[] donnees, MouvementReleveBancaireImportBan mouvement)
        {
            if (donnees.Length >= 6)
            {
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[1], 6));
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[2], 2));
                BrInterpreteur.Merge(ValidationChamp.ValidationAlphaCaractere(donnees[3], 40));
                // The percentage allows 4 integer digits and 5 decimals; the prorata flag is a
                // single digit where only "1" means true.
                BrInterpreteur.Merge(ValidationChamp.ValidationFormatDecimal(donnees[4], 4, 5));
                BrInterpreteur.Merge(ValidationChamp.ValidationFormatDecimal(donnees[5], 1, 0));

                if (!BrInterpreteur.IsSuccess)
                    return;

                AnalytiqueReleveBancaireImportBan analytique = new AnalytiqueReleveBancaireImportBan();
                analytique.CodeActivite = donnees[1];
                analytique.CodeDecoupe = donnees[2];
                analytique.Libelle = donnees[3];
                analytique.Pourcentage = DecimalHelper.ConvertStringToDecimal(donnees[4]);

                if (String.Equals(donnees[5], "1"))
                    analytique.EstProrata = true;
                else
                    analytique.EstProrata = false;

                if (mouvement.ListeAffectationAnalytique == null)
                    mouvement.ListeAffectationAnalytique = new List<AnalytiqueReleveBancaireImportBan>();

                mouvement.ListeAffectationAnalytique.Add(analytique);
            }
            else
            {
                BrInterpreteur.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, Lanlavik.Compta.Common.BusinessErrorResCompta.ImportReleveBancaire.FichierFormatIncorrect);
            }
        }

        /// <summary>
        /// Méthode permettant de vérifier qu'un relevé existe déjà 
        /// </summary>
        /// <param name="releveATester">Le relevé à tester</param>
        /// <returns>Le relevé avec le compte correspondant s'il existe, null sinon</returns>
        private ReleveBancaireImportBan ReleveBancaireExiste(IReleveBancaire releveATester)
        {
            ReleveBancaireImportBan releveExistant = null;

            foreach (ReleveBancaireImportBan releve in _listeReleveBancaire)
            {
                if (String.Equals(releve.CodeEtablissement, releveATester.CodeEtablissement)
                    && String.Equals(releve.CodeGuichet, releveATester.CodeGuichet)
                    && String.Equals(releve.NumeroCompte, releveATester.NumeroCompte))
                {
                    releveExistant = releve;
                    break;
                }
            }

            return releveExistant;
        }

        /// <summary>
        /// Méthode qui ajoute un libellé dans une liste s'il n'est pas vide ou null
        /// </summary>
        /// <param name="listeLibelleReleveBancaire">Liste des libellé où ajouter le libelle</param>
        /// <param name="libelle">Libelle</param>
        private static void AjouterDansListe(List<LibelleReleveBancaire> listeLibelleReleveBancaire, LibelleReleveBancaire libelle)
        {
            if (listeLibelleReleveBancaire != null && libelle != null && !string.IsNullOrWhiteSpace(libelle.Libelle))
                listeLibelleReleveBancaire.Add(libelle);
        }

        /// <summary>
        /// Créer un objet de type version à partir d'un contenu de fichier
        /// </summary>
        /// <param name="numeroVersionFichier">Le numéro de version du contenu du fichier</param>
        /// <returns><see cref="string"/> représentant une version</returns>
        private static string CreerVersionFichier(string numeroVersionFichier)
        {
            // Format attendu sur 8 caractères contigus : ***.**.***
            string resultat = string.Empty;

            // les deux caractères suivants
            var releaseNumber = numeroVersionFichier.Substring(3, 2);

            // les trois premiers caractères
            var majorVersion = numeroVersionFichier.Substring(0, 3);

            // les deux caractères suivants
            var minorVersion = numeroVersionFichier.Substring(5, 2);

            // le dernier caractère
            var buildVersion = numeroVersionFichier.Substring(7, 1);

            // The build character is appended to the minor part with no dot, giving three parts:
            // "01020000" becomes "010.20.000".
            resultat = majorVersion + "." +
                       releaseNumber + "." +
                       minorVersion + buildVersion;

            return resultat;
        }

        /// <summary>
        /// Remplir le montant TVA d'un mouvement de relevé bancaire
        /// </summary>
        /// <param name="mouvement">Le mouvement correspondant</param>
        /// <param name="montantTVA">Ce qui a été récupéré du fichier</param>
        private static void RemplirMontantTVA(MouvementReleveBancaireImportBan mouvement, string montantTVA)
        {
            decimal? montant = DecimalHelper.ConvertStringToDecimal(montantTVA);

            if (montant != null)
            {
                // A non-zero VAT is always kept. A zero VAT is kept only when there is a non-zero
                // HT and a VAT code, so otherwise it stays null.
                if (montant.Value != 0)
                {
                    mouvement.MontantTVA = montant;
                }
                else if (mouvement.MontantHT != 0 && !String.IsNullOrWhiteSpace(mouvement.CodeTVA))
                {
                    mouvement.MontantTVA = montant;
                }
            }
        }

        /// <summary>
        /// Remplir le montant HT d'un mouvement de relevé bancaire
        /// </summary>
        /// <param name="montantDebitOperation">Le montant débit de l'opération de relevé bancaire</param>
        /// <param name="montantCreditOperation">Le montant crédit de l'opération de relevé bancaire</param>
        /// <param name="mouvement">Le mouvement correspondant</param>
        /// <param name="montantHT">Ce qui a été récupéré du fichier</param>
        private static void RemplirMontantHT(decimal? montantDebitOperation, decimal? montantCreditOperation, MouvementReleveBancaireImportBan mouvement, string montantHT)
        {
            decimal? montant = DecimalHelper.ConvertStringToDecimal(montantHT);

            if (montant != null)
            {
                // A zero HT is kept only when one of the operation amounts is exactly zero;
                // otherwise it stays null.
                if (montant.Value != 0)
                {
                    mouvement.MontantHT = montant;
                }
                else if (montantDebitOperation == 0 || montantCreditOperation == 0)
                {
                    mouvement.MontantHT = montant;
                }
            }
        }

        /// <summary>
        /// Remplir les montants débit crédit de l'opération
        /// </summary>
        /// <param name="operation">L'opération</param>
        /// <param name="montantDebit">Ce qui a été récupéré du fichier</param>
        /// <param name="montantCredit">Ce qui a été récupéré du fichier</param>
        private static void RemplirMontantOperation(OperationReleveBancaireImportBan operation, string montantDebit, string montantCredit)
        {
            // Debit has priority: a non-zero debit sets only the debit. A debit whose value is
            // zero, whatever its formatting, counts as zero.
            if (!String.IsNullOrEmpty(montantDebit) && DecimalHelper.ConvertStringToDecimal(montantDebit) != 0)
            {
                operation.MontantDebit = DecimalHelper.ConvertStringToDecimal(montantDebit);
                operation.MontantCredit = null;
            }
            else if (!String.IsNullOrEmpty(montantCredit) && !string.Equals(montantCredit, "0"))
            {
                operation.MontantDebit = null;
                operation.MontantCredit = DecimalHelper.ConvertStringToDecimal(montantCredit);
            }
            else if (string.Equals(montantCredit, "0"))
            {
                operation.MontantDebit = null;
                operation.MontantCredit = new decimal();
            }
            else
            {
                // Both amounts missing or zero: it falls back to a debit of zero.
                operation.MontantDebit = new decimal();
                operation.MontantCredit = null;
            }
        }

        #region Méthodes protégés (à redéfinir si nécessaire)

        /// <summary>
        /// Méthode permettant de vérifier que le type du fichier est bien celui attendu
        /// </summary>
        /// <param name="flux">Flux du fichier</param>
        /// <returns>True si le fichier correspond au format, false sinon</returns>
        protected override bool EstDuFormatInterne(StreamReader flux)
        {
            bool formatAccepte = false;

            String ligneATester = flux.ReadLine();

            // The format is recognised only by a first line starting with "0;". An empty stream
            // gives null here, which is then not of this format.
            if (ligneATester != null && ligneATester.Length >= 2 && String.Equals(ligneATester.Substring(0, 2), "0;"))
                formatAccepte = true;

            return formatAccepte;
        }

        /// <summary>
        /// Méthode permettant de vérifier que le contenu du fichier est correct. Chaque implémentation implémentant cette classe doit définir ce comportement.
        /// </summary>
        /// <param name="flux">Flux du fichier</param>
        /// <returns>True si le fichier est correction, false sinon</returns>
        protected override bool EstContenuFichierCorrectInterne(StreamReader flux)
        {
            // No content check is done here; validation happens while the file is interpreted.
            return true;
        }
        #endregion

        /// <summary>
        /// Tableau contenant tous les relevés bancaire du fichier
        /// </summary>
        private List<IReleveBancaire> _listeReleveBancaire = new List<IReleveBancaire>();
    }
}
