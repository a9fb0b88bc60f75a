/*
 * Harmonises one concept in stages and stores the outcome on the instance. A subclass-supplied
 * .NET step returns the processed correspondences and fiscal years. ExecuteInterne then runs an
 * optional Delphi hook when interop is allowed. For GC dossiers it then runs either a live GC
 * service call in FAH mode or an interop payload built per fiscal year. Each later stage runs only
 * while the merged result is successful and a result exists. Any processed correspondence sets the
 * shared balance-recalculation flag in the execution parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.GC.External.GestionCom.Compta.Harmonisation;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    internal abstract class HarmoniseurConceptBase<TConcept, TCorrespondance> : HarmoniseurBase where TCorrespondance : CorrespondanceHarmo where TConcept : class
    {
        /// <summary>
        /// Main processing supplied by the subclass; a null Value leaves ResultatHarmonisation
        /// unset, so none of the later stages run.
        /// </summary>
        protected abstract BusinessResult<ResultatHarmonisation<TCorrespondance>> ExecuterTraitementNET();

        /// <summary>
        /// Receives the payload built by ExecuterHarmonisationGC_Interop, and is reached only when
        /// at least one correspondence was processed.
        /// </summary>
        protected abstract BusinessResult ExecuterTraitementGC(HarmoGcInterop paramHarmoGc);

        protected HarmoniseurConceptBase(ParametresExecutionHarmo parametresExecution, NotifiableHarmonisation notifiable) : base(parametresExecution, notifiable)
        { }

        /// <summary>
        /// Assigned only in ExecuteInterne, from a non-null .NET step value; later stages read it
        /// instead of the raw step result.
        /// </summary>
        public ResultatHarmonisation<TCorrespondance> ResultatHarmonisation { get; private set; }

        #region Methods override

        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult result = new BusinessResult();
            BusinessResult<ResultatHarmonisation<TCorrespondance>> retourNET = this.ExecuterTraitementNET();
            // Merging first means a failed .NET step still stores its value, but IsSuccess then
            // blocks the Delphi and GC stages.
            result.Merge(retourNET);
            if (retourNET.Value != null)
            {
                this.ResultatHarmonisation = retourNET.Value;

                // La régénération des balances est toujours nécessaire dès lors qu'il y a une correspondance traitée
                if (this.ParametresExecution.EstRecalculBalances == false && this.ResultatHarmonisation.ListeCorrespondanceTraitees.Count > 0)
                    this.ParametresExecution.EstRecalculBalances = true;
            }

            // Delphi runs before GC, so a Delphi failure merged here also prevents the GC
            // harmonisation.
            if (result.IsSuccess && this.ResultatHarmonisation != null && ApplicationHelper.EstInteropAutorise)
                result.Merge(this.ExecuterTraitementDelphi());

            if (result.IsSuccess && this.ResultatHarmonisation != null && DossierRules.EstDossierGC(ParametresExecution.Dossier))
            {
                if (Lanlavik.Compta.Common.ApplicationHelper.EstModeFAH)
                {
                    result.Merge(this.ExecuterHarmonisationGC_Live());
                }
                else
                {
                    result.Merge(this.ExecuterHarmonisationGC_Interop());
                }
            }

            return result;
        }

        private BusinessResult ExecuterHarmonisationGC_Interop()
        {
            // Nothing was processed, so an empty successful result is returned and
            // ExecuterTraitementGC is never called.
            if (this.ResultatHarmonisation.ListeCorrespondanceTraitees == null || this.ResultatHarmonisation.ListeCorrespondanceTraitees.Count == 0)
                return new BusinessResult();

            var paramHarmoGc = new HarmoGcInterop
            {
                CodeDossier = this.ParametresExecution.CodeDossier,
                CodeScenario = this.ParametresExecution.Scenario.Code,
                EstModeAutomatique = this.ParametresExecution.EstModeAutomatique,
            };

            HarmoExerciceInterop harmoExercice = null;
            // Adds one entry per processed fiscal year, even when no correspondence is attached to
            // it. For example, if A→B touched years 1 and 2 and C→D only year 2, year 1 gets A→B
            // and year 2 gets both pairs.
            foreach (Exercice exercice in this.ResultatHarmonisation.ListeExerciceTraites)
            {
                harmoExercice = new HarmoExerciceInterop
                {
                    CodeExo = exercice.Code,
                    CodeAlpha = exercice.CodeAlpha,
                    DtDebut = exercice.DtDeb,
                    DtFin = exercice.DtFin,
                    EstClos = exercice.EtatExerciceId == EtatExercice.Clos,
                };

                foreach (TCorrespondance correspondance in this.ResultatHarmonisation.ListeCorrespondanceTraitees)
                {
                    // Correspondences without a year list are left out of every year.
                    if (correspondance.ListeExerciceTraites != null && correspondance.ListeExerciceTraites.Contains(exercice.Id))
                    {
                        harmoExercice.ListeCorrespondance.Add(new HarmoCorrespondanceInterop
                        {
                            AncienCode = correspondance.AncienCode,
                            NouveauCode = correspondance.NouveauCode,
                        });
                    }
                }

                paramHarmoGc.ListeHarmoExercice.Add(harmoExercice);
            }

            return this.ExecuterTraitementGC(paramHarmoGc);
        }

        private BusinessResult ExecuterHarmonisationGC_Live()
        {
            var harmoniserCompte = new HarmoniserCompteV1();
            var harmoniserJournaux = new HarmoniserJournauxV1();
            var harmoniserTVA = new HarmoniserTVAV1();

            // Live mode takes the whole scenario's account, journal and VAT lists, not just the
            // processed correspondences and not only the TConcept list.
            harmoniserCompte.DicoAncienNouveauCode.AddRange(GetListeCorrespondance<CorrespondanceComptes>((ScenarioHarmonisation s) => s.ListeCorrespondanceComptes));
            harmoniserJournaux.DicoAncienNouveauCode.AddRange(GetListeCorrespondance<CorrespondanceJournaux>((ScenarioHarmonisation s) => s.ListeCorrespondanceJournaux));
            harmoniserTVA.DicoAncienNouveauCode.AddRange(GetListeCorrespondance<CorrespondanceTVA>((ScenarioHarmonisation s) => s.ListeCorrespondanceTVA));

            IHarmonisationServiceV1 harmonisationGCService = ServiceProvider.Instance.GetService<IHarmonisationServiceV1>();
            var paramService = new HarmoniserParamsV1
            {
                EntrepriseId = this.ParametresExecution.DossierId,
                HarmoniserCompteV1 = harmoniserCompte,
                HarmoniserJournauxV1 = harmoniserJournaux,
                HarmoniserTVAV1 = harmoniserTVA,
                HarmoniserAnalytiqueV1 = new HarmoniserAnalytiqueV1(),
            };

            var serviceResult = harmonisationGCService.Harmoniser(ExternalServicesHelper.ExternalContextV1, paramService);
            // Converts the service result to a BusinessResult, passing ErreurInattendue as the
            // error kind.
            return BusinessResultHelper.CreateFrom(serviceResult, BusinessErrorKindsCompta.Common.ErreurInattendue);
        }

        private Dictionary<string, string> GetListeCorrespondance<T>(Func<ScenarioHarmonisation, List<T>> listSelector) where T : CorrespondanceHarmo
        {
            // LINQ ToDictionary throws if two correspondences share an AncienCode or if one is
            // null, so each old code must appear only once.
            return listSelector(ParametresExecution.Scenario).ToDictionary(correspondance => correspondance.AncienCode, correspondance => correspondance.NouveauCode);
        }

        /// <summary>
        /// The default hook does nothing and succeeds. An override is called only when
        /// ApplicationHelper.EstInteropAutorise is true and the .NET step succeeded with a result.
        /// </summary>
        protected virtual BusinessResult ExecuterTraitementDelphi()
        {
            return new BusinessResult();
        }
        #endregion Methods override
    }
}
