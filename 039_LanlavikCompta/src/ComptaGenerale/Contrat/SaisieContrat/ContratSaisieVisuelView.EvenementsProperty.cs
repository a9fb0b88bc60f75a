/*
 * Links the contract-entry view's static property descriptors to static handler methods, so that
 * raising a descriptor's event runs the matching handler. Each statement subscribes one handler to
 * one event of one descriptor. For most descriptors that event is Changing or Changed. One
 * collection descriptor also gets AddItem and DeleteItems, and two get DeleteRequestMessage.
 * Because both the events and the handlers are static, the subscriptions are shared by every
 * instance of the view rather than made per instance.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    /// <summary>
    /// View de saisie d'un contrat.
    /// </summary>
    public partial class ContratSaisieVisuelView : EntityViewBase<ContratSaisieVisuel>, IGedInterop
    {
        #region Initialisation des Evenements Property

        /// <summary>
        /// Initialise les différents événements de type Property du view.
        /// </summary>
        static void IntialiserEvenementsProperty()
        {
            // Each += appends a delegate to a static event, so a second call of this method would
            // attach every handler again and each would then run twice per event; handlers fire
            // once only if this method runs once.
            LibelleProperty.Changing +=
                LibelleProperty_Changing;
            NumeroProperty.Changing +=
                NumeroProperty_Changing;
            MontantOrigineProperty.Changing +=
                MontantOrigineProperty_Changing;

            // Each event here gets exactly one handler from this method, and Changing and Changed
            // are distinct events, so swapping the order of these pairs (compare DateRachat below)
            // changes nothing.
            MontantOrigineProperty.Changed +=
                MontantOrigineProperty_Changed;
            // This descriptor has its own pair of handlers, separate from
            // MontantOrigineProperty's, so nothing in this method links a change on one amount to
            // the handlers of the other.
            MontantOrigineOngletFinancementProperty.Changed += MontantOrigineOngletFinancementProperty_Changed;
            MontantOrigineOngletFinancementProperty.Changing += MontantOrigineOngletFinancementProperty_Changing;

            DateRealisationProperty.Changed += DateRealisationProperty_Changed;
            DateRealisationProperty.Changing += DateRealisationProperty_Changing;

            CompteContratIdProperty.Changed +=
              CompteContratIdProperty_Changed;
            CompteContratIdProperty.Changing +=
                CompteContratIdProperty_Changing;

            // TypeBien, TVANonRecuperable and TVAId get only a Changed handler here; their
            // Changing events are not subscribed in this method.
            TypeBienProperty.Changed +=
                 TypeBienProperty_Changed;

            TVANonRecuperableProperty.Changed += TVANonRecuperableProperty_Changed;

            TVAIdProperty.Changed +=
                TVAIdProperty_Changed;
            // MontantTVA is the reverse case, with a Changing handler and no Changed handler.
            MontantTVAProperty.Changing +=
                MontantTVAProperty_Changing;

            // NumeroOrdre, TypeContrat, Groupe and OrganismeLoueur each get only a Changing
            // handler.
            NumeroOrdreProperty.Changing +=
                NumeroOrdreProperty_Changing;

            TypeContratProperty.Changing +=
                TypeContratProperty_Changing;

            GroupeProperty.Changing +=
                GroupeProperty_Changing;

            OrganismeLoueurProperty.Changing +=
                OrganismeLoueurProperty_Changing;

            // Periodicite gets only Changed, while NombrePeriodes gets both Changed and Changing.
            PeriodiciteProperty.Changed += PeriodiciteProperty_Changed;
            NombrePeriodesProperty.Changed += NombrePeriodesProperty_Changed;
            NombrePeriodesProperty.Changing += NombrePeriodesProperty_Changing;

            AmortirEcheance1DureeTotaleProperty.Changed += AmortirEcheance1DureeTotaleProperty_Changed;

            DatePremiereFactureProperty.Changed += DatePremiereFactureProperty_Changed;
            DatePremiereFactureProperty.Changing += DatePremiereFactureProperty_Changing;

            DateDebutPremierePeriodeLoyerProperty.Changed += DateDebutPremierePeriodeLoyerProperty_Changed;
            DateDebutPremierePeriodeLoyerProperty.Changing += DateDebutPremierePeriodeLoyerProperty_Changing;

            DateRachatProperty.Changing += DateRachatProperty_Changing;
            DateRachatProperty.Changed += DateRachatProperty_Changed;

            DateResiliationProperty.Changed += DateResiliationProperty_Changed;
            DateResiliationProperty.Changing += DateResiliationProperty_Changing;

            FinPeriodeFinMoisProperty.Changed += FinPeriodeFinMoisProperty_Changed;

            // ModalitesPaiementLoyersProperty is the only descriptor here given AddItem and
            // DeleteItems handlers; its DeleteRequestMessage handler is attached further down.
            ModalitesPaiementLoyersProperty.AddItem +=
                ModalitesPaiementLoyersProperty_AddItem;
            ModalitesPaiementLoyersProperty.DeleteItems +=
                ModalitesPaiementLoyersProperty_DeleteItems;

            CompteImmobilisationProperty.Changed += CompteImmobilisationProperty_Changed;

            DateAcquisitionProperty.Changed += DateAcquisitionProperty_Changed;

            EstNonAmortissableProperty.Changed += EstNonAmortissableProperty_Changed;

            // Every descriptor from here through AmortissementsAnterieurs gets both a Changed and
            // a Changing handler.
            DateDebutAmortissementProperty.Changed += DateDebutAmortissementProperty_Changed;
            DateDebutAmortissementProperty.Changing += DateDebutAmortissementProperty_Changing;

            MontantAmortissementProperty.Changed += MontantAmortissementProperty_Changed;
            MontantAmortissementProperty.Changing += MontantAmortissementProperty_Changing;

            NombreAnneeAmortissementProperty.Changed += NombreAnneeAmortissementProperty_Changed;
            NombreAnneeAmortissementProperty.Changing += NombreAnneeAmortissementProperty_Changing;

            NombreMoisAmortissementProperty.Changed += NombreMoisAmortissementProperty_Changed;
            NombreMoisAmortissementProperty.Changing += NombreMoisAmortissementProperty_Changing;

            AmortissementsAnterieursProperty.Changed += AmortissementsAnterieursProperty_Changed;
            AmortissementsAnterieursProperty.Changing += AmortissementsAnterieursProperty_Changing;

            // DatePremiereMiseCirculationVP and NiveauCO2Emis get both events; the vehicle fields
            // that follow, through DenominationCommerciale, get only Changing.
            DatePremiereMiseCirculationVPProperty.Changing += DatePremiereMiseCirculationVPProperty_Changing;
            DatePremiereMiseCirculationVPProperty.Changed += DatePremiereMiseCirculationVPProperty_Changed;

            NiveauCO2EmisProperty.Changing += NiveauCO2EmisProperty_Changing;
            NiveauCO2EmisProperty.Changed += NiveauCO2EmisProperty_Changed;

            PuissanceFiscaleProperty.Changing += PuissanceFiscaleProperty_Changing;

            ImmatriculationProperty.Changing += ImmatriculationProperty_Changing;

            DateImmatriculationProperty.Changing += DateImmatriculationProperty_Changing;

            MontantValeurLocativeTaxeFonciereProperty.Changing += MontantValeurLocativeTaxeFonciereProperty_Changing;

            CoefficientSIGRetraiteProperty.Changing += CoefficientSIGRetraiteProperty_Changing;

            TypeCarrosserieProperty.Changing += TypeCarrosserieProperty_Changing;

            MarqueProperty.Changing += MarqueProperty_Changing;

            GenreProperty.Changing += GenreProperty_Changing;

            DenominationCommercialeProperty.Changing += DenominationCommercialeProperty_Changing;

            // Only ModalitesPaiementLoyers and Echeances get a DeleteRequestMessage handler, and
            // Echeances gets no other event in this method.
            ModalitesPaiementLoyersProperty.DeleteRequestMessage += ModalitesPaiementLoyersProperty_DeleteRequestMessage;

            EcheancesProperty.DeleteRequestMessage += EcheancesProperty_DeleteRequestMessage;

            // SourceEnergie gets only Changing, while CategorieVehicule below gets only Changed.
            SourceEnergieProperty.Changing += SourceEnergieProperty_Changing;

            CategorieVehiculeProperty.Changed += CategorieVehiculeProperty_Changed;
        }
        #endregion
    }
}
