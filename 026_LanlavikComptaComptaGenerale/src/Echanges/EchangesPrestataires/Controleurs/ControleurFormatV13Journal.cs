/*
 * Checks the journal rows of an imported exchange file against business rules, one row at a time.
 * For each row it reads the file's journal and its add-or-modify flag, and looks up the journal
 * with the same code in the database through the supplier. Rows that pass the checks are written
 * back, possibly with an updated piece number. Rows that fail are deleted. Modified journals that
 * need it are queued in the shared data store for a balance recalculation. All changes are
 * committed at the end.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    /// <summary>
    /// Contrôleur pour les journaux de l'echange 13
    /// </summary>
    public class ControleurFormatV13Journal : ControleurFormatV13CollaboratifEchangePrest
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ControleurFormatV13Journal"/>.
        /// </summary>
        /// <param name="definition">Définition du format V13.</param>
        /// <param name="fournisseur">Fournisseur de service externe.</param>
        /// <param name="entrepotDonnees">Containeur d'information globales.</param>
        public ControleurFormatV13Journal(DefinitionFormatV13EchangePrest definition,
            IFournisseurDonneesEchangePrest fournisseur, EntrepotDonneesEchangePrest entrepotDonnees)
            : base(definition, fournisseur, entrepotDonnees)
        {
        }

        /// <summary>
        /// Contrôle un container par rapport aux règles métiers.
        /// </summary>
        /// <param name="container">Container à contrôler.</param>
        /// <returns>Retour de contrôle.</returns>
        protected override BusinessResult Controler(IDataTransferContainer container)
        {
            BusinessResult result = new BusinessResult();
            // A null container yields an empty result with nothing checked.
            if (container != null)
            {
                EchangeJournal entnJournal = new EchangeJournal();

                var lignes = container[entnJournal.NomEntite];
                // Rows are visited from the last index down to the first.
                for (int i = container.RowCount(entnJournal.NomEntite) - 1; i >= 0; i--)
                {
                    BusinessResult resultLigne = new BusinessResult();
                    var row = lignes.ElementAt(i);
                    Journal journalFichier = row.Field<Journal>((int)Enumerations.ChampJournal.ENTJOU_JOURNAL);
                    // True means the file adds the journal, false means it modifies an existing
                    // one.
                    bool estAjout = row.Field<bool>((int)Enumerations.ChampJournal.ENTJOU_TYPEACTION);
                    // The lookup result is merged into the row result, so any messages from it
                    // count against the row.
                    var resJournalBdd = this.Fournisseur.DonnerJournalParCode(journalFichier.DossierId, journalFichier.ExerciceId, journalFichier.Code);
                    resultLigne.Merge(resJournalBdd);
                    // A modification is checked only when the journal already exists in the
                    // database. A modification whose code is not found skips every check and is
                    // deleted below.
                    if (estAjout == false && resJournalBdd.Value != null)
                    {
                        var resRg = ControleurJournalRules.ControlerRGImportModification(journalFichier, this.Fournisseur,
                            resJournalBdd.Value.ClasseEcriture, resJournalBdd.Value.TypeJournal, resJournalBdd.Value.EstMensuel);
                        resultLigne.Merge(resRg);
                        if (resultLigne.IsSuccess)
                        {
                            // The type check and the piece-number update run only if the earlier
                            // rules passed. The update uses the database's last piece number.
                            resultLigne.Merge(ControleurJournalRules.ControlerTypeJournal(resJournalBdd.Value.TypeJournal, journalFichier.TypeJournal, journalFichier.Code));
                            if (resultLigne.IsSuccess)
                            {
                                ControleurJournalRules.MAJNumeroPiece(journalFichier, resJournalBdd.Value.DernierNoPiece);
                            }
                        }
                        // The Boolean value from the modification rules decides whether this
                        // journal's balance must be recalculated. The id is queued only if the
                        // whole row succeeded.
                        if (resultLigne.IsSuccess && resRg.Value)
                        {
                            this.EntrepotDonnees.ListeJournalIdRecalculBalance.Add(journalFichier.Id);
                        }
                    }
                    else if (estAjout)
                    {
                        resultLigne.Merge(ControleurJournalRules.ControlerRGImportAjout(journalFichier, this.Fournisseur));
                    }
                    // Example: estAjout is false and the lookup returns null, so this condition is
                    // false and the row is deleted.
                    if (resultLigne.IsSuccess && (estAjout || resJournalBdd.Value != null))
                    {
                        row.SetField((int)Enumerations.ChampJournal.ENTJOU_JOURNAL, journalFichier);
                        row.SetField((int)Enumerations.ChampJournal.ENTJOU_TYPEACTION, estAjout);
                    }
                    else
                    {
                        row.Delete();
                    }

                    // A failed row is removed, but its messages still reach the overall result,
                    // and the loop goes on to the next row.
                    result.Merge(resultLigne);
                }
                // Field updates and deletions are committed once, after every row has been
                // processed.
                container.AcceptChanges(entnJournal.NomEntite);
            }
            return result;
        }
    }
}
