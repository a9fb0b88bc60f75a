using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    /// <summary>
    /// Enregistrement des emprunts
    /// </summary>
    public partial class EmpruntConsultationVisuelView : EntityViewBase<EntitiesVisuel.EmpruntConsultationVisuel>, IGedInterop
    {
        #region Propriétés

        /// <summary>
        /// L'identitifant de l'emprunt
        /// </summary>
        public System.Guid Id
        {
            // Like every property of this view, Id only forwards to the base entity view under its
            // static property key. The value lives in the base storage, so a new property needs a
            // matching key declared alongside the others.
            get { return base.GetValue(IdProperty); }
            set { base.SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Indique si les données en cours sont une simulation 
        /// </summary>
        public bool Simulation
        {
            // The flag is stored like any other value, and nothing here stops writes when it is
            // true.
            get { return base.GetValue(SimulationProperty); }
            set { base.SetValue(SimulationProperty, value); }
        }

        /// <summary>
        /// Obtient ou affecte l'indicateur indiquant si l'emprunt possède des documents de type dossier GED associés
        /// </summary>
        public bool IndicateurDocumentsAssocies
        {
            // This only reflects what was loaded or assigned. Setting it does not create or remove
            // linked documents.
            get { return base.GetValue(IndicateurDocumentsAssociesProperty); }
            set { base.SetValue(IndicateurDocumentsAssociesProperty, value); }
        }

        /// <summary>
        /// Indique s'il faut tenir compte des frais, de l'assurance, des autres frais ... pour les échéanciers
        /// </summary>
        public bool PasSeulPourLeCompteCapital
        {
            // This only records the choice. The schedules that use fees, insurance and other fees
            // are computed elsewhere from this flag.
            get { return base.GetValue(PasSeulPourLeCompteCapitalProperty); }
            set { base.SetValue(PasSeulPourLeCompteCapitalProperty, value); }
        }

        /// <summary>
        /// Libellé de l'emprunt
        /// </summary>
        public string Libelle
        {
            get { return base.GetValue(LibelleProperty); }
            set { base.SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// N° de l'emprunt
        /// </summary>
        public string Numero
        {
            get { return base.GetValue(NumeroProperty); }
            set { base.SetValue(NumeroProperty, value); }
        }

        /// <summary>
        /// Indique l'état du dernier échéancier
        /// </summary>
        public bool EcheancesToutesRemboursees
        {
            get { return base.GetValue(EcheancesToutesRembourseesProperty); }
            set { base.SetValue(EcheancesToutesRembourseesProperty, value); }
        }

        /// <summary>
        /// Montant emprunté
        /// </summary>
        public decimal MontantEmprunte
        {
            get { return base.GetValue(MontantEmprunteProperty); }
            set { base.SetValue(MontantEmprunteProperty, value); }
        }

        /// <summary>
        /// Montant forcé (modification manuelle de l'entrée DB)
        /// </summary>
        public decimal? MontantVersementForce
        {
            // Null means no forced amount is recorded. Any value, including zero, is a manual
            // override of the stored entry.
            get { return base.GetValue(MontantVersementForceProperty); }
            set { base.SetValue(MontantVersementForceProperty, value); }
        }

        /// <summary>
        /// Montant du solde du compte attente
        /// </summary>
        public decimal? SoldeCompteAttente
        {
            // Null means no balance is available, which is distinct from a zero balance. Display
            // code should not treat the two alike.
            get { return base.GetValue(SoldeCompteAttenteProperty); }
            set { base.SetValue(SoldeCompteAttenteProperty, value); }
        }

        /// <summary>
        /// Date de mise en place de l'emprunt
        /// </summary>
        public System.DateTime DateRealisation
        {
            get { return base.GetValue(DateRealisationProperty); }
            set { base.SetValue(DateRealisationProperty, value); }
        }

        /// <summary>
        /// Date de modification de la description
        /// </summary>
        public System.DateTime DateModifDescription
        {
            get { return base.GetValue(DateModifDescriptionProperty); }
            set { base.SetValue(DateModifDescriptionProperty, value); }
        }

        /// <summary>
        /// Date de modification de l'analytique
        /// </summary>
        public System.DateTime DateModifAnalytique
        {
            get { return base.GetValue(DateModifAnalytiqueProperty); }
            set { base.SetValue(DateModifAnalytiqueProperty, value); }
        }

        /// <summary>
        /// Date de modification de l'échéancier
        /// </summary>
        public System.DateTime DateModifEcheancier
        {
            get { return base.GetValue(DateModifEcheancierProperty); }
            set { base.SetValue(DateModifEcheancierProperty, value); }
        }

        /// <summary>
        /// Date de modification des paramètres de l'échéancier
        /// </summary>
        public System.DateTime DateModifCriteresEcheancier
        {
            get { return base.GetValue(DateModifCriteresEcheancierProperty); }
            set { base.SetValue(DateModifCriteresEcheancierProperty, value); }
        }

        /// <summary>
        /// Numéro d'ordre qui apparait dans la grille des emprunts
        /// </summary>
        public int NumeroOrdre
        {
            get { return base.GetValue(NumeroOrdreProperty); }
            set { base.SetValue(NumeroOrdreProperty, value); }
        }

        /// <summary>
        /// Frais de dossiers pris en compte dans le calcul des échéanciers
        /// </summary>
        public decimal? FraisDossier
        {
            // Null means no file fees were entered. Zero means fees were entered with no amount.
            get { return base.GetValue(FraisDossierProperty); }
            set { base.SetValue(FraisDossierProperty, value); }
        }

        /// <summary>
        /// Intérêts non déductibles (dans le cas ou inclus dans capital et intérêts pour les annuités fixes)
        /// </summary>
        public bool? InteretsNonDeductibles
        {
            // This is nullable, so null means not specified, which is distinct from false.
            get { return base.GetValue(InteretsNonDeductiblesProperty); }
            set { base.SetValue(InteretsNonDeductiblesProperty, value); }
        }

        /// <summary>
        /// Nombre de périodes de l'emprunt
        /// </summary>
        public int NombrePeriodes
        {
            get { return base.GetValue(NombrePeriodesProperty); }
            set { base.SetValue(NombrePeriodesProperty, value); }
        }

        /// <summary>
        /// Date de la première échéance capital
        /// </summary>
        public System.DateTime Date1ereEcheanceCapital
        {
            get { return base.GetValue(Date1ereEcheanceCapitalProperty); }
            set { base.SetValue(Date1ereEcheanceCapitalProperty, value); }
        }

        /// <summary>
        /// Nombre d'échéances de différé
        /// </summary>
        /// <remarks>Correspond aux échéances où le capital n'est pas remboursé</remarks>
        public int? NombreEcheanceDiffere
        {
            // Null means no deferral count was entered. Zero means a deferral setting with no
            // deferred instalments.
            get { return base.GetValue(NombreEcheanceDiffereProperty); }
            set { base.SetValue(NombreEcheanceDiffereProperty, value); }
        }

        /// <summary>
        /// Date de la première échéance des intérêts
        /// </summary>
        /// <remarks>Correspond aux échéances où seulement les intérêts sont remboursés (Mode d'amorissement obligatoire pour que ce champs soit pris en compte)</remarks>
        public System.DateTime Date1ereEcheanceInterets
        {
            // This is not nullable, unlike the other first-instalment dates. It always holds a
            // DateTime even when the amortisation mode makes it irrelevant.
            get { return base.GetValue(Date1ereEcheanceInteretsProperty); }
            set { base.SetValue(Date1ereEcheanceInteretsProperty, value); }
        }

        /// <summary>
        /// Intérêts payés en fin de mois
        /// </summary>
        public bool InteretsPayesFinMois
        {
            get { return base.GetValue(InteretsPayesFinMoisProperty); }
            set { base.SetValue(InteretsPayesFinMoisProperty, value); }
        }

        /// <summary>
        /// Indique si l'assurance est inclus dans le versement constant
        /// </summary>
        public bool? AssuranceDansVersementConstant
        {
            // This is nullable like the other insurance settings. Null means no choice is
            // recorded.
            get { return base.GetValue(AssuranceDansVersementConstantProperty); }
            set { base.SetValue(AssuranceDansVersementConstantProperty, value); }
        }

        /// <summary>
        /// Date de la première écheance de l'assurance
        /// </summary>
        public DateTime? Date1ereEcheanceAssurance
        {
            // This is nullable, so a loan without insurance leaves it empty. JourPaiementAssurance
            // and PeriodiciteAssurances are also nullable for the same case.
            get { return base.GetValue(Date1ereEcheanceAssuranceProperty); }
            set { base.SetValue(Date1ereEcheanceAssuranceProperty, value); }
        }

        /// <summary>
        /// Jour de paiement de l'assurance
        /// </summary>
        public int? JourPaiementAssurance
        {
            get { return base.GetValue(JourPaiementAssuranceProperty); }
            set { base.SetValue(JourPaiementAssuranceProperty, value); }
        }

        /// <summary>
        /// Autres frais
        /// </summary>
        public string AutresFrais
        {
            // The other fees are held as a string rather than a decimal. Any numeric use must
            // parse it and handle an empty or null value.
            get { return base.GetValue(AutresFraisProperty); }
            set { base.SetValue(AutresFraisProperty, value); }
        }

        /// <summary>
        /// indique si les autres frais sont inclus dans le versement constant
        /// </summary>
        public bool? AutresFraisDansVersementConstant
        {
            // Null means no choice is recorded, which is distinct from the other fees being
            // excluded.
            get { return base.GetValue(AutresFraisDansVersementConstantProperty); }
            set { base.SetValue(AutresFraisDansVersementConstantProperty, value); }
        }

        /// <summary>
        /// Date de la première écheance des autres frais
        /// </summary>
        public DateTime? Date1ereEcheanceAutresFrais
        {
            // This is nullable like the other fee settings. It stays null when no other fees
            // apply.
            get { return base.GetValue(Date1ereEcheanceAutresFraisProperty); }
            set { base.SetValue(Date1ereEcheanceAutresFraisProperty, value); }
        }

        /// <summary>
        /// Jour de paiement des autres frais
        /// </summary>
        public int? JourPaiementAutresFrais
        {
            get { return base.GetValue(JourPaiementAutresFraisProperty); }
            set { base.SetValue(JourPaiementAutresFraisProperty, value); }
        }

        /// <summary>
        /// Capital restant du théorique au dernier échéancier
        /// </summary>
        public decimal CapitalRestantDuTheorique
        {
            // This is non-nullable, so it always has a value. CapitalRestantDuSaisi carries the
            // optional entered figure alongside it.
            get { return base.GetValue(CapitalRestantDuTheoriqueProperty); }
            set { base.SetValue(CapitalRestantDuTheoriqueProperty, value); }
        }

        /// <summary>
        /// pourcentage de déductibilité
        /// </summary>
        public decimal? PourcentageDeductibilite
        {
            // Null means no deductibility rate was entered. The units of the value are not fixed
            // by this view.
            get { return base.GetValue(PourcentageDeductibiliteProperty); }
            set { base.SetValue(PourcentageDeductibiliteProperty, value); }
        }

        /// <summary>
        /// Indicateur représentant les données de la gestion des engagements 
        /// </summary>
        public bool GestionEngagements
        {
            get { return base.GetValue(GestionEngagementsProperty); }
            set { base.SetValue(GestionEngagementsProperty, value); }
        }

        /// <summary>
        /// Capital restant du saisi au dernier échéancier
        /// </summary>
        public decimal? CapitalRestantDuSaisi
        {
            // Null means no entered amount. Zero means an amount was entered as zero.
            // CapitalRestantDuTheorique is always set, because it is not nullable.
            get { return base.GetValue(CapitalRestantDuSaisiProperty); }
            set { base.SetValue(CapitalRestantDuSaisiProperty, value); }
        }

        /// <summary>
        /// Periodicité d'échéance du capital
        /// </summary>
        public EnumPeriodiciteEmprunt PeriodiciteCapital
        {
            get { return base.GetValue(PeriodiciteCapitalProperty); }
            set { base.SetValue(PeriodiciteCapitalProperty, value); }
        }

        /// <summary>
        /// Periodicité d'échéance des frais
        /// </summary>
        public EnumPeriodiciteEmprunt? PeriodiciteAutresFrais
        {
            // This is nullable, unlike PeriodiciteCapital, so a loan can have no period for other
            // fees.
            get { return base.GetValue(PeriodiciteAutresFraisProperty); }
            set { base.SetValue(PeriodiciteAutresFraisProperty, value); }
        }

        /// <summary>
        /// Periodicité d'échéance des assurances
        /// </summary>
        public EnumPeriodiciteEmprunt? PeriodiciteAssurances
        {
            // This is nullable, unlike PeriodiciteCapital, so a loan can have no period for
            // insurance.
            get { return base.GetValue(PeriodiciteAssurancesProperty); }
            set { base.SetValue(PeriodiciteAssurancesProperty, value); }
        }

        /// <summary>
        /// Organisme préteur
        /// </summary>
        public string OrganismePreteur
        {
            get { return base.GetValue(OrganismePreteurProperty); }
            set { base.SetValue(OrganismePreteurProperty, value); }
        }

        /// <summary>
        /// Groupe d'emprunt
        /// </summary>
        public string Groupe
        {
            get { return base.GetValue(GroupeProperty); }
            set { base.SetValue(GroupeProperty, value); }
        }

        /// <summary>
        /// Commentaire de l'emprunt
        /// </summary>
        public string Commentaire
        {
            get { return base.GetValue(CommentaireProperty); }
            set { base.SetValue(CommentaireProperty, value); }
        }

        /// <summary>
        /// Détermine si les intérêts sont d'échus ou à échoir pour l'assurance
        /// </summary>
        public EnumTypePaiementEmprunt? TypePaiementAssurances
        {
            get { return base.GetValue(TypePaiementAssurancesProperty); }
            set { base.SetValue(TypePaiementAssurancesProperty, value); }
        }

        /// <summary>
        /// Objet de l'emprunt, s'il existe
        /// </summary>
        public System.Guid? Objet
        {
            // This is nullable because a loan may have no object. A null here means none is
            // linked, and EntiteObjet is not cleared automatically.
            get { return base.GetValue(ObjetProperty); }
            set { base.SetValue(ObjetProperty, value); }
        }

        /// <summary>
        /// Obtient ou affecte l'objet de l'emprunt
        /// </summary>
        public ObjetEmprunt EntiteObjet
        {
            // This is the object entity, stored independently of the Objet identifier. The two can
            // differ if only one of them is assigned.
            get { return base.GetValue(EntiteObjetProperty); }
            set { base.SetValue(EntiteObjetProperty, value); }
        }

        /// <summary>
        /// Obtient ou affecte le mode d'amortissement de l'emprunt
        /// </summary>
        public EnumModeAmortissementEmprunt ModeAmortissement
        {
            get { return base.GetValue(ModeAmortissementProperty); }
            set { base.SetValue(ModeAmortissementProperty, value); }
        }

        /// <summary>
        /// Détermine si les intérêts sont d'échus ou à échoir pour les autres frais
        /// </summary>
        public EnumTypePaiementEmprunt? TypePaiementAutresFrais
        {
            get { return base.GetValue(TypePaiementAutresFraisProperty); }
            set { base.SetValue(TypePaiementAutresFraisProperty, value); }
        }

        /// <summary>
        /// Mode de remboursement
        /// </summary>
        public EnumModeRemboursementEmprunt ModeRemboursement
        {
            get { return base.GetValue(ModeRemboursementProperty); }
            set { base.SetValue(ModeRemboursementProperty, value); }
        }

        /// <summary>
        /// Mode de remboursement des intérêts
        /// </summary>
        public EnumTypePaiementEmprunt TypePaiementInterets
        {
            get { return base.GetValue(TypePaiementInteretsProperty); }
            set { base.SetValue(TypePaiementInteretsProperty, value); }
        }

        /// <summary>
        /// Type de différé sur l'échéancier
        /// </summary>
        public EnumTypeDiffereEmprunt TypeDiffere
        {
            get { return base.GetValue(TypeDiffereProperty); }
            set { base.SetValue(TypeDiffereProperty, value); }
        }

        /// <summary>
        /// The radical is stored on its own key. Setting it here does not touch Compte or
        /// EntiteCompte, so callers must keep the three consistent themselves.
        /// </summary>
        public string RadicalCompte
        {
            get { return base.GetValue(RadicalCompteProperty); }
            set { base.SetValue(RadicalCompteProperty, value); }
        }

        /// <summary>
        /// This is the identifier of the loan account. EntiteCompte holds the entity separately,
        /// and nothing in this setter copies one into the other.
        /// </summary>
        public System.Guid Compte
        {
            get { return base.GetValue(CompteProperty); }
            set { base.SetValue(CompteProperty, value); }
        }

        /// <summary>
        /// This is the account entity, stored under its own key next to Compte. Replacing it does
        /// not change the Guid exposed by Compte.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt EntiteCompte
        {
            get { return base.GetValue(EntiteCompteProperty); }
            set { base.SetValue(EntiteCompteProperty, value); }
        }

        /// <summary>
        /// Intégration Analytique
        /// </summary>
        public ListView<LigneAffectationAnalytiqueView> Affectations
        {
            // This list has no setter. Bind to it and change its contents instead of replacing it,
            // because the view always exposes the one instance held under AffectationsProperty.
            get { return base.GetValue(AffectationsProperty); }
        }

        /// <summary>
        /// compte d'attente de l'emprunt
        /// </summary>
        public string CompteAttente
        {
            // This is the display value of the waiting account. CompteAttenteId carries the
            // identifier on a separate key, and setting one leaves the other unchanged.
            get { return base.GetValue(CompteAttenteProperty); }
            set { base.SetValue(CompteAttenteProperty, value); }
        }

        /// <summary>
        /// compte d'attente de l'emprunt
        /// </summary>
        public System.Guid? CompteAttenteId
        {
            // This is nullable, so a loan can exist without a waiting account. In that case
            // CompteAttente and SoldeCompteAttente may also be empty.
            get { return base.GetValue(CompteAttenteIdProperty); }
            set { base.SetValue(CompteAttenteIdProperty, value); }
        }

        /// <summary>
        /// compte de banque principale
        /// </summary>
        public string CompteBanque
        {
            // This pairs with CompteBanqueId. The setter only stores the value and does not
            // resolve or update the identifier.
            get { return base.GetValue(CompteBanqueProperty); }
            set
            {
                base.SetValue(CompteBanqueProperty, value);
            }
        }

        /// <summary>
        /// compte de banque principale
        /// </summary>
        public System.Guid? CompteBanqueId
        {
            // This is nullable, so no main bank account may be recorded. It is kept apart from the
            // CompteBanque text.
            get { return base.GetValue(CompteBanqueIdProperty); }
            set { base.SetValue(CompteBanqueIdProperty, value); }
        }

        /// <summary>
        /// Categorie de l'emprunt 
        /// </summary>
        public EnumCategorieEmprunt Categorie
        {
            get { return base.GetValue(CategorieProperty); }
            set { base.SetValue(CategorieProperty, value); }
        }

        /// <summary>
        /// Indique si le compte attente est individualisé ou non
        /// </summary>
        public bool? CompteAttenteIndividualise
        {
            // This is nullable, so null means the individual-or-shared choice was never made.
            get { return base.GetValue(CompteAttenteIndividualiseProperty); }
            set { base.SetValue(CompteAttenteIndividualiseProperty, value); }
        }

        /// <summary>
        /// type de taux, fixe ou indexé
        /// </summary>
        public EnumTypeTauxEmprunt TypeTaux
        {
            get { return base.GetValue(TypeTauxProperty); }
            set { base.SetValue(TypeTauxProperty, value); }
        }

        #endregion
    }
}
