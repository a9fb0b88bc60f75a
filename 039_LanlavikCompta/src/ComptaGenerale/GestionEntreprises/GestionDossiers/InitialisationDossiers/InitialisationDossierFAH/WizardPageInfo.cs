/*
 * Immutable description of one wizard page as WizardPageManager stores it. It holds the step id,
 * an optional object validated before moving forward, and an optional function that gives the next
 * step. When that function is absent the page is the last one, and the wizard offers Finish
 * instead of Next.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    public sealed class WizardPageInfo
    {
        public WizardStepId StepId { get; }
        public IValidatableObject VueEntite { get; }
        public Func<WizardStepId> NextPageGetter { get; }

        public WizardPageInfo(WizardStepId pageId, IValidatableObject vueEntite = null, Func<WizardStepId> nextPageGetter = null)
        {
            this.StepId = pageId;
            this.VueEntite = vueEntite;
            this.NextPageGetter = nextPageGetter;
        }
    }
}
