/*
 * Checks each journal row of a COFTW provider import and removes the rejected rows from the
 * container before they are saved. Controler walks the rows from last to first. It sends additions
 * to ControleurJournalRules.ControlerRGImportAjout and modifications to
 * ControlerModificationJournal, then commits the deletions with AcceptChanges and records the
 * positions of the rejected codes in the shared EntrepotDonnees. ControlerModificationJournal
 * loads the stored journal through Fournisseur, runs the modification rules, copies the last piece
 * number and queues the journal id for a balance recalculation. The base Control method wraps the
 * merged result into a notification.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    public class ControleurFormatCOFTWJournal : ControleurFormatCOFTWEchangePrestBase
    {

        #region Membres
        /// <summary>
        /// Supplies only the entity name used to read the journal rows, count them and accept their
        /// changes.
        /// </summary>
        private readonly EchangeJournal _echangeJournal;
        #endregion

        #region Constructeur
        public ControleurFormatCOFTWJournal(DefinitionFormatCOFTWEchangePrest definition, IFournisseurDonneesEchangePrest fournisseur, EntrepotDonneesEchangePrest entrepotDonnees) : base(definition, fournisseur, entrepotDonnees)
        {
            _echangeJournal = new EchangeJournal();
        }
        #endregion

        #region Surcharges
        protected override BusinessResult Controler(IDataTransferContainer container)
        {
            BusinessResult résultatControle = new BusinessResult();
            // A null container gives an empty, successful result and leaves EntrepotDonnees
            // untouched.
            if (container != null)
            {
                Journal journalCourant;
                BusinessResult resultat;
                 // Liste des codes des journaux rejetés
                var listeCodesJournauxRejetes = new List<string>();
                 
                var lignes = container[_echangeJournal.NomEntite];
                // Walks backwards so that deleting the current row cannot shift the indexes still
                // to be visited; with three rows, indexes 2, 1 and 0 are read in that order.
                for (int i = container.RowCount(_echangeJournal.NomEntite) - 1; i >= 0; i--)
                {
                    var ligneCourante = lignes.ElementAt(i);
                    // Column 0 holds the Journal object and column 1 holds the flag that tells an
                    // addition from a modification.
                    journalCourant = ligneCourante.Field<Journal>(0);
                    // Est en ajout on sinon on modif
                    var estAjout = ligneCourante.Field<bool>(1);
                    resultat = new BusinessResult();
                    if (!estAjout)
                    {
                        // Modification
                        resultat.Merge(ControlerModificationJournal(journalCourant));
                    }
                    else
                    {
                        // Ajout
                        resultat.Merge(ControleurJournalRules.ControlerRGImportAjout(journalCourant, Fournisseur));
                    }

                    // A failing row is deleted and its code is kept, but its errors are still
                    // merged into the overall result so that they are reported.
                    if (!resultat.IsSuccess)
                    {
                        ligneCourante.Delete();
                        listeCodesJournauxRejetes.Add(journalCourant.Code);
                    }
                    résultatControle.Merge(resultat);
                }
                // Commits the deletions only after the loop, so the row indexes stay stable while
                // iterating.
                container.AcceptChanges(_echangeJournal.NomEntite);

                // Gestion des programmes COFTW erreur
                if (listeCodesJournauxRejetes.HasElement())
                {
                    // Positions are worked out from the container and the list of rejected codes;
                    // the list is filled only when at least one row failed.
                    EntrepotDonnees.ListePositionElements.AddRange(ReceptionFormatCOFTWHelper.DonnerListePositionLignesRejeteesJournal(container, listeCodesJournauxRejetes));
                }
            }

            return résultatControle;
        }
        #endregion

        #region Méthodes privées
        private BusinessResult ControlerModificationJournal(Journal journalCourant)
        {
            BusinessResult resRejetLigne = new BusinessResult();
            // Recuperation du journal avec le code
            var retourJournal = Fournisseur.DonnerJournalParCode(journalCourant.DossierId, journalCourant.ExerciceId, journalCourant.Code);
            // A failed lookup rejects the row. A successful lookup that finds no journal (null
            // Value) leaves the row accepted, with no further checks.
            resRejetLigne.Merge(retourJournal);
            if (retourJournal.IsSuccess && retourJournal.Value != null)
            {
                // Controle RG Import (Modification)
                var retourControleRGImportModification = ControleurJournalRules.ControlerRGImportModification(journalCourant, Fournisseur, retourJournal.Value.ClasseEcriture, retourJournal.Value.TypeJournal, retourJournal.Value.EstMensuel);
                // Receives the stored class, type and monthly flag, so the rules compare the
                // import against what already exists.
                resRejetLigne.Merge(retourControleRGImportModification);
                if (resRejetLigne.IsSuccess)
                {
                    // Controle type journal ajux - à - nouveaux
                    resRejetLigne.Merge(ControleurJournalRules.ControlerTypeJournal(retourJournal.Value.TypeJournal, journalCourant.TypeJournal, journalCourant.Code));
                    //Mise à jour N° Pièce
                    if (resRejetLigne.IsSuccess)
                    {
                        // Reached only when every check passed; the imported journal then takes
                        // the stored last piece number.
                        ControleurJournalRules.MAJNumeroPiece(journalCourant, retourJournal.Value.DernierNoPiece);
                    }

                }
                //Mise à jour balance comptes auxiliaires
                if (resRejetLigne.IsSuccess && retourControleRGImportModification.Value)
                {
                    // The boolean Value of the modification check decides whether the journal id
                    // is queued for recalculating the auxiliary account balances.
                    this.EntrepotDonnees.ListeJournalIdRecalculBalance.Add(journalCourant.Id);
                }
            }

            return resRejetLigne;
        }      
        #endregion
    }
}
