/*
 * Adds display formats, derived values and business checks to an entity view of an associate's
 * holding record. The static constructor sets number formats once on the static property
 * descriptors, so every view shares them. Each instance constructor subscribes handlers that check
 * entry and exit dates and the indirect holding percentage as they change. It also validates the
 * whole instance, restricts the choices offered by the integration-perimeter lookup, and exposes
 * computed values read from share counts and the fiscal integration sub-view.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
    using Lanlavik.Compta.Common;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    
    public partial class AssocieJuridiqueUIView : EntityViewBase<AssocieJuridiqueUI>
    {
        /// <summary>
        /// Unlike the entity-backed descriptors in the designer part, these are view-only
        /// properties; the name string must match the CLR property that reads and writes through
        /// GetValue/SetValue.
        /// </summary>
        public static readonly ViewValueProperty<AssocieJuridiqueUIView, decimal?> PourcDetDirectPartActionProperty = 
            new ViewValueProperty<AssocieJuridiqueUIView, decimal?>("PourcDetDirectPartAction");

        public static readonly ViewValueProperty<AssocieJuridiqueUIView, decimal?> PourcDetDirectDroitVoteProperty = 
            new ViewValueProperty<AssocieJuridiqueUIView, decimal?>("PourcDetDirectDroitVote");

        public static readonly ViewValueProperty<AssocieJuridiqueUIView, decimal?> PourcDirectPleineProprieteProperty = 
            new ViewValueProperty<AssocieJuridiqueUIView, decimal?>("PourcDirectPleinePropriete");

        public static readonly ViewValueProperty<AssocieJuridiqueUIView, decimal?> PourcDirectNueProprieteProperty = 
            new ViewValueProperty<AssocieJuridiqueUIView, decimal?>("PourcDirectNuePropriete");

        /// <summary>
        /// PourcDetIndirectProperty is configured inline because it is an EntityValueProperty,
        /// which does not fit the ViewValueProperty parameter of AjoutFormatPourcentageDecimal. The
        /// pattern "##0.0000\%" shows four decimals followed by a literal percent sign, for example
        /// 12.5 displays as 12.5000%.
        /// </summary>
        static AssocieJuridiqueUIView()
        {
            PourcDetIndirectProperty.FixedInteger = true;
            PourcDetIndirectProperty.FormatText = "##0.0000\\%";
            PourcDetIndirectProperty.FixedDecimal = true;
            PourcDetIndirectProperty.InputFormatText = "##0.0000\\%";
            PourcDetIndirectProperty.IsNullable = true;

            AjoutFormatPourcentageDecimal<decimal?>(PourcDirectNueProprieteProperty, "##0.0000\\%");
            AjoutFormatPourcentageDecimal<decimal?>(PourcDetDirectDroitVoteProperty, "##0.0000\\%");
            AjoutFormatPourcentageDecimal<decimal?>(PourcDirectPleineProprieteProperty, "##0.0000\\%");
            AjoutFormatPourcentageDecimal<decimal?>(PourcDetDirectPartActionProperty, "##0.0000\\%");

            // Share counts use a plain four-decimal format and, through AjoutFormatDecimal, a
            // minimum of 0, so negative counts are refused; the percentage descriptors above get
            // no minimum.
            AjoutFormatDecimal<decimal?>(NombreUsufruitProperty, "0.0000");
            AjoutFormatDecimal<decimal?>(NombrePartsNueProprieteProperty, "0.0000");
            AjoutFormatDecimal<decimal?>(NombreDroitsVoteProperty, "0.0000");
            AjoutFormatDecimal<decimal?>(NombrePartsActionProperty, "0.0000");
        }

        /// <summary>
        /// Applies the same pattern to display and input, fixes the decimal part, forbids values
        /// below 0 and allows null so an empty field stays empty rather than becoming 0.
        /// </summary>
        private static void AjoutFormatDecimal<TProperty>(EntityValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, TProperty> entityValue, string format)
        {
            entityValue.FormatText = format;
            entityValue.FixedDecimal = true;
            entityValue.MinValue = 0;
            entityValue.InputFormatText = format;
            entityValue.IsNullable = true;
        }

        /// <summary>
        /// Differs from AjoutFormatDecimal by also fixing the integer part and by setting no
        /// MinValue; range checks on percentages are done in the Changing and Validating handlers
        /// instead.
        /// </summary>
        private static void AjoutFormatPourcentageDecimal<TProperty>(ViewValueProperty<AssocieJuridiqueUI, AssocieJuridiqueUIView, TProperty> entityValue, string format)
        {
            entityValue.FormatText = format;
            entityValue.FixedDecimal = true;
            entityValue.FixedInteger = true;
            entityValue.InputFormatText = format;
            entityValue.IsNullable = true;
        }

        /// <summary>
        /// Sums direct and indirect detention, treating each missing value as 0, so the result is
        /// never null despite its type: with no IntegrationFiscale it is 0, and 60 direct with no
        /// indirect gives 60.
        /// </summary>
        [DependOn("IntegrationFiscale.DetentionDirecte")]
        [DependOn("IntegrationFiscale.DetentionIndirecte")]
        public decimal? DetentionGroupe
        {
            get
            {
                return (this.UpdatingEntity.IntegrationFiscale?.DetentionDirecte).GetValueOrDefault() + (this.UpdatingEntity.IntegrationFiscale?.DetentionIndirecte).GetValueOrDefault();
            }
        }

        /// <summary>
        /// The detail is shown read-only only when the perimeter is Externe; a missing sub-view, a
        /// missing perimeter or any other perimeter hides it, so it is never editable here.
        /// </summary>
        [DependOn("IntegrationFiscale.PerimetreIntegrationFiscale")]
        public RightType DetailIntegrationFiscaleRightType
        {
            get
            {
                if (IntegrationFiscale is null || IntegrationFiscale.PerimetreIntegrationFiscale is null)
                    return RightType.Hidden;
                if (IntegrationFiscale.PerimetreIntegrationFiscale != PerimetreIntegrationFiscale.Externe)
                    return RightType.Hidden;
                return RightType.ReadOnly;
            }
        }

        public decimal? PourcDetDirectPartAction
        {
            get { return GetValue(PourcDetDirectPartActionProperty); }
            set { SetValue(PourcDetDirectPartActionProperty, value); }
        }

        public decimal? PourcDetDirectDroitVote
        {
            get { return GetValue(PourcDetDirectDroitVoteProperty); }
            set { SetValue(PourcDetDirectDroitVoteProperty, value); }
        }

        /// <summary>
        /// Full-ownership shares are total shares minus bare-ownership shares: 100 and 30 give 70.
        /// With no bare-ownership count the total is returned unchanged (possibly null), and with
        /// no total the result is null.
        /// </summary>
        [DependOn("NombrePartsAction")]
        [DependOn("NombrePartsNuePropriete")]
        public decimal? NombrePartsPleinePropriete
        {
            get
            {
                if (NombrePartsNuePropriete is null)
                    return NombrePartsAction;
                return (NombrePartsAction is not null) ? (NombrePartsAction.Value - NombrePartsNuePropriete.GetValueOrDefault()) : null;
            }
        }

        public decimal? PourcDirectPleinePropriete
        {
            get { return GetValue(PourcDirectPleineProprieteProperty); }
            set { SetValue(PourcDirectPleineProprieteProperty, value); }
        }

        public decimal? PourcDirectNuePropriete
        {
            get { return GetValue(PourcDirectNueProprieteProperty); }
            set { SetValue(PourcDirectNueProprieteProperty, value); }
        }

        /// <summary>
        /// The lookup handler fills the perimeter choice list each time that lookup initializes,
        /// and the Changing handlers run before a proposed value is accepted.
        /// </summary>
        public AssocieJuridiqueUIView()
        {
            PerimetreIntegrationFiscaleLookupModule.LookupEvents[IntegrationFiscaleView.PerimetreIntegrationFiscaleProperty].Initialize += PerimetreIntegrationFiscaleLookupInitialize;

            PourcDetIndirectProperty.Changing += PourcDetIndirectProperty_Changing;
            AssocieJuridiqueUIViewInstance.Validating += AssocieJuridiqueUIViewInstance_Validating;
            DateEntreeProperty.Changing += DateEntreeProperty_Changing;
            DateSortieProperty.Changing += DateSortieProperty_Changing;
        }

        /// <summary>
        /// Checks the proposed exit date against the entry date already on the view; the error is
        /// attached to DateSortie so the message appears on the field being edited.
        /// </summary>
        private void DateSortieProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<AssocieJuridiqueUI, AssocieJuridiqueUIView, DateTime?> e)
        {
            if (!FicheEntrepriseRules.EstCoherentDateEntreeSortie(e.EntityView.DateEntree, e.ProposedValue))
                e.BusinessResult.AddError(() => e.EntityView.DateSortie, COBusinessErrorKinds.DonneeIncorrecte,
                                            "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.DateSortieInfDateEntree");
        }

        /// <summary>
        /// Mirror of the exit-date check: the proposed entry date is compared with the current exit
        /// date, and the error goes on DateEntree.
        /// </summary>
        private void DateEntreeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<AssocieJuridiqueUI, AssocieJuridiqueUIView, DateTime?> e)
        {
            if (!FicheEntrepriseRules.EstCoherentDateEntreeSortie(e.ProposedValue, e.EntityView.DateSortie))
                e.BusinessResult.AddError(() => e.EntityView.DateEntree, COBusinessErrorKinds.DonneeIncorrecte,
                                            "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.DateEntreeSupDateSortie");

        }

        /// <summary>
        /// Order matters: the missing-date error is always recorded first, then each percentage
        /// check returns on failure, so at most one over-100 error is reported and the
        /// bare-ownership check is skipped whenever a percentage fails.
        /// </summary>
        private void AssocieJuridiqueUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<AssocieJuridiqueUI, AssocieJuridiqueUIView> e)
        {
            BusinessResult result = e.BusinessResult;
            const int pourc100 = 100;

            DateTime? dateEntree = e.EntityView.DateEntree;
            // No return here, so the later checks still run when the date is missing.
            if(!dateEntree.HasValue)
            {
                result.AddError(()=> e.EntityView.DateEntree, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.AssocieImmatDateEntreeErreur");
            }

            // The voting and share percentage errors are attached to the count fields
            // NombreDroitsVote and NombrePartsAction rather than to the percentage properties.
            if (e.EntityView.PourcDetDirectDroitVote is not null && e.EntityView.PourcDetDirectDroitVote > pourc100)
            {
                result.AddError(() => e.EntityView.NombreDroitsVote, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                            "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.PourcentageDetentionAssocieSuperieur100");
                return;
            }

            if (e.EntityView.PourcDetDirectPartAction is not null && e.EntityView.PourcDetDirectPartAction > pourc100)
            {
                result.AddError(() => e.EntityView.NombrePartsAction, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                            "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.PourcentageDetentionAssocieSuperieur100");
                return;
            }

            if (e.EntityView.PourcDetIndirect is not null && e.EntityView.PourcDetIndirect > pourc100)
            {
                result.AddError(() => e.EntityView.PourcDetIndirect, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                            "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.PourcentageDetentionAssocieSuperieur100");
                return;
            }

            // Bare-ownership shares may equal the total (giving 0 full-ownership shares) but not
            // exceed it: 50 total with 80 bare fails; the check is skipped if either count is
            // missing.
            if (e.EntityView.NombrePartsAction is not null && e.EntityView.NombrePartsNuePropriete is not null && e.EntityView.NombrePartsAction < e.EntityView.NombrePartsNuePropriete)
            {
                result.AddError(() => e.EntityView.NombrePartsNuePropriete, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                                "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.NbPartsNueProprieteSuperieurNbPartDetenues");
            }
        }

        /// <summary>
        /// A null proposal is accepted. A value above 100 is an error on its own. A value up to 100
        /// is an error if adding the direct share percentage goes past 100: 40 with 70 direct gives
        /// 110 and fails, 30 with 70 gives exactly 100 and passes, and 40 with no direct percentage
        /// passes.
        /// </summary>
        private void PourcDetIndirectProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?> e)
        {
            bool isError = false;
            if (e.ProposedValue.HasValue && e.ProposedValue.Value <= 100)
            {
                if (e.EntityView.PourcDetDirectPartAction.HasValue)
                    isError = e.ProposedValue.Value + e.EntityView.PourcDetDirectPartAction.Value > 100;
            }
            else
                isError = e.ProposedValue.HasValue;

            if (isError)
                e.BusinessResult.AddError(() => e.EntityView.PourcDetIndirect, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                                "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.ErreurDetentionSuperieure100");
        }

        /// <summary>
        /// Replaces the lookup's perimeter list with these four values in this order, so only they
        /// are offered for selection.
        /// </summary>
        private void PerimetreIntegrationFiscaleLookupInitialize(object sender, InitializeLookupModuleEventArgs<PerimetreIntegrationFiscaleLookupParams> e)
        {
            e.Params.Perimetres = new List<PerimetreIntegrationFiscale>
            {
                PerimetreIntegrationFiscale.Externe,
                PerimetreIntegrationFiscale.FiscaleEtSociale,
                PerimetreIntegrationFiscale.Sociale,
                PerimetreIntegrationFiscale.Autre
            };
        }
    }
}
