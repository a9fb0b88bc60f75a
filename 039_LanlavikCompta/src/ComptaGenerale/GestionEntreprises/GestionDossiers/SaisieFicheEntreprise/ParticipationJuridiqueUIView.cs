/*
 * Extends the generated view of ParticipationJuridiqueUI with input checks, a display right and a
 * link to its IntegrationFiscale view. The static constructor of the generated part hooks the
 * static handlers: they check dates, the share count and percentages as values are proposed, and
 * the required entry date on validation. The instance constructor subscribes to events declared
 * statically on IntegrationFiscaleView, so its handlers first confirm the view raising the event
 * is this view's own IntegrationFiscale. When the fiscal perimeter is set and is not
 * SocieteHorsGroupe, the handlers copy the holding percentages into that view, and the same
 * condition makes the detail right editable.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows.Lookups.Internal;
    using System.Collections.Generic;

    /// <summary>
    /// View de l'entité ParticipationJuridiqueUI
    /// </summary>
    public partial class ParticipationJuridiqueUIView
    {
        public ParticipationJuridiqueUIView()
        {
            // The event is reached through the type, so every IntegrationFiscaleView raises it to
            // each subscribed ParticipationJuridiqueUIView; the handler filters by reference.
            IntegrationFiscaleView.IntegrationFiscaleViewInstance.Initialized += new System.EventHandler<EntityInstancePropertyInitializedEventArgs<Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView>>(IntegrationFiscaleViewInstance_Initialized);

            // A perimeter change recomputes the direct and indirect holdings on the linked view
            // from this view's percentages.
            IntegrationFiscaleView.PerimetreIntegrationFiscaleProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView, System.Nullable<PerimetreIntegrationFiscale>>>(PerimetreIntegrationFiscaleProperty_Changed);

            // The entry for the perimeter property lets this view fill the lookup parameters
            // before the perimeter list is built.
            UILookupModuleBase<PerimetreIntegrationFiscaleLookupModule, EnumEntity<PerimetreIntegrationFiscale>, EnumView<PerimetreIntegrationFiscale>, PerimetreIntegrationFiscale, PerimetreIntegrationFiscaleLookupParams, EntityViewBase<PerimetreIntegrationFiscaleLookupParams>>.LookupEvents[IntegrationFiscaleView.PerimetreIntegrationFiscaleProperty].Initialize += ParticipationJuridiqueUIView_Initialize;
        }

        /// <summary>
        /// Droit d'accès à la partie intégration fiscale
        /// </summary>
        [DependOn("IntegrationFiscale.PerimetreIntegrationFiscale")]
        public RightType DetailIntegrationFiscaleRightType
        {
            get
            {
                // Hidden unless a perimeter is chosen and it is not SocieteHorsGroupe. For
                // example, null gives Hidden, SocieteHorsGroupe gives Hidden, and TeteDeGroupe
                // gives Update.
                var retour = RightType.Hidden;
                if (IntegrationFiscale.PerimetreIntegrationFiscale != null)
                {
                    if (IntegrationFiscale.PerimetreIntegrationFiscale != PerimetreIntegrationFiscale.SocieteHorsGroupe)
                    {
                        retour = RightType.Update;
                    }
                }

                return retour;
            }
        }

        #region Méthodes d'initialisation

        /// <summary>
        /// Tests de cohérence de valeurs saisies
        /// </summary>
        private static void ParticipationJuridiqueUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationJuridiqueUI, ParticipationJuridiqueUIView> e)
        {
            // Only the entry date is mandatory; an empty exit date passes validation.
            if (!e.EntityView.DateEntree.HasValue)
            {
                e.BusinessResult.AddError(() => e.EntityView.DateEntree, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.ParticipationControl.ParticipationDateEntreeErreur");
            }
        }

        private static void NbPartsActionsProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationJuridiqueUI, ParticipationJuridiqueUIView, System.Nullable<decimal>> e)
        {
            // A null proposal compares false under lifted comparison, so clearing the field raises
            // no error, and zero is accepted.
            if (e.ProposedValue < 0)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.NbPartsActions, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.ParticipationControl.NbPartsDoitEtreSuperieur0");
            }
        }

        private static void DateSortieProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationJuridiqueUI, ParticipationJuridiqueUIView, System.Nullable<System.DateTime>> e)
        {
            // An entry date after the proposed exit date is reported on DateSortie.
            // DateEntreeProperty_Changing runs the mirror test, so inverted dates are caught
            // whichever field is edited last.
            if (e.EntityView.DateEntree.IsGreaterThan(e.ProposedValue))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.DateSortie, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.ParticipationControl.ErreurDateSortieSuperieureDateEntree");
            }
        }
        private static void DateEntreeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationJuridiqueUI, ParticipationJuridiqueUIView, System.Nullable<System.DateTime>> e)
        {
            // The mirror of the exit date check, reported on DateEntree with the same message key.
            if (e.ProposedValue.IsGreaterThan(e.EntityView.DateSortie))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.DateEntree, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.ParticipationControl.ErreurDateSortieSuperieureDateEntree");
            }
        }

        private static void PourcentageVotesProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationJuridiqueUI, ParticipationJuridiqueUIView, System.Nullable<decimal>> e)
        {
            const int TO_100 = 100;

            // Exactly 100 is accepted and null compares false. The generated part sets MinValue to
            // zero for the lower bound.
            if (e.ProposedValue > TO_100)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.PourcentageVotes, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.ParticipationControl.ErreurVoteSuperieure100");
            }
        }

        private static void PourcentageDetentionIndirecteProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationJuridiqueUI, ParticipationJuridiqueUIView, System.Nullable<decimal>> e)
        {
            const int TO_100 = 100;

            // The direct and indirect holdings together may not exceed 100. For example, with 60
            // direct, an indirect of 50 gives 110 and raises the error, while 40 gives exactly 100
            // and passes. If the direct holding is null, the sum is null and only the first test
            // applies.
            if (e.ProposedValue > TO_100 || e.ProposedValue + e.EntityView.PourcentageDetentionDirecte > TO_100)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.PourcentageDetentionIndirecte, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.ParticipationControl.ErreurDetentionSuperieure100");
            }
        }

        private static void PourcentageDetentionDirecteProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationJuridiqueUI, ParticipationJuridiqueUIView, System.Nullable<decimal>> e)
        {
            const int TO_100 = 100;
            // Symmetric with the indirect check. For example, 70 proposed with 35 indirect gives
            // 105 and is rejected.
            if (e.ProposedValue > TO_100 || e.ProposedValue + e.EntityView.PourcentageDetentionIndirecte > TO_100)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.PourcentageDetentionDirecte, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.ParticipationControl.ErreurDetentionSuperieure100");
            }
        }

        /// <summary>
        /// Filtre sur le périmètre d'intégration fiscale
        /// </summary>
        private void ParticipationJuridiqueUIView_Initialize(object sender, InitializeLookupModuleEventArgs<PerimetreIntegrationFiscaleLookupParams> e)
        {
            // On souhaite afficher que ceux nécessitant une saisie manuelle des participations
            e.Params.Perimetres = new List<PerimetreIntegrationFiscale>() { PerimetreIntegrationFiscale.SocieteHorsGroupe, PerimetreIntegrationFiscale.TeteDeGroupe, PerimetreIntegrationFiscale.IntragroupeHorsGroupe };
        }

        /// <summary>
        /// Calcul du pourcentage de détention direct suivant valeur des votes lorsque le périmètre est différent de 'Rien'
        /// </summary>
        private void PerimetreIntegrationFiscaleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView, System.Nullable<PerimetreIntegrationFiscale>> e)
        {
            // Changes from any other IntegrationFiscaleView are ignored.
            if (!object.ReferenceEquals(e.EntityView, IntegrationFiscale))
            {
                return;
            }

            // Same condition as DetentionIncorporated right: for a null or SocieteHorsGroupe
            // perimeter the linked holdings are left as they are.
            if (e.CurrentValue != null && e.CurrentValue != PerimetreIntegrationFiscale.SocieteHorsGroupe)
            {
                if (PourcentageDetentionDirecte != null && PourcentageVotes != null)
                {
                    // With both values known, the lower one wins. For example, 40 held and 35
                    // votes gives a direct holding of 35.
                    e.EntityView.DetentionDirecte = System.Math.Min(PourcentageDetentionDirecte.Value, PourcentageVotes.Value);
                }
                else
                {
                    // With one value missing, the other is used. If both are null,
                    // DetentionDirecte becomes null.
                    e.EntityView.DetentionDirecte = PourcentageDetentionDirecte != null ? PourcentageDetentionDirecte : PourcentageVotes;
                }

                // The indirect holding is copied unchanged. The Initialized handler below does not
                // set it.
                e.EntityView.DetentionIndirecte = PourcentageDetentionIndirecte;
            }
        }

        /// <summary>
        /// Calcul de la détention directe si le périmètre est différent de 'Rien'
        /// </summary>
        private void IntegrationFiscaleViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView> e)
        {
            // Same ownership filter as in the perimeter change handler.
            if (!object.ReferenceEquals(e.EntityView, IntegrationFiscale))
            {
                return;
            }

            // Applies the same rule as the Changed handler when the linked view is initialised. It
            // writes through SetValueWithoutEdit instead of the property setter, and only the
            // direct holding.
            if (e.EntityView.PerimetreIntegrationFiscale != null && e.EntityView.PerimetreIntegrationFiscale != PerimetreIntegrationFiscale.SocieteHorsGroupe)
            {
                if (PourcentageDetentionDirecte != null && PourcentageVotes != null)
                {
                    // Lower of holding and votes. For example, 40 and 35 gives 35.
                    e.EntityView.SetValueWithoutEdit(IntegrationFiscaleView.DetentionDirecteProperty, System.Math.Min(PourcentageDetentionDirecte.Value, PourcentageVotes.Value));
                }
                else if (PourcentageDetentionDirecte != null)
                {
                    // Votes are null here, so the holding is used as is.
                    e.EntityView.SetValueWithoutEdit(IntegrationFiscaleView.DetentionDirecteProperty, PourcentageDetentionDirecte);
                }
                else
                {
                    // Reached when the holding is null, whether or not votes are set. If both are
                    // null, this writes null.
                    e.EntityView.SetValueWithoutEdit(IntegrationFiscaleView.DetentionDirecteProperty, PourcentageVotes);
                }
            }
        }
        #endregion
    }
}
