/*
 * Builds the default lettering filter for a dossier. It takes the date range spanning all open
 * fiscal years, then loads the letterable accounts of the latest-ending year. The first and last
 * of those accounts, sorted by account number, give the account range. ChargerListeCompte builds
 * the account filter and delegates loading to CompteDataProvider, and ChargerPremDernCptLettr uses
 * it to find the two bounding accounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class LettrageDataProvider : BusinessDataProviderBase
    {
        #region Static

        public static new BusinessDataProviderDescription<LettrageDataProvider>
            Description { get { return _description; } }

        private static BusinessDataProviderDescription<LettrageDataProvider>
            _description = new BusinessDataProviderDescription<LettrageDataProvider>(ObjectScope.Context);

        #endregion

        #region Variables privées

        private ExerciceDataProvider ExercicesProvider
        { get { return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); } }

        #endregion

        #region Methodes Publics

        public BusinessResult<IEnumerable<Compte>> ChargerListeCompte(Guid dossierId, Guid exerciceId, Boolean pourLettrage, List<Int16> listeIntervalleCpt)
        {
            var filtreCompte = new FiltreVisuelCompte()
            {
                FiltreCompte = new FiltreCompte()
            };
            filtreCompte.FiltreCompte.DossierId = dossierId;
            filtreCompte.FiltreCompte.ExerciceId = exerciceId;
            // EstLettrableAuto is always requested; EstLettrable is added only when pourLettrage
            // is false, so the lettering-range lookup asks for both.
            filtreCompte.EstLettrableAuto = true;
            if (!pourLettrage)
            {
                filtreCompte.EstLettrable = true;
            }
            // A null list leaves the filter's own interval setting untouched.
            if (listeIntervalleCpt != null)
            {
                filtreCompte.ListeIntervalleComptes = listeIntervalleCpt;
            }
            return InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(filtreCompte);
        }

        private BusinessResult<Tuple<Compte, Compte>> ChargerPremDernCptLettr(Guid dossierId, Guid exerciceId, Boolean estOrigineGcGi)
        {
            var br = new BusinessResult<Tuple<Compte, Compte>>();
            // For GC/GI origin only interval code IntervalleRules.CodeInterv_16_ComptesClients is
            // searched; otherwise default passes null and no interval restriction is applied.
            var respContext = ChargerListeCompte(
                dossierId: dossierId,
                exerciceId: exerciceId,
                pourLettrage: false,
                listeIntervalleCpt: estOrigineGcGi ? new List<Int16> { IntervalleRules.CodeInterv_16_ComptesClients }
                                                  : default);
            br.Merge(respContext);
            if (br.IsSuccess && respContext.Value != null)
            {
                // Sorted by account number string, e.g. "401000" comes before "411000". The first
                // and last items then bound the range, and both are the same account when only one
                // is found.
                var comptes = respContext.Value
                    .OrderBy(c => c.CompteInfosBase.Compte);
                Compte premCpt = comptes.FirstOrDefault();
                Compte dernCpt = comptes.LastOrDefault();

                if (premCpt != null && dernCpt != null)
                {
                    br.Value = new Tuple<Compte, Compte>(premCpt, dernCpt);
                }
                else
                {
                    // An empty account list leaves Value null and adds a warning instead of an
                    // error.
                    br.AddWarning(BusinessErrorKindsCompta.Lettrage.AucunCompteLettrable, LettrageErrorsCodes.AucunCompteLettrable);
                }
            }
            return br;
        }

        public BusinessResult<FiltreLettrage> InitialiserFiltreLettrage(Guid dossierId, Boolean estOrigineGcGi)
        {
            var br = new BusinessResult<FiltreLettrage>();
            var respExo = ExercicesProvider.ChargerListeExercice(new FiltreExercice
            {
                DossierId = dossierId,
                EtatExercice = Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.FiltreEtatExercice.Ouvert,
            });
            br.Merge(respExo);
            // With no open fiscal year the filter is not built and Value stays null.
            if (respExo.IsSuccess && respExo.Value.Any())
            {
                // The earliest start and the latest end over all open years, so two consecutive
                // open years produce one span covering both.
                var dateDeb = respExo.Value.Select(exo => exo.DtDeb).Min();
                var dateFin = respExo.Value.Select(exo => exo.DtFin).Max();
                // The year whose end equals the latest end supplies the accounts; if several
                // match, the first in the loaded order is used.
                Exercice exoEnCours = respExo.Value.First(exo => exo.DtFin.IsEqualTo(dateFin));
                string compteDeb = null;
                string compteFin = null;
                var respCpt = ChargerPremDernCptLettr(dossierId, exoEnCours.Id, estOrigineGcGi);
                br.Merge(respCpt);
                // If the account lookup fails or finds nothing, both bounds stay null but the
                // filter is still created with the date range.
                if (br.IsSuccess && respCpt.Value != null)
                {
                    compteDeb = respCpt.Value.Item1.CompteInfosBase.Compte;
                    compteFin = respCpt.Value.Item2.CompteInfosBase.Compte;
                }
                br.Value = FiltreLettrageRules.NouveauFiltreLettrage(dateDeb, dateFin, compteDeb, compteFin);
            }
            return br;
        }

        #endregion
    }
}   
