/*
 * Turns a streamed settlement-load result into UI due-date entities, and turns edited UI due dates
 * back into EcheanceMouvement objects. CreerReglementTiersUI writes the incoming stream to a
 * temporary file, opens it as a file set, copies its Echeances section into a second temporary
 * file and hands that to ConstruireListesReglementsUI. That method maps each row, using the
 * BDDValeur helpers for columns that may hold DBNull. Once the rows are read, totals are computed
 * through ReglementTiersUIRules. Temporary file names come from a static counter shared by every
 * call, combined with the current thread id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using Lanlavik.IO;
using System.Threading;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules;
using Lanlavik.CFGIP.General.Reglements;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules
{
    /// <summary>
    /// Classe <see cref="ReglementTiersUITransformation" />.
    /// </summary>
    public static class ReglementTiersUITransformation
    {
        #region Variables
        /// <summary>
        /// Counter for temporary file names. GetNomFichierUnique pre-increments it on each call, so
        /// the first name ends in 1, and the value persists across calls for the life of the
        /// process.
        /// </summary>
        private static long _rgltFileName = 0;
        #endregion

        /// <summary>
        /// Methode de création d'un ensemble de listes de reglements tiers dans des entitées UI.
        /// </summary>
        /// <param name="resultat">Chargé d'emvoyer les informations sur le parsing des listes TextReaders</param>
        public static BusinessResult<ReglementTiersUI> CreerReglementTiersUI(ResultatReglementTiers resultat)
        {
            // The stream is copied to disk because the file-set reader below is created from a
            // file name, not from a stream.
            string nomFichier = GetNomFichierUnique();
            using (FileStream writer = new FileStream(nomFichier, FileMode.Create))
            {
                StreamHelper.CopyStream(resultat.Stream, writer);
            }

            // The result always gets a fresh ReglementTiersUI, even when the Echeances section is
            // absent and no rows are read.
            BusinessResult<ReglementTiersUI> result = new BusinessResult<ReglementTiersUI>();
            result.Value = new ReglementTiersUI();

            using (IFileSetReader reader = FileSetHelper.CreateFileSetReader(nomFichier))
            {
                // Without an Echeances section, ListeEcheances keeps whatever a new
                // ReglementTiersUI holds, and the totals below are still computed from it.
                if (reader.ContainsFile(CstSectionChargementStreaming.Echeances))
                {
                    // This second temporary file is deleted when closed; the first one is
                    // removed once the reader is closed.
                    using (FileStream fs = new FileStream(GetNomFichierUnique(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 1024, FileOptions.DeleteOnClose))
                    {
                        // The section's content is written into fs, which then feeds the
                        // DataContainerReader used to build the rows.
                        reader.GetFileStream(CstSectionChargementStreaming.Echeances, fs);
                        BusinessResult<List<EcheanceReglementUI>> resultEcheances = ConstruireListesReglementsUI(new DataContainerReader(fs));

                        // Merging first lets any errors from row mapping reach the overall result,
                        // so the IsSuccess test below reflects them; the list is only assigned on
                        // success.
                        result.Merge(resultEcheances);
                        if (resultEcheances.IsSuccess)
                        {
                            result.Value.ListeEcheances = resultEcheances.Value;
                        }
                    }
                }
            }

            // Runs after the reader's using block has disposed the reader, so the file is no
            // longer held open when it is deleted.
            File.Delete(nomFichier);

            if (result.IsSuccess)
            {
                // Passing null as the selection makes the totals cover every non-blocked due date
                // in the loaded list.
                result.Value.CumulEcheances = ReglementTiersUIRules.CalculerCumulsEtSoldesEcheancesNonBloquees(result.Value.ListeEcheances, null);
            }

            return result;
        }

        /// <summary>
        ///  Methode de construction de la liste UI des echeances
        /// </summary>
        /// <param name="lecteurEcheances">le lecteur de la liste des echeances</param>
        private static BusinessResult<List<EcheanceReglementUI>> ConstruireListesReglementsUI(DataContainerReader lecteurEcheances)
        {
            // Rows are appended in the order the reader returns them, one EcheanceReglementUI per
            // row.
            BusinessResult<List<EcheanceReglementUI>> result = new BusinessResult<List<EcheanceReglementUI>>();
            result.Value = new List<EcheanceReglementUI>();

            while (lecteurEcheances.Read())
            {
                EcheanceReglementUI echeanceReglementUI = new EcheanceReglementUI();

                // Columns read with a direct cast are expected to be non-null; a DBNull there
                // fails on the cast. Nullable columns go through the BDDValeur helpers instead.
                echeanceReglementUI.Id = (Guid)lecteurEcheances[CstNomColonneResultatChargementReglement.Id];
                // A DBNull status becomes default(StatutReglementEcheance) rather than an error.
                echeanceReglementUI.StatutEcheance = BDDValeurNumericEnum<StatutReglementEcheance>(CstNomColonneResultatChargementReglement.StatutReglementId, lecteurEcheances);
                echeanceReglementUI.EstBloquee = (Boolean)lecteurEcheances[CstNomColonneResultatChargementReglement.EstBloque];
                echeanceReglementUI.CompteReglementId = BDDValeurGuidNullable(CstNomColonneResultatChargementReglement.CptReglementId, lecteurEcheances);
                echeanceReglementUI.ModeReglementId = BDDValeurGuidNullable(CstNomColonneResultatChargementReglement.ModeReglementId, lecteurEcheances);
                echeanceReglementUI.MontantReglement = BDDValeurDecimalNullable(CstNomColonneResultatChargementReglement.MtReglement, lecteurEcheances);
                echeanceReglementUI.NumeroReglement = BDDValeurStringNullable(CstNomColonneResultatChargementReglement.NoReglement, lecteurEcheances);
                echeanceReglementUI.DateEcheance = (DateTime)lecteurEcheances[CstNomColonneResultatChargementReglement.DateEcheance];
                echeanceReglementUI.NumeroPiece = BDDValeurStringNullable(CstNomColonneResultatChargementReglement.NoMouvement, lecteurEcheances);
                echeanceReglementUI.ExerciceId = (Guid)lecteurEcheances[CstNomColonneResultatChargementReglement.ExerciceId];
                echeanceReglementUI.EcritureId = (Guid)lecteurEcheances[CstNomColonneResultatChargementReglement.EcritureId];
                echeanceReglementUI.CompteId = (Guid)lecteurEcheances[CstNomColonneResultatChargementReglement.CptExoId];
                // Both dates and both amounts are kept in locals because they are adjusted below
                // before being stored on the entity.
                DateTime? dateMouvement = BDDValeurDateTimeNullable(CstNomColonneResultatChargementReglement.DtMouvement, lecteurEcheances);
                echeanceReglementUI.LibelleMouvement = BDDValeurStringNullable(CstNomColonneResultatChargementReglement.LibMouvement, lecteurEcheances);
                echeanceReglementUI.MouvementId = (Guid)lecteurEcheances[CstNomColonneResultatChargementReglement.IdMouvement];
                DateTime? dateOrigine = BDDValeurDateTimeNullable(CstNomColonneResultatChargementReglement.DateOrigine, lecteurEcheances);
                Decimal? montantCredit = BDDValeurDecimalNullable(CstNomColonneResultatChargementReglement.MontantCredit, lecteurEcheances);
                Decimal? montantDebit = BDDValeurDecimalNullable(CstNomColonneResultatChargementReglement.MontantDebit, lecteurEcheances);
                echeanceReglementUI.NoOrdreMouvement = (Int32)lecteurEcheances[CstNomColonneResultatChargementReglement.NumeroOrdre];
                echeanceReglementUI.JournalId = (Guid)lecteurEcheances[CstNomColonneResultatChargementReglement.JnlExoId];
                echeanceReglementUI.NumeroFacture = BDDValeurStringNullable(CstNomColonneResultatChargementReglement.NoFacture, lecteurEcheances);
                // The validation flag is stored as an integer: 1 gives true, and any other value
                // gives false.
                echeanceReglementUI.EstEcritureValidee = (Int32)lecteurEcheances[CstNomColonneResultatChargementReglement.EstEcritureValidee] == 1;

                // traitement en cas d'ecritures pour lesquelles aucune date de piece n'est fournie alors qu'une date d'origine a été fournie
                if (!dateMouvement.HasValue && dateOrigine.HasValue)
                {
                    // The origin date is used only when the movement date is missing. When a
                    // movement date exists, it wins even if an origin date is also present.
                    echeanceReglementUI.DateMouvement = dateOrigine.Value;
                }
                else
                {
                    echeanceReglementUI.DateMouvement = dateMouvement.Value;
                }

                // lors d'une écriture sur un compte client création avoir la requete fournit des montants jeux valeurs negatives => on inverse les valeurs -> positives et on permute les colonnes
                if (montantCredit.HasValue && montantCredit < 0)
                {
                    // Example: credit -150 and debit null give debit 150 and credit null. The
                    // credit is tested first, so credit -150 with debit 20 also ends as debit 150,
                    // and the 20 is replaced.
                    montantDebit = System.Math.Abs(montantCredit.Value);
                    montantCredit = null;
                }
                else if (montantDebit.HasValue && montantDebit < 0)
                {
                    // Example: debit -80 with credit null or non-negative gives credit 80 and
                    // debit null.
                    montantCredit = System.Math.Abs(montantDebit.Value);
                    montantDebit = null;
                }
                echeanceReglementUI.MontantCredit = montantCredit;
                echeanceReglementUI.MontantDebit = montantDebit;

                result.Value.Add(echeanceReglementUI);
            }

            return result;
        }

        private static String GetNomFichierUnique()
        {
            // Builds the name from the temp path, a fixed prefix, the managed thread id, an
            // underscore and the incremented counter. For example, thread 7 with counter 3 gives
            // "ReglementUITransformation7_3". Invariant culture keeps the numbers formatted the
            // same way whatever the current culture.
            return Path.Combine(Path.GetTempPath(), "ReglementUITransformation" + Thread.CurrentThread.ManagedThreadId.ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + (++_rgltFileName).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Returns an empty list when the source is null or empty; otherwise it returns one
        /// EcheanceMouvement per UI due date, in source order.
        /// </summary>
        public static IEnumerable<EcheanceMouvement> TransformerListReglementTiersUIEnEcheances(IEnumerable<EcheanceReglementUI> listeSource, Guid dossierId)
        {
            List<EcheanceMouvement> resultat = new List<EcheanceMouvement>();
            if (!listeSource.IsNullOrEmpty())
            {
                foreach (EcheanceReglementUI echeanceSelectionnee in listeSource)
                {
                    // on construit l'échéance
                    resultat.Add(TransformerReglementTiersUIEnEcheance(echeanceSelectionnee, dossierId));
                }
            }

            return resultat;
        }

        private static EcheanceMouvement TransformerReglementTiersUIEnEcheance(EcheanceReglementUI echeanceSource, Guid dossierId)
        {
            // Only identity, settlement mode, account, block flag, status, due date, number and
            // amount are carried over. A null EstBloquee becomes false, and every item receives
            // the same dossierId.
            return new EcheanceMouvement()
            {
                DossierId = dossierId,
                Id = echeanceSource.Id,
                ModeReglementId = echeanceSource.ModeReglementId,
                CompteReglementId = echeanceSource.CompteReglementId,
                EstBloquee = echeanceSource.EstBloquee.GetValueOrDefault(),
                StatutReglement = echeanceSource.StatutEcheance,
                DateEcheance = echeanceSource.DateEcheance,
                NumeroReglement = echeanceSource.NumeroReglement,
                MontantReglement = echeanceSource.MontantReglement
            };
        }

        #region helpers téléchargement de lecteurs de donnees

        /// <summary>
        /// Each helper looks up the column's ordinal by name and checks for DBNull first, so a
        /// missing value becomes null or default instead of a failed cast on DBNull.
        /// </summary>
        private static Guid? BDDValeurGuidNullable(string nomChamp, DataContainerReader lecteur)
        {
            if (lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)))
            {
                return null;
            }

            return (Guid?)lecteur[nomChamp];
        }

        /// <summary>
        /// Renvoie une valeur de enum à partir d'une valeur numérique contenue dans un DataContainerReader.
        /// </summary>
        /// <typeparam name="T">Type d'<see cref="Enum" /> de la valeur à récupérer</typeparam>
        /// <param name="nomChamp">Nom du champs dans le <see cref="DataContainerReader" /></param>
        /// <param name="lecteur">Le DataContainerReader</param>
        /// <returns>La valeur correspondant à la conversion de la valeur lue.<br />
        /// default(T) si la valeur lue est null</returns>
        /// <exception cref="Exception">Si la valeur à lire n'est pas un nombre ou s'il n'existe pas de membre de l'enum correspondant à la valeur lue</exception>
        private static T BDDValeurNumericEnum<T>(string nomChamp, DataContainerReader lecteur)
        {
            if (lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)))
            {
                return default(T);
            }

            // The stored value must be a boxed Int16. Unboxing any other numeric type throws
            // InvalidCastException before EnumHelper is called.
            return EnumHelper.GetValueOfEnum<T>((Int16)lecteur[nomChamp]);
        }

        private static Decimal? BDDValeurDecimalNullable(string nomChamp, DataContainerReader lecteur)
        {
            if (lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)))
            {
                return null;
            }

            // Requires a boxed Decimal; a Double or Int32 stored in this column would fail the
            // unboxing cast.
            return (Decimal)lecteur[nomChamp];
        }

        private static String BDDValeurStringNullable(string nomChamp, DataContainerReader lecteur)
        {
            if (lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)))
            {
                return null;
            }

            return (String)lecteur[nomChamp];
        }

        private static DateTime? BDDValeurDateTimeNullable(string nomChamp, DataContainerReader lecteur)
        {
            if (lecteur.IsDBNull(lecteur.GetOrdinal(nomChamp)))
            {
                return null;
            }

            return (DateTime)lecteur[nomChamp];
        }
        #endregion
    }
}
