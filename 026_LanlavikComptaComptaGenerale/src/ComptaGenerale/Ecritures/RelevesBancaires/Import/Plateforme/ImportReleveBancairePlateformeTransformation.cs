/*
 * Converts the operations received from the platform into bank statement import objects. The list
 * method numbers the operations in input order and hands each one to the per-operation method.
 * That method builds a single movement and a list of labels through the three internal helpers. A
 * simplified label is preferred to the full label unless it is blank or reads "[vide]". A
 * non-negative amount becomes a debit and a negative one a credit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.Plateforme
{
    public static class ImportReleveBancairePlateformeTransformation
    {
        internal const string QUALIFIANT_LIB = "LIB";
        /// <summary>
        /// Maximum length kept for each stored label: a 100-character label keeps only its first 70
        /// characters.
        /// </summary>
        internal const Int32 TailleLibelle = 70;

        /// <summary>
        /// Transforme une liste d'opérations plateforme en relevé bancaire
        /// </summary>
        /// <param name="operationsPlateforme">Liste des opérations plateformes</param>
        /// <returns>Le relevé bancaire</returns>
        public static ReleveBancaireImportPlateforme TransformerListeOperationPlateformeEnReleveBancaireImportPlateforme(List<OperationPlateforme> operationsPlateforme)
        {
            var releveBancaire = new ReleveBancaireImportPlateforme();
            // Numbering starts at 1, so three operations get Ordre 1, 2 and 3 in the order of the
            // input list.
            var ordre = 1;
            releveBancaire.ListeOperation = new List<IOperationReleveBancaire>();

            foreach (var operationPlateforme in operationsPlateforme)
            {
                var operation = TransformerOperationPlateformeEnOperationReleveBancaireImportPlateforme(operationPlateforme);
                operation.Ordre = ordre++;
                releveBancaire.ListeOperation.Add(operation);

            }

            return releveBancaire;
        }

        /// <summary>
        /// Transforme une opération plateforme en relevé bancaire
        /// </summary>
        /// <param name="operationPlateforme">L'opérations plateforme</param>
        /// <returns>Le relevé bancaire</returns>
        public static OperationReleveBancaireImportPlateforme TransformerOperationPlateformeEnOperationReleveBancaireImportPlateforme(OperationPlateforme operationPlateforme)
        {
            //Construction de l'opération du relevé bancaire
            var operationReleveBancaireImportPlateforme = new OperationReleveBancaireImportPlateforme
            {
                Id = Guid.NewGuid(),
                DateOperation = operationPlateforme.DateOperation,
                Identifiant = operationPlateforme.OperationIdBudgetInsight.ToString(),
                ListeMouvement = new List<MouvementReleveBancaireImportPlateforme>(),
                ListeLibelle = new List<LibelleReleveBancaire>()
            };
            //On ajoute le mouvement (le mouvement n'est pas créé par le MC pour les plateformes)
            operationReleveBancaireImportPlateforme.ListeMouvement.Add(new MouvementReleveBancaireImportPlateforme
            {
                Libelle = ObtenirLibelleMouvement(operationPlateforme)
            });
            // Each label points back to the operation through OperationReleveBancaireId, so this
            // must run after Id has been assigned above.
            operationReleveBancaireImportPlateforme.ListeLibelle.AddRange(RecupererLibelles(operationPlateforme, operationReleveBancaireImportPlateforme.Id));
            // Zero counts as a debit. For -12.50 the else branch sets MontantCredit to 12.50 and
            // leaves MontantDebit null, so only one of the two amounts is ever filled.
            if (operationPlateforme.Montant >= 0)
            {
                operationReleveBancaireImportPlateforme.MontantDebit = (decimal)(operationPlateforme.Montant);
            }
            else
            {
                operationReleveBancaireImportPlateforme.MontantCredit = System.Math.Abs((decimal)(operationPlateforme.Montant));
            }

            return operationReleveBancaireImportPlateforme;
        }

        internal static List<LibelleReleveBancaire> RecupererLibelles(OperationPlateforme operation, Guid idOperation)
        {
            var libelles = new List<LibelleReleveBancaire>();
            // The simplified label, when present, gets Ordre 0 and the full label 1; without it
            // the full label alone gets 0.
            var ordreLibelle = 0;
            if (!EstLibelleVide(operation.LibelleSimplifie))
            {
                libelles.Add(new LibelleReleveBancaire
                {
                    OperationReleveBancaireId = idOperation,
                    Libelle = operation.LibelleSimplifie.Substring(0, Math.Min(TailleLibelle, operation.LibelleSimplifie.Length)),
                    QualifiantLibelleReleveCode = QUALIFIANT_LIB,
                    Ordre = ordreLibelle
                });
                ordreLibelle++;
            }
            // The full label is always added, even when blank, so Libelle must not be null because
            // Substring is called on it.
            libelles.Add(new LibelleReleveBancaire
            {
                OperationReleveBancaireId = idOperation,
                Libelle = operation.Libelle.Substring(0, Math.Min(TailleLibelle, operation.Libelle.Length)),
                QualifiantLibelleReleveCode = QUALIFIANT_LIB,
                Ordre = ordreLibelle
            });
            return libelles;
        }

        internal static bool EstLibelleVide(string libelle)
        {
            // Lowercasing and then comparing while ignoring case makes "[VIDE]" and "[vide]" both
            // count as empty, as do null and whitespace-only strings.
            return string.IsNullOrWhiteSpace(libelle) || String.Equals(@"[vide]", libelle.ToLower(CultureInfo.CurrentCulture), StringComparison.OrdinalIgnoreCase);
        }

        internal static string ObtenirLibelleMouvement(OperationPlateforme operationPlateforme)
        {
            // The movement label is cut to ReleveBancaireRules.TailleLibelleMouvementReleve, not
            // to TailleLibelle. The full label is used only when the simplified one is empty.
            return EstLibelleVide(operationPlateforme.LibelleSimplifie)
                ? operationPlateforme.Libelle.Substring(0, Math.Min(ReleveBancaireRules.TailleLibelleMouvementReleve, operationPlateforme.Libelle.Length))
                : operationPlateforme.LibelleSimplifie.Substring(0, Math.Min(ReleveBancaireRules.TailleLibelleMouvementReleve, operationPlateforme.LibelleSimplifie.Length));
        }
    }
}
