/*
 * Builds the ordered list of lines for accounting entries from a transfer container by walking
 * each entry row and then its child rows. Every entry yields its own line. Entries not flagged as
 * deleted then add an optional comment block and, for each kept movement, a movement line followed
 * by its analytic lines and then its due-date lines. Movement rows get two fields rewritten before
 * their line is built, so the container's data is changed as a side effect.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Integrateurs
{
    /// <summary>
    /// Intégrateur des fichiers d'échanges de type écriture
    /// </summary>
    public class IntegrateurFichierFormatCOFTWEcriture : IntegrateurFichierFormatCOFTWEchangePrest
    {
        /// <summary>
        /// Constructeur d'IntegrateurFichierFormatCOFTWEcriture
        /// </summary>
        /// <param name="destination"></param>
        /// <param name="definition"></param>
        public IntegrateurFichierFormatCOFTWEcriture(FournisseurSupportFichierDonneesEchangePrest destination, DefinitionFormatCOFTWEchangePrest definition) : base(destination, definition)
        {

        }

        public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
        {
            // Lines are appended in nesting order (entry, comment, movement, analytic, due date),
            // and that is the order returned.
            List<string> lignesEchanges = new List<string>();
            // These four descriptor instances are used only for their table and column names.
            EchangeCOFTWEcriture echangeEcriture = new EchangeCOFTWEcriture();
            EchangeCOFTWMouvement echangeMouvement = new EchangeCOFTWMouvement();
            EchangeCOFTWEcheanceMvt echangeEcheanceMvt = new EchangeCOFTWEcheanceMvt();
            EchangeCOFTWAnaMvt echangeAnaMvt = new EchangeCOFTWAnaMvt();

            foreach (var ecriture in container[echangeEcriture.NomTable])
            {
                lignesEchanges.Add(InterpreteurFormatCOFTWHelper.CreerLigneCOFTW(ecriture, TypeLigneCOFTW.Ecriture));

                // A deleted entry (flag equal to 1) still produces its entry line but nothing
                // beneath it; any other value, such as 0, counts as not deleted.
                if (ecriture.Field<int>(echangeEcriture.EstEcriSupprimee.InfosChamp.ColumnName) != 1)
                {
                    // The comment block needs both the definition's comment option and the row's
                    // PossedeCommentaire flag at 1; the comment text sits between the two fixed
                    // marker lines.
                    if (Definition.EstCommentaireCoche && ecriture.Field<int>(echangeEcriture.PossedeCommentaire.InfosChamp.ColumnName) == 1)
                    {
                        lignesEchanges.Add("RMQDEB");
                        lignesEchanges.Add(ecriture.Field<string>(echangeEcriture.Commentaire.InfosChamp.ColumnName));
                        lignesEchanges.Add("RMQFIN");
                    }

                    // The child rows are materialised into a list because they are scanned twice
                    // by Any and then iterated again.
                    var mouvementEcritures = container.GetChildRows(ecriture, echangeMouvement.NomTable).ToList();
                    // string.Equals is an ordinal, case-sensitive comparison, so a class value of
                    // "FI" or "Ge" does not match.
                    Boolean presenceFI = mouvementEcritures.Any(mvt => string.Equals(mvt.Field<string>(echangeMouvement.ClasseEcriture.InfosChamp.ColumnName), "fi"));
                    Boolean presenceGE = mouvementEcritures.Any(mvt => string.Equals(mvt.Field<string>(echangeMouvement.ClasseEcriture.InfosChamp.ColumnName), "ge"));

                    foreach (var mouvement in mouvementEcritures)
                    {
                        // When an entry has both "fi" and "ge" movements, the "ge" ones are
                        // skipped. For example, movements fi, ge, fi give two movement lines,
                        // while ge, ge alone give two.
                        if(!(presenceFI && presenceGE && string.Equals(mouvement.Field<string>(echangeMouvement.ClasseEcriture.InfosChamp.ColumnName), "ge")))
                        {
                            // Both fields are set before CreerLigneCOFTW, so the movement line
                            // carries the count of analytic children (for example 3) and a 1 or 0
                            // flag for whether due-date children exist.
                            mouvement.SetField<int>(echangeMouvement.NbActiMvt.InfosChamp.ColumnName, container.GetChildRows(mouvement, echangeAnaMvt.NomTable).Count());
                            mouvement.SetField<int>(echangeMouvement.PossedeEcheance.InfosChamp.ColumnName, (!container.GetChildRows(mouvement, echangeEcheanceMvt.NomTable).IsNullOrEmpty() ? 1 : 0));

                            lignesEchanges.Add(InterpreteurFormatCOFTWHelper.CreerLigneCOFTW(mouvement, TypeLigneCOFTW.Mouvement));

                            // Analytic lines must follow their movement line and come before its
                            // due-date lines.
                            foreach (var anaMvt in container.GetChildRows(mouvement, echangeAnaMvt.NomTable))
                            {
                                lignesEchanges.Add(InterpreteurFormatCOFTWHelper.CreerLigneCOFTW(anaMvt, TypeLigneCOFTW.AnalytiqueMouvement));
                            }

                            foreach (var echeMvt in container.GetChildRows(mouvement, echangeEcheanceMvt.NomTable))
                            {
                                lignesEchanges.Add(InterpreteurFormatCOFTWHelper.CreerLigneCOFTW(echeMvt, TypeLigneCOFTW.EcheanceMouvement));
                            }
                        }
                    }
                }
            }

            return lignesEchanges;
        }
    }
}
