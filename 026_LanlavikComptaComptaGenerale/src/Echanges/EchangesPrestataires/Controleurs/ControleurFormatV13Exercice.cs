/*
 * Checks the periods received for a fiscal year against the computed situations the provider
 * already knows, so that no two open situations fed at calculation time with different functional
 * ids remain. Controler sorts the received situations into those whose Id the provider already has
 * and new ones. It then runs both groups, existing first, through
 * ControlerNombreSituationCalculeOuverte against one shared working list of the provider's
 * computed situations. That list is updated as each situation is examined, so the existing group
 * shapes how the new group is judged. Rejected situations raise a warning and their Id is queued,
 * and SupprimerDansContainerSituationEnEchec then deletes those rows from the container.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;
using static Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    public class ControleurFormatV13Exercice : ControleurFormatV13EchangePrestBase
    {
        public ControleurFormatV13Exercice(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur) : base(definition, fournisseur)
        { }

        protected override BusinessResult Controler(IDataTransferContainer container)
        {
            BusinessResult result = new BusinessResult();
            EchangePeriode echangePeriode = new EchangePeriode();
            // Situations are fetched for the dossier and the definition's first fiscal year. Their
            // messages are merged even when the check below is skipped, and a failed or null
            // result ends the method with nothing removed.
            BusinessResult<List<Periode>> resultSituation = Fournisseur.DonnerListeSituation(this.Definition.DossierId, Definition.Exercice1Id);
            result.Merge(resultSituation);
            if (resultSituation.IsSuccess && resultSituation.Value != null)
            {
                List<Periode> listeSituationDuMoteur = resultSituation.Value;
                List<Periode> listeNouvelleSituationCalcule = new List<Periode>();
                List<Periode> listeSituationExistanteCalcule = new List<Periode>();
                // Only rows whose entity is flagged as a situation are sorted, and other periods
                // are left untouched. A situation counts as existing when its Id matches one
                // returned by the provider.
                foreach (IDataTransferContainerRow row in container[echangePeriode.NomEntite])
                {
                    Periode situationCalcule = row.Field<Periode>(CstEchangePrest.ENTITE);
                    if (situationCalcule.EstSituation)
                    {
                        if (listeSituationDuMoteur != null && listeSituationDuMoteur.FirstOrDefault(s => GuidHelper.IsEqual(s.Id, situationCalcule.Id)) != null)
                        {
                            listeSituationExistanteCalcule.Add(situationCalcule);
                        }
                        else
                        {
                            listeNouvelleSituationCalcule.Add(situationCalcule);
                        }
                    }
                }
                List<Guid> listePerioIdASupprimer = new List<Guid>();
                // The nullable comparison drops situations with no feed mode, so every entry of
                // the working list has a mode value, which
                // ValiderPresenceUniqueSituationCalculeOuverte reads through .Value.
                IEnumerable<Periode> situationTheoCalcule = resultSituation.Value.Where(sit => sit.ModeAlimentationSituId == ModeAlimentationSituation.AuMomentDuCalcul);
                List<Periode> situationTheoCalculeOuverte = new List<Periode>();
                if (situationTheoCalcule != null && situationTheoCalcule.HasElement())
                {
                    //On supprime les situations en echec
                    situationTheoCalculeOuverte = situationTheoCalcule.ToList().DeepCopy();
                    // Existing situations go first, and each replaces its provider counterpart in
                    // the working list. Example: the provider has open A, and a received closed A'
                    // with A's functional id replaces it. A new open B with another functional id
                    // then finds no open rival and passes, whereas an open A' would get B
                    // rejected.
                    if (listeSituationExistanteCalcule.HasElement())
                    {
                        result.Merge(ControlerNombreSituationCalculeOuverte(listeSituationExistanteCalcule, listePerioIdASupprimer, situationTheoCalculeOuverte));
                    }
                    if (listeNouvelleSituationCalcule.HasElement())
                    {
                        result.Merge(ControlerNombreSituationCalculeOuverte(listeNouvelleSituationCalcule, listePerioIdASupprimer, situationTheoCalculeOuverte));
                    }
                    // This also runs when nothing failed, and it does nothing on an empty list.
                    SupprimerDansContainerSituationEnEchec(container, listePerioIdASupprimer);
                }
            }
            return result;
        }

        /// <summary>
        /// Stops at the first rejected situation, so each call flags at most one, and later
        /// situations in the list are neither checked nor written into the working list. Situations
        /// not fed at calculation time stay valid.
        /// </summary>
        private static BusinessResult ControlerNombreSituationCalculeOuverte(List<Periode> listeSituation, List<Guid> listePerioIdASupprimer, List<Periode> collectionSituationCalculTheorique)
        {
            BusinessResult<int> result = new BusinessResult<int>();
            bool isValid;
            foreach (Periode situation in listeSituation)
            {
                isValid = true;
                if (situation.ModeAlimentationSituId.HasValue)
                {
                    if (situation.ModeAlimentationSituId.Value == ModeAlimentationSituation.AuMomentDuCalcul)
                    {
                        //Cas avec 2  Situation calcule en cours dans le dossier.
                        if (situation.EtatPeriodeId == EtatPeriode.Ouverte)
                        {
                            isValid = ValiderPresenceUniqueSituationCalculeOuverte(situation, collectionSituationCalculTheorique);
                        }
                        // This runs whether or not the situation passed, so even a rejected
                        // situation replaces its counterpart in the working list.
                        MajListeSituationOuverteTheorique(situation, collectionSituationCalculTheorique);
                    }
                }

                if (!isValid)
                {
                    result.AddWarning(
                          DonneeIncorrecte,
                          "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.NombreSituationOuverte",
                          situation.FonctionnelId,
                          situation.Libelle
                          );
                    // The Id, not the functional id, is queued, because container rows are looked
                    // up by Id.
                    listePerioIdASupprimer.Add(situation.Id);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Indique qu'aucune autre situation calculée ouverte n'a un id fonctionnel different de celui de la situation en params
        /// </summary>
        private static bool ValiderPresenceUniqueSituationCalculeOuverte(Periode situation, List<Periode> listeSituationCalculeTheorique)
        {
            // An entry with the same functional id, such as the situation's own provider
            // counterpart, does not count against it, and closed entries are ignored.
            return (listeSituationCalculeTheorique.FirstOrDefault(sit => sit.ModeAlimentationSituId.Value == ModeAlimentationSituation.AuMomentDuCalcul
                                                                      && sit.EtatPeriodeId == EtatPeriode.Ouverte
                                                                      && !GuidHelper.IsEqual(sit.FonctionnelId, situation.FonctionnelId)) == null);
        }

        /// <summary>
        /// La situation est ajoutée dans la liste (toujours), en remplaçant celle qui a le même id fonctionnel
        /// </summary>
        private static void MajListeSituationOuverteTheorique(Periode situation, List<Periode> listeSituationCalculeTheorique)
        {
            // Matching is on functional id, not Id, so a received situation replaces the
            // provider's version even when their Ids differ. Only the first match is removed.
            Periode selectionSituationTheorique = listeSituationCalculeTheorique.FirstOrDefault(sit => GuidHelper.IsEqual(sit.FonctionnelId, situation.FonctionnelId));
            if (selectionSituationTheorique != null)
            {
                listeSituationCalculeTheorique.Remove(selectionSituationTheorique);
            }
            listeSituationCalculeTheorique.Add(situation);
        }

        /// <summary>
        /// Supprime du container les situations en echec
        /// </summary>
        private static void SupprimerDansContainerSituationEnEchec(IDataTransferContainer container, List<Guid> listePerioIdASupprimer)
        {
            if (listePerioIdASupprimer.HasElement())
            {
                EchangePeriode periode = new EchangePeriode();
                IDataTransferContainerRow row;
                foreach (Guid perioId in listePerioIdASupprimer)
                {
                    // Ids with no matching row are skipped.
                    row = container.Find(periode.NomEntite, perioId);
                    if (row != null)
                    {
                        row.Delete();
                    }
                }
                // This is called once for the entity after all deletions, not once per row.
                container.AcceptChanges(periode.NomEntite);
            }
        }
    }
}
