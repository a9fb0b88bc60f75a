/*
 * Harmonises the chart of comptes of a dossier through HarmoniseurConceptBase, typed on Compte and
 * CorrespondanceComptes. The NET and GC steps follow the same pattern as the other harmonisers,
 * calling IHarmonisationDossierService and the dossier interop sender. The Delphi step turns the
 * processed correspondences into a map from old code to new code. It sends that map, together with
 * the dossier's first and current exercice codes, to the compte interop sender for recoding.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    internal class HarmoniseurComptes : HarmoniseurConceptBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceComptes>
    {
        #region Constructeurs

        public HarmoniseurComptes(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ParametresExecutionHarmo parametresExecution, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.NotifiableHarmonisation notifiable)
            : base(parametresExecution, notifiable) { }

        #endregion

        #region Méthodes Redéfinies

        protected override string MessageTraitement
        {
            get { return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmonisationComptes"); }
        }

        protected override Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ResultatHarmonisation<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.CorrespondanceComptes>>
            ExecuterTraitementNET()
        {
            return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.IHarmonisationDossierService>.Instance.HarmoniserComptes(
                this.ParametresExecution.DossierId,
                this.ParametresExecution.Scenario.DomaineId,
                this.ParametresExecution.Scenario.DossierId,
                this.ParametresExecution.Scenario.PerimetreId,
                this.ParametresExecution.Scenario.Code,
                this.Notifiable.LinkedId);
        }

        protected override Lanlavik.Data.BusinessResult ExecuterTraitementDelphi()
        {
            Lanlavik.Data.BusinessResult resultat = new Lanlavik.Data.BusinessResult();

            // With no processed correspondence, the step returns an empty result without loading
            // the exercices.
            if (Lanlavik.Data.EnumerableHelper.IsNullOrEmpty(this.ResultatHarmonisation.ListeCorrespondanceTraitees))
                return resultat;

            var dico = new Dictionary<string, string>();
            int? premierExercice = null;
            int? exerciceEncours = null;
            // Errors from loading the exercices are merged first, so the IsSuccess check below
            // also stops on a failed load.
            var resultExercice = Lanlavik.ServiceModel.ServiceProviderHelper<Compta.ComptaGenerale.Periodes.Exercices.IExerciceService>.Instance.ChargerListeExercice(this.ParametresExecution.DossierId);
            resultat.Merge(resultExercice);

            // An empty exercice list skips the recoding silently, with no error added to the
            // result.
            if (resultat.IsSuccess && !Lanlavik.Data.EnumerableHelper.IsNullOrEmpty(resultExercice.Value))
            {
                // Dictionary.Add throws if two correspondences share the same AncienCode, so each
                // old code must appear only once.
                this.ResultatHarmonisation.ListeCorrespondanceTraitees.ForEach(c => dico.Add(c.AncienCode, c.NouveauCode));
                // Sorting by DtFin ascending puts the exercice with the earliest end date at index
                // 0, and the two assignments below rely on that order.
                resultExercice.Value = resultExercice.Value.OrderBy(p => p.DtFin).ToList();

                premierExercice = resultExercice.Value[0].Code;
                // The current exercice is the second one only when a second one exists and is
                // Ouvert; otherwise it is the first. Example: with codes 5 and 6 in
                // end-date order, the current exercice is 6 if exercice 6 is open for requests,
                // else 5. The first exercice is 5 either way.
                exerciceEncours = resultExercice.Value.HasMoreOneElement() && resultExercice.Value[1].EtatExerciceId == Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Ouvert ? resultExercice.Value[1].Code : resultExercice.Value[0].Code;

                // Both nullable codes are read with .Value only inside this branch, where they
                // have just been assigned.
                resultat.Merge(new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Interop.CompteInteropServiceSender().RecodifierListeCompte(premierExercice.Value, exerciceEncours.Value, dico));
            }

            return resultat;
        }

        protected override Lanlavik.Data.BusinessResult ExecuterTraitementGC(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop.HarmoGcInterop paramHarmoGc)
        {
            // The sender is disposed when HarmoniserComptesGc returns or throws.
            using (var harmoInterop = new Interop.HarmonisationDossierInteropSender())
                return harmoInterop.HarmoniserComptesGc(paramHarmoGc);
        }

        #endregion
    }
}
