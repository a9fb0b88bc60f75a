using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX.Parseur;
using Lanlavik.Compta.Common;
using static Lanlavik.Compta.Common.BusinessErrorResCompta;
using Lanlavik.Data;
using static Lanlavik.Constants;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX
{
    /// <summary>
    /// Reads OFX files. Each account with at least one transaction becomes one statement.
    /// </summary>
    public class InterpreteurFormatOfx : InterpreteurFormatReleveBancaireBase
    {
        private const string _qualifiantLibelleReleveCodeLibelle = "LIB";

        /// <summary>
        /// Indique si le fichier doit subir une opération de nettoyage afin de le conformer au format attendu
        /// </summary>        
        public override bool DoitEffectuerNettoyageListeOperations
        {
            // OFX statements always go through the operation clean-up step.
            get { return true; }
        }

        /// <summary>
        /// Interprete le fichier afin de le convertir en liste de relevés bancaires
        /// </summary>
        /// <param name="flux">Le fichier</param>
        /// <returns>Une liste de relevés bancaires</returns>
        protected override IEnumerable<IReleveBancaire> InterpreterFichierInterne(StreamReader flux)
        {
            var resultDocumentOfx = ParserFichierOFX(flux);
            // If parsing failed, the document is null and the error is already in BrInterpreteur,
            // so nothing is yielded.
            if (!BrInterpreteur.IsSuccess)
            {
                yield break;
            }
            // The transformation may record size errors and return a partial list. The second
            // check makes sure that list is dropped.
            var listeReleveBancaireOfx = TransformationOfxDocumentEnReleveBancaireOfx(resultDocumentOfx);
            if (BrInterpreteur.IsSuccess)
            {
                foreach (var releveBancaireOfx in listeReleveBancaireOfx)
                {
                    yield return releveBancaireOfx;
                }
            }
        }

        /// <summary>
        /// Vérifie que le flux est au format OFX
        /// </summary>
        /// <param name="flux">Le flux</param>
        /// <returns>Est au format</returns>
        protected override bool EstDuFormatInterne(StreamReader flux)
        {
            bool estOfxFormat = false;
            string contenu = flux.ReadToEnd();

            //Le fichier est considere au format ofx si est contient 
            //une balise ouvrante.
            Match match = Regex.Match(contenu, @"<[^?]", RegexOptions.None, RegexDefaultMatchTimeout);
            // The first tag that is not a processing instruction must read "<OFX>" once CR and LF
            // are removed. This needs five characters after the match.
            if (match.Success && (contenu.Substring(match.Index, 5).Replace("\n", string.Empty).Replace("\r", string.Empty) == "<OFX>"))
            {
                estOfxFormat = true;
            }

            return estOfxFormat;
        }

        /// <summary>
        /// Vérifie que le contenu du fichier de l'import n'est pas vide
        /// </summary>
        /// <param name="flux">Le flux</param>
        /// <returns>True si le contenu est correct, False sinon.</returns>
        protected override bool EstContenuFichierCorrectInterne(StreamReader flux)
        {
            return true;
        }

        /// <summary>
        /// Permet le parsage d'un fichier au format .OFX et retourne un OfxDocument en cas de succès.
        /// </summary>
        /// <param name="flux">StreamReader du fichier à parser.</param>
        /// <returns>Retourne un OfxDocument contenant les informations du fichier .OFX en cas de succès.</returns>
        private OfxDocument ParserFichierOFX(StreamReader flux)
        {
            OfxDocument ofxDocument = null;
            try
            {
                ofxDocument = OfxDocumentParser.Import(flux);
            }
            catch (OfxParseException e)
            {
                // This exact parser message gets the OFX-specific error. Any other message is
                // passed on as a complement.
                if (e.Message == "Pas de balise OFX")
                {
                    BrInterpreteur.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, ImportReleveBancaire.FichierFormatOfxIncorrect);
                }
                else
                {
                    BrInterpreteur.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, ImportReleveBancaire.FichierFormatIncorrectComplement, e.Message);
                }
            }

            return ofxDocument;
        }

        /// <summary>
        /// Méthode effectuant la transformation d'un OfxDocument en liste de ReleveBanciare au format ofx afin de pouvoir les sauvegarder plus tard.
        /// </summary>
        private List<ReleveBancaireImportOfx> TransformationOfxDocumentEnReleveBancaireOfx(OfxDocument ofxDocument)
        {
            var releveBancaireImportOfxListe = new List<ReleveBancaireImportOfx>();
            ReleveBancaireImportOfx releveOfx = null;
            
            foreach (var accountOfx in ofxDocument.AccountList)
            {
                // For card accounts, leading non-digits are stripped before sizes are checked.
                if (accountOfx.AccountType == Parseur.AccountType.CC)
                {
                    accountOfx.AccountId = RetaillerNumeroCarte(accountOfx.AccountId);
                }

                // Sizes are checked before any statement is built for this account.
                BrInterpreteur.Merge(VerifierTailleChampsReveleBancaire(accountOfx));
                    // valide bien la taille.

                if (!BrInterpreteur.IsSuccess)
                {
                    // Stops at the first account that fails. The caller discards whatever was
                    // built so far.
                    return releveBancaireImportOfxListe;
                }

                // Accounts without transactions produce no statement.
                if (accountOfx.TransactionList.Count >= 1)
                {
                    // Spaces are removed, the result is cut to 11 characters, then zero-padded on
                    // the left. For example, "12 345" becomes "00000012345".
                    releveOfx = new ReleveBancaireImportOfx { NumeroCompte = accountOfx.AccountId.Replace(" ", string.Empty).Tronquer(11) };
                    releveOfx.NumeroCompte = releveOfx.NumeroCompte.PadLeft(11, '0');
                    if (accountOfx.AccountType == Parseur.AccountType.CC)
                    {
                        // Card accounts have no bank or branch, so fixed codes are used instead.
                        releveOfx.CodeEtablissement = "99999";
                        releveOfx.CodeGuichet = "99999";
                    }
                    else
                    {
                        releveOfx.CodeEtablissement = accountOfx.BankId;
                        releveOfx.CodeGuichet = accountOfx.BranchId;
                    }
                    releveOfx.DateAncienSolde = accountOfx.StatementStart;
                    releveOfx.DateNouveauSolde = accountOfx.StatementEnd;
                    //On alimente la liste d'opération du relevé bancaire
                    releveOfx.ListeOperation = new List<IOperationReleveBancaire>();
                    foreach (Transaction transaction in accountOfx.TransactionList)
                    {
                        releveOfx.ListeOperation.Add(ConstruireOperation(transaction));
                    }                    
                    releveBancaireImportOfxListe.Add(releveOfx);
                }
            }
            
            return releveBancaireImportOfxListe;
        }

        private static OperationReleveBancaireImportOfx ConstruireOperation(Transaction transaction)
        {
            var operation = new OperationReleveBancaireImportOfx
            {
                Id = System.Guid.NewGuid(),
                CodeOperation = transaction.TransactionCode,
                DateOperation = transaction.Date,
                ListeLibelleRB = new List<LibelleReleveBancaire>(),
                Identifiant = transaction.TransactionId.TrimEtTronquerDebutChaine(30),
                ListeMouvement = new List<MouvementReleveBancaireFormatOfx>()
            };

            if (!string.IsNullOrWhiteSpace(operation.Identifiant))
            {
                operation.Identifiant = operation.Identifiant.Trim();
            }

            // Changes the transaction itself, so the labels built below also see the name cut to
            // 32 characters.
            if (!string.IsNullOrWhiteSpace(transaction.Name) && transaction.Name.Length > 32)
            {
                transaction.Name = transaction.Name.TrimEtTronque(32);
            }

            //On ajoute le mouvement (le mouvement n'est pas créé par le MC pour le FormatOfx)
            var mouvement = new MouvementReleveBancaireFormatOfx
            {
                Libelle = transaction.Name,
                Numero = !string.IsNullOrWhiteSpace(transaction.CheckNum) ? transaction.CheckNum : null,
            };
            operation.ListeMouvement.Add(mouvement);

            // Same sign rule as the platform import: zero or positive is debit, negative is credit
            // as an absolute value.
            if (transaction.Amount >= 0)
            {
                operation.MontantDebit = transaction.Amount;
            }
            else
            {
                operation.MontantCredit = System.Math.Abs(transaction.Amount);
            }

            AlimenterListeLibelleRB(operation, transaction);
            //Le libellé du mouvement prend le libellé le plus précis
            if (!operation.ListeLibelleRB.IsNullOrEmpty())
            {
                // The last label kept is the most detailed one, which is the concatenation when
                // both parts exist.
                mouvement.Libelle = operation.ListeLibelleRB.Last().Libelle;
            }

            return operation;
        }

        /// <summary>
        /// Alimente la liste des libellés d'une opération avec les 3 libellés possibles (Name, Memo, Memo&Name)
        /// </summary>
        /// <param name="operation">operation a alimenter</param>
        /// <param name="transaction">Transaction contenant les informations necessaires</param>
        private static void AlimenterListeLibelleRB(OperationReleveBancaireImportOfx operation, Transaction transaction)
        {
            // The memo is capped at 255 characters before it is used in the second and third
            // labels.
            var memoLimite = transaction.Memo.Tronquer(255);
            
            // The three candidates are Name, Memo, and "Name - Memo". The third is built only when
            // both parts are non-blank.
            for (var i = 0; i < 3; i++)
            {
                var libelleRb = new LibelleReleveBancaire
                {
                    OperationReleveBancaireId = operation.Id
                };

                if (i == 0)
                {
                    //On essai de récupérer le Name
                    libelleRb.Libelle = transaction.Name;
                }
                else if (i == 1)
                {
                    //On essai de récupérer le Memo (mais cela tronque à 255 caractère max)
                    libelleRb.Libelle = memoLimite;
                }
                else if (i == 2 && !string.IsNullOrWhiteSpace(transaction.Name) && !string.IsNullOrWhiteSpace(memoLimite))
                {
                    //Ou la concatenation
                    libelleRb.Libelle = transaction.Name + " - " + memoLimite;
                }

                // Ordre is the current count, so orders stay contiguous when a candidate is
                // skipped. For example, a blank Name puts the memo at 0.
                libelleRb.Ordre = operation.ListeLibelleRB.Count;
                libelleRb.QualifiantLibelleReleveCode = _qualifiantLibelleReleveCodeLibelle;
                if (!string.IsNullOrWhiteSpace(libelleRb.Libelle))
                {
                    operation.ListeLibelleRB.Add(libelleRb);
                }
            }
        }

        /// <summary>
        /// Keeps everything from the first digit onward. For example, "CB1234" becomes "1234", and
        /// a value with no digit becomes empty.
        /// </summary>
        private static string RetaillerNumeroCarte(string identifiant)
        {
            string numeroCarte;
            var lettreMin = identifiant.SkipWhile(c => !char.IsDigit(c));
            if (lettreMin.IsNullOrEmpty())
                numeroCarte = string.Empty;
            else
                numeroCarte = new string(lettreMin.ToArray());
            return numeroCarte;
        }

        private static BusinessResult VerifierTailleChampsReveleBancaire(Account releve)
        {
            BusinessResult brTailleChamp = new BusinessResult();
            // Card accounts skip the bank and branch checks because those codes are replaced with
            // fixed values.
            if (releve.AccountType != Parseur.AccountType.CC)
            {
                brTailleChamp.Merge(ValidationChamp.ValidationAlphaCaractere(releve.BankId, 9));//Code établissement
                brTailleChamp.Merge(ValidationChamp.ValidationAlphaCaractere(releve.BranchId, 22));//Code guichet
            }

            brTailleChamp.Merge(ValidationChamp.ValidationAlphaCaractere(releve.AccountId, 22));//Numero de compte

            return brTailleChamp;
        }

        /// <summary>
        /// Ressource relative au message d'erreur par défaut si le format de fichier est incorrect
        /// </summary>
        protected override string RessourceFormatFichierIncorrect
        {
            // The default format error names the OFX format.
            get { return ImportReleveBancaire.FichierFormatOfxIncorrect; }
        }
    }
}
