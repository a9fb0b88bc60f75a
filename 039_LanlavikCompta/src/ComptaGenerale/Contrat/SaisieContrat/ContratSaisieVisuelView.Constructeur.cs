using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
#if IW5
#else
#endif

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    /// <remarks>
    /// Entité associée: CO.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel
    /// </remarks> 
    public partial class ContratSaisieVisuelView : EntityViewBase<ContratSaisieVisuel>, IGedInterop
    {
        #region Variables

        String _resourceCommentaires = "";
        #endregion

        #region Constructor
        static ContratSaisieVisuelView()
        {
            ContexteEntreeComptaProperty = new UIContextValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Lanlavik.Compta.Common.EntreeComptaUIContext>("ContexteEntreeCompta");
            GestionImmoProperty = new ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("GestionImmo");
            MontantOrigineOngletFinancementProperty = new ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>("MontantOrigineOngletFinancement");
            VisaPoseProperty = new ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("VisaPose");
            EstEtapeIdentificationValideProperty = new ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("EstEtapeIdentificationValide");
            EstEtapeFinancementsValideProperty = new ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("EstEtapeFinancementsValide");
            EstEtapeAmortissementsValideProperty = new ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("EstEtapeAmortissementsValide");
            IndexOngletActifProperty = new ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int>("IndexOngletActif");
            ChangementGEDProperty = new ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("ChangementGED");
            ContratSaisieVisuelViewInstance = new EntityInstanceProperty<ContratSaisieVisuel, ContratSaisieVisuelView>();
            IdProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?>("Id");
            SimulationProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("Simulation");
            TypeContratProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumTypeContrat?>("TypeContrat");
            OrganismeLoueurProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("OrganismeLoueur");
            LibelleProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("Libelle");
            MontantOrigineProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>("MontantOrigine");
            TVANonRecuperableProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("TVANonRecuperable");
            MontantTVAProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>("MontantTVA");
            CompteContratIdProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?>("CompteContratId");
            TypeBienProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumTypeBienContrat>("TypeBien");
            PlafonnementDeductabiliteLoyersProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("PlafonnementDeductabiliteLoyers");
            NumeroProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("Numero");
            DateRealisationProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>("DateRealisation");
            NumeroOrdreProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?>("NumeroOrdre");
            NumeroCompteBanqueProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("NumeroCompteBanque");
            NumeroCompteFournisseurProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("NumeroCompteFournisseur");
            CompteFournisseurIdProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?>("CompteFournisseurId");
            GroupeProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("Groupe");
            PeriodiciteProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumPeriodiciteContrat?>("Periodicite");
            NombrePeriodesProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?>("NombrePeriodes");
            DatePremiereFactureProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>("DatePremiereFacture");
            AmortirEcheance1DureeTotaleProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("AmortirEcheance1DureeTotale");
            DateDebutPremierePeriodeLoyerProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>("DateDebutPremierePeriodeLoyer");
            MontantRachatProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>("MontantRachat");
            DateRachatProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>("DateRachat");
            DateResiliationProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>("DateResiliation");
            FinPeriodeFinMoisProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("FinPeriodeFinMois");
            CommentaireProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("Commentaire");
            CompteImmobilisationProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("CompteImmobilisation");
            DateAcquisitionProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>("DateAcquisition");
            EstNonAmortissableProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("EstNonAmortissable");
            MontantAmortissementProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>("MontantAmortissement");
            DateDebutAmortissementProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>("DateDebutAmortissement");
            NombreAnneeAmortissementProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?>("NombreAnneeAmortissement");
            NombreMoisAmortissementProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?>("NombreMoisAmortissement");
            AmortissementsAnterieursProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>("AmortissementsAnterieurs");
            SoumiseTaxeFonciereProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("SoumiseTaxeFonciere");
            MontantValeurLocativeTaxeFonciereProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>("MontantValeurLocativeTaxeFonciere");
            DatePremiereMiseCirculationVPProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>("DatePremiereMiseCirculationVP");
            NiveauCO2EmisProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?>("NiveauCO2Emis");
            CategorieVehiculeProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumCategorieVehicule>("CategorieVehicule");
            PlafondAmortissementRetenuVPProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>("PlafondAmortissementRetenuVP");
            AssujettiTVTSProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("AssujettiTVTS");
            ImmatriculationProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("Immatriculation");
            DateImmatriculationProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>("DateImmatriculation");
            PuissanceFiscaleProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?>("PuissanceFiscale");
            SIGRetraiteProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("SIGRetraite");
            CoefficientSIGRetraiteProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>("CoefficientSIGRetraite");
            EcheancesProperty = new EntityListProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EcheanceContratVisuel, EcheanceContratVisuelView>("Echeances");
            LignesAmortissementProperty = new EntityListProperty<ContratSaisieVisuel, ContratSaisieVisuelView, LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView>("LignesAmortissement");
            ModalitesPaiementLoyersProperty = new EntityListProperty<ContratSaisieVisuel, ContratSaisieVisuelView, ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView>("ModalitesPaiementLoyers");
            AffectationsProperty = new EntityListProperty<ContratSaisieVisuel, ContratSaisieVisuelView, LigneAffectationAnalytique, LigneAffectationAnalytiqueView>("Affectations");
            EtablissementProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("Etablissement");
            ExerciceIdProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?>("ExerciceId");
            ExerciceProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?>("Exercice");
            ProvenanceProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumProvenanceContrat?>("Provenance");
            TVAIdProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?>("TVAId");
            MarqueProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("Marque");
            GenreProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("Genre");
            TypeCarrosserieProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("TypeCarrosserie");
            DenominationCommercialeProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string>("DenominationCommerciale");
            VehiculeRemplaceIdProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?>("VehiculeRemplaceId");
            VehiculeRemplacementIdProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?>("VehiculeRemplacementId");
            ObjetReceptionIntraCommunautaireProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool>("ObjetReceptionIntraCommunautaire");
            SourceEnergieProperty = new EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumSourceEnergieVehicule?>("SourceEnergie");
            IntialiserEvenementsGlobaux();
            IntialiserNullables();
            InitialiserRulesSaisie();
            IntialiserEvenementsProperty();
            IntialiserEvenementsLookups();
        }

        public ContratSaisieVisuelView()
        {
        }
        #endregion

        #region Initialisation

        private static void IntialiserEvenementsGlobaux()
        {
            ContratSaisieVisuelViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView>>(ContratSaisieVisuelViewInstance_Initialized);          
            ContratSaisieVisuelViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView>>(ContratSaisieVisuelViewInstance_SetDefaultValues);
            ContratSaisieVisuelViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView>>(ContratSaisieVisuelViewInstance_Validating);
        }

        private static void IntialiserNullables()
        {
            TypeContratProperty.IsNullable = false;
            PeriodiciteProperty.IsNullable = false;      
        }
        #endregion
    }

}
