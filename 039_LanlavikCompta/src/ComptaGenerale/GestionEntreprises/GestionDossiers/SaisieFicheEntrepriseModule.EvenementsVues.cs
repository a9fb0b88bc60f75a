/*
 * Hooks change handlers onto properties of the contact-details, company-identification and
 * legal-associate views, and keeps each associate's ownership percentages in step with the
 * company's share capital at the end of the financial year. The three registration methods attach
 * handlers to property descriptors exposed by the view types. When an associate instance is
 * initialised, all four percentages are computed from its share and vote counts. When its
 * bare-ownership count changes, the bare-ownership percentage is recomputed and full ownership is
 * derived from the difference. Legal info is read from CurrentItem on each event, so results
 * follow the capital as it stands at that moment.
 */
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Module de gestion des informations Entreprise (GestionDossier)
    /// </summary>
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
    {
        #region Evenements sur les vues

        /// <summary>
        /// Ajoute les événements sur la vue des coordonnées
        /// </summary>
        private void EvenmentsCoordonneesView()
        {
            CoordonneesView.EmailProperty.Changed += EmailProperty_Changed;
            CoordonneesView.TelephonePortableProperty.Changed += TelephonePortableProperty_Changed;
            CoordonneesView.TelephoneFixeProperty.Changed += TelephoneFixeProperty_Changed;
            CoordonneesView.TelephoneFaxProperty.Changed += TelephoneFaxProperty_Changed;
            CoordonneesView.SiteWebProperty.Changed += SiteWebProperty_Changed;
        }

        /// <summary>
        /// Définit les événements d'IdentificationEntrepriseUIView
        /// </summary>
        private void IdentificationEntrepriseView()
        {
            IdentificationEntrepriseUIView.TypeEntrepriseProperty.Changed += TypeEntrepriseProperty_Changed;
            IdentificationEntrepriseUIView.DenominationProperty.Changed += DenominationProperty_Changed;
            IdentificationEntrepriseUIView.NomCommercialProperty.Changed += NomCommercialProperty_Changed;
            IdentificationEntrepriseUIView.NomProperty.Changed += NomProperty_Changed;
            IdentificationEntrepriseUIView.PrenomProperty.Changed += PrenomProperty_Changed;
        }

        /// <summary>
        /// Définit les événements d'AssocieJuridiqueUIView
        /// </summary>
        private void AssocieJuridiqueView()
        {
            AssocieJuridiqueUIView.NombreDroitsVoteProperty.Changed += NombreDroitsVoteProperty_Changed;
            // Share and vote counts get both a Changing and a Changed handler, while the
            // bare-ownership count below gets only Changed.
            AssocieJuridiqueUIView.NombreDroitsVoteProperty.Changing += NombreDroitsVoteProperty_Changing;
            AssocieJuridiqueUIView.NombrePartsActionProperty.Changed += NombrePartsActionProperty_Changed;
            AssocieJuridiqueUIView.NombrePartsActionProperty.Changing += NombrePartsActionProperty_Changing;
            AssocieJuridiqueUIView.NombrePartsNueProprieteProperty.Changed += NombrePartsNueProprieteProperty_Changed;
            // Handles initialisation of an associate instance, so percentages are filled in as
            // soon as it is set up, before any field is edited.
            AssocieJuridiqueUIView.AssocieJuridiqueUIViewInstance.Initialized += AssocieJuridiqueUIViewInstance_Initialized;
        }

        /// <summary>
        /// Fills the four direct-holding percentages of a newly initialised associate from its own
        /// counts and the capital totals.
        /// </summary>
        private void AssocieJuridiqueUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<AssocieJuridiqueUI, AssocieJuridiqueUIView> e)
        {
            // InfosJuridiques or JuridiqueExo may be null; the null-conditional chain then passes
            // a null capital total to the rules.
            var infoFiscale = CurrentItem.InfosJuridiques;
            // Mets à jour les % détenus
            e.EntityView.PourcDetDirectPartAction =
                FicheEntrepriseRules.CalculerPourcentage(e.EntityView.NombrePartsAction, infoFiscale?.JuridiqueExo?.CapitalFinExoNbParts);

            e.EntityView.PourcDetDirectDroitVote =
                FicheEntrepriseRules.CalculerPourcentage(e.EntityView.NombreDroitsVote, infoFiscale?.JuridiqueExo?.CapitalFinExoNbVotes);

            // Ownership percentages also take the dismembered-shares flag, which counts as false
            // when no legal info is present.
            e.EntityView.PourcDirectPleinePropriete =
            FicheEntrepriseRules.CalculerPourcentagePropriete(e.EntityView.NombrePartsPleinePropriete, infoFiscale?.JuridiqueExo?.CapitalFinExoNbParts, infoFiscale?.EstPartsSocialesDemembrees ?? false);

            e.EntityView.PourcDirectNuePropriete =
            FicheEntrepriseRules.CalculerPourcentagePropriete(e.EntityView.NombrePartsNuePropriete, infoFiscale?.JuridiqueExo?.CapitalFinExoNbParts, infoFiscale?.EstPartsSocialesDemembrees ?? false);
        }

        /// <summary>
        /// Recomputes ownership percentages when an associate's bare-ownership share count changes.
        /// </summary>
        private void NombrePartsNueProprieteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?> e)
        {
            var infoFiscale = CurrentItem.InfosJuridiques;
            // The bare-ownership percentage is read from the entity view's count, while the
            // full-ownership step below uses the event's current value.
            e.EntityView.PourcDirectNuePropriete =
            FicheEntrepriseRules.CalculerPourcentagePropriete(e.EntityView.NombrePartsNuePropriete, infoFiscale?.JuridiqueExo?.CapitalFinExoNbParts, infoFiscale?.EstPartsSocialesDemembrees ?? false);

            // Full ownership is only updated when both the share count and the new value are set.
            // Example: 100 shares held with 30 in bare ownership passes 70 as the full-ownership
            // count. If either is null, the previous full-ownership percentage stays.
            if (e.EntityView.NombrePartsAction != null && e.CurrentValue != null)
                e.EntityView.PourcDirectPleinePropriete = FicheEntrepriseRules.CalculerPourcentagePropriete((e.EntityView.NombrePartsAction - e.CurrentValue), infoFiscale?.JuridiqueExo?.CapitalFinExoNbParts, infoFiscale?.EstPartsSocialesDemembrees ?? false);
        }
        #endregion
    }
}
