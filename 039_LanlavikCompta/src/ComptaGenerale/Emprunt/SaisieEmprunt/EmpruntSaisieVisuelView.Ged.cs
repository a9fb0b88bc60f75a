/*
 * Supports the loan-entry view with default values for the first repayment tier, a
 * schedule-recalculation flag, members for exchanging documents with the GED document manager, and
 * accessors for the loan's stored fields. Creating a tier row gets a new identifier; the first
 * tier is also prefilled from the borrowed amount, period count and first capital due date kept on
 * this view. Setting the GED document container can open an edit and flips ChangementGED, which
 * makes VisibiliteAssociation re-evaluate. Cancelling an edit reloads the GED documents before the
 * base class cancels. The remaining properties read and write their values through GetValue and
 * SetValue with a registered key each.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common;
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    public partial class EmpruntSaisieVisuelView
    {
        /// <summary>
        /// Runs when a new tier row is created. Every new row gets a fresh Guid. Only when the tier
        /// collection holds exactly one entry are defaults computed, from Date1ereEcheanceCapital,
        /// NombrePeriodes and MontantEmprunte. For example, a first tier is prefilled, while a
        /// second tier receives only its identifier and keeps whatever IsRecordable the event
        /// arguments already carried.
        /// </summary>
        private void PalierSaisieVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<PalierSaisieVisuel, PalierSaisieVisuelView> e)
        {
            // The identifier is assigned before the count check, so every tier has one, including
            // tiers that get no defaults.
            e.NewEntity.Id = Guid.NewGuid();
            if (Paliers.Count == 1)
            {
                EmpruntRulesVisuel.ObtenirValeursParDefaut1ereLignePalier(e.NewEntity, e.EntityView, Date1ereEcheanceCapital, NombrePeriodes, MontantEmprunte);
                // Marks the prefilled row as recordable so it can be kept without further input.
                e.IsRecordable = true;
            }
        }
        /// <summary>
        /// Any change to a tier amount, including a change to null, only raises the flag. The
        /// schedule is not recomputed here; that is left to whatever reads
        /// RecalculEcheancierNecessaire.
        /// </summary>
        private void MontantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PalierSaisieVisuel, PalierSaisieVisuelView, decimal?> e)
        {
            RecalculEcheancierNecessaire = true;
        }
        protected override void CancelEditInternal()
        {
            // The GED documents are reloaded for this view first, and only then does the base
            // class cancel the edit, so the document list is refreshed as part of every cancel.
            GEDHelper.ChargerGEDPourSaisie<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>(this);
            base.CancelEditInternal();
        }
        #region IGEDInterop Membres
        /// <summary>
        /// Identifiant de l'objet concerné
        /// </summary>
        public Guid Identifiant
        {
            // The GED links its documents to this loan through the view's Id.
            get { return Id; }
        }
        /// <summary>
        /// Numero entité décrivant l'origine 
        /// </summary>
        public string GEDProvenance
        {
            // A fixed origin code that tells the GED the documents come from loan entry.
            get { return GedInteropServiceSender.CST_PROVENANCE_EMPRUNT; }
        }
        /// <summary>
        /// Identifiant de l'interface graphique du GED
        /// </summary>
        public string ViewerId
        {
            // A fixed viewer code that identifies the loan-entry screen to the GED.
            get { return GedInteropServiceSender.CST_VIEWERID_SAISIE_EMPRUNT; }
        }
        /// <summary>
        /// Identifiant du libelle à afficher à droite du libelle de la liste déroulante. 
        /// </summary>
        public string PreTitre
        {
            // The title prefix is resolved by the helper from the loan-entry form title key.
            get { return GEDHelper.GetPreTitre("ComptaGenerale.Emprunt.SaisieEmpruntForm.FormTitle"); }
        }
        /// <summary>
        /// Numero d'exercice de la révision analytique au moment du déversement des documents GED 
        /// </summary>
        public int GEDExercice
        {
            get
            {
                // The fiscal year is derived by the helper from DateRealisation. Without a date,
                // -1 is returned, so a loan with no realisation date yields -1 instead of an
                // exercise number.
                if (DateRealisation != null)
                {
                    return GEDHelper.GetExercice<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>(this, DateRealisation.Value); 
                }
                return -1;
               
            }
        }
        /// <summary>
        /// Chemin du répertoire de stockage sur le poste client des fichiers ou s'exécute l'interface de gestion des documents GED.
        /// </summary>
        public string Repertoire
        {
            // The client-side folder is obtained from the helper on every read and is not cached.
            get { return GEDHelper.ObtenirRepertoire(); }
        }
        //Propriété permettant de forcer la propriété booléenne ChangementGED qui permet à la copie d'indiquer si il y a un changement par rapport à l'original
        public bool ChangementGED
        {
            // Only changes of this value matter, not the value itself, because the GedDocuments
            // setter inverts it on each accepted change.
            get { return GetValue(ChangementGEDProperty); }
            set { SetValue(ChangementGEDProperty, value); }
        }
        //Gedinterop
        /// <summary>
        /// Conteneur de liste de documents permettant d’acceder à la collection des documents binding au document GED.
        /// Attention: indiquer si la vue est une copie ou non.
        /// </summary>
        public GedInteropEntityCollectionContainer GedDocuments
        {
            get { return _gedDocuments; }
            set
            {
                // The assignment is taken only when the helper reports that the new container
                // differs from the current one. If it does not, the call is ignored and the old
                // container stays. An edit is started only when not in GED initialisation and not
                // already editing, so loading documents does not mark the loan as edited and
                // BeginEdit is not called twice.
                if (GEDHelper.ObtenirIndicationChangementGedDocuments<EmpruntSaisieVisuel, EmpruntSaisieVisuelView>(_gedDocuments, value))
                {
                    if ((EmpruntInitialisationGED == false) && (IsEditing == false))
                        BeginEdit();
                    _gedDocuments = value;
                    // Inverting instead of setting true guarantees the value changes on every
                    // accepted update (true to false also counts), so properties declared with
                    // DependOn("ChangementGED") are recomputed each time.
                    ChangementGED = !ChangementGED;
                    RaisePropertyChanged("GedDocuments");
                }
            }
        }
        //Permet de raccourcir le nom de l'objet GedInteropEntityCollectionContainer
        public GedInteropEntityCollectionContainer Documents
        {
            // A shorter alias for GedDocuments. Writes pass through the same change check and edit
            // logic.
            get { return GedDocuments; }
            set { GedDocuments = value; }
        }
        /// <summary>
        /// Re-evaluated whenever ChangementGED changes, which happens on each accepted
        /// document-container update.
        /// </summary>
        [DependOn("ChangementGED")]
        public Visibility VisibiliteAssociation
        {
            get
            {
                // Visible only when at least one document is attached. A null container, null
                // Items or an empty list all give Collapsed.
                if (GedDocuments != null &&
                       GedDocuments.Items != null &&
                       GedDocuments.Items.Count > 0)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }
        #endregion
        #region Propriétés déroulées sur la vue
        public bool PropPourForcerCancelEtSave
        {
            get { return GetValue(PropPourForcerCancelEtSaveProperty); }
            set { SetValue(PropPourForcerCancelEtSaveProperty, value); }
        }
        public int? NombrePeriodesDiffere
        {
            get { return GetValue(NombrePeriodesDiffereProperty); }
            set { SetValue(NombrePeriodesDiffereProperty, value); }
        }
        /// <summary>
        /// Read-only here; the list is only exposed and is never replaced through this property.
        /// </summary>
        public ListView<LigneAffectationAnalytiqueView> Affectations
        {
            get { return GetValue(AffectationsProperty); }
        }
        #endregion
        #region véritables propriétés de la vue dont les valeurs sont récupérées automatiquement lors de la transtypage EmpruntSaisieVisuelView --> Emprunt 
        public EnumProvenanceEmprunt Provenance
        {
            get { return GetValue(ProvenanceProperty); }
            set { SetValue(ProvenanceProperty, value); }
        }
        public bool? VersementForce
        {
            get { return GetValue(VersementForceProperty); }
            set { SetValue(VersementForceProperty, value); }
        }
        public Guid ExerciceId
        {
            get { return GetValue(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }
        /// <summary>
        /// Also returned as Identifiant to the GED, so changing it changes which documents are
        /// linked.
        /// </summary>
        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }
        public bool Simulation
        {
            get { return GetValue(SimulationProperty); }
            set { SetValue(SimulationProperty, value); }
        }
        public string OrganismePreteur
        {
            get { return GetValue(OrganismePreteurProperty); }
            set { SetValue(OrganismePreteurProperty, value); }
        }
        public string Groupe
        {
            get { return GetValue(GroupeProperty); }
            set { SetValue(GroupeProperty, value); }
        }
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
        public string Numero
        {
            get { return GetValue(NumeroProperty); }
            set { SetValue(NumeroProperty, value); }
        }
        /// <summary>
        /// Used as the borrowed amount when prefilling the first tier.
        /// </summary>
        public decimal? MontantEmprunte
        {
            get { return GetValue(MontantEmprunteProperty); }
            set { SetValue(MontantEmprunteProperty, value); }
        }
        /// <summary>
        /// Also drives GEDExercice: a null date makes it return -1.
        /// </summary>
        public DateTime? DateRealisation
        {
            get { return GetValue(DateRealisationProperty); }
            set 
            {
                // Unlike the other setters, this one starts an edit when EditState is None, so
                // changing the date alone registers the view as edited before the value is stored.
                if (EditState == EditState.None)
                    BeginEdit();
                SetValue(DateRealisationProperty, value); 
            }
        }
        public Guid? Compte
        {
            get { return GetValue(CompteProperty); }
            set { SetValue(CompteProperty, value); }
        }
        public int? NumeroOrdre
        {
            get { return GetValue(NumeroOrdreProperty); }
            set { SetValue(NumeroOrdreProperty, value); }
        }
        public EnumCategorieEmprunt Categorie
        {
            get { return GetValue(CategorieProperty); }
            set { SetValue(CategorieProperty, value); }
        }
        public Guid? Objet
        {
            get { return GetValue(ObjetProperty); }
            set { SetValue(ObjetProperty, value); }
        }
        public ObjetEmprunt EntiteObjet
        {
            get { return GetValue(EntiteObjetProperty); }
            set { SetValue(EntiteObjetProperty, value); }
        }
        public Guid? Associe
        {
            get { return GetValue(AssocieProperty); }
            set { SetValue(AssocieProperty, value); }
        }
        public decimal? FraisDossier
        {
            get { return GetValue(FraisDossierProperty); }
            set { SetValue(FraisDossierProperty, value); }
        }
        public bool InteretsNonDeductibles
        {
            get { return GetValue(InteretsNonDeductiblesProperty); }
            set { SetValue(InteretsNonDeductiblesProperty, value); }
        }
        public decimal? PourcentageDeductibilite
        {
            get { return GetValue(PourcentageDeductibiliteProperty); }
            set { SetValue(PourcentageDeductibiliteProperty, value); }
        }
        public EnumModeRemboursementEmprunt ModeRemboursement
        {
            get { return GetValue(ModeRemboursementProperty); }
            set { SetValue(ModeRemboursementProperty, value); }
        }
        public bool CompteAttenteIndividualise
        {
            get { return GetValue(CompteAttenteIndividualiseProperty); }
            set { SetValue(CompteAttenteIndividualiseProperty, value); }
        }
        //-------- Caractéristiques du capital --------
        public MoteurComptable.Emprunt.EnumModeAmortissementEmprunt ModeAmortissement
        {
            get { return GetValue(ModeAmortissementProperty); }
            set { SetValue(ModeAmortissementProperty, value); }
        }
        public MoteurComptable.Emprunt.EnumPeriodiciteEmprunt? Periodicite
        {
            get { return GetValue(PeriodiciteProperty); }
            set { SetValue(PeriodiciteProperty, value); }
        }
        /// <summary>
        /// Passed as the period count when prefilling the first tier. No range is enforced in the
        /// accessor.
        /// </summary>
        public int? NombrePeriodes
        {
            get { return GetValue(NombrePeriodesProperty); }
            set { SetValue(NombrePeriodesProperty, value); }
        }
        /// <summary>
        /// Passed as the first capital due date when prefilling the first tier.
        /// </summary>
        public DateTime? Date1ereEcheanceCapital
        {
            get { return GetValue(Date1ereEcheanceCapitalProperty); }
            set { SetValue(Date1ereEcheanceCapitalProperty, value); }
        }
        public MoteurComptable.Emprunt.EnumTypeDiffereEmprunt TypeDiffere
        {
            get { return GetValue(TypeDiffereProperty); }
            set { SetValue(TypeDiffereProperty, value); }
        }
        public bool CapitalisationFinDiffere
        {
            get { return GetValue(CapitalisationFinDiffereProperty); }
            set { SetValue(CapitalisationFinDiffereProperty, value); }
        }
        //-------- Caractéristiques des intérêts --------
        public MoteurComptable.Emprunt.EnumTypePaiementEmprunt TypePaiementInterets
        {
            get { return GetValue(TypePaiementInteretsProperty); }
            set { SetValue(TypePaiementInteretsProperty, value); }
        }
        public DateTime? Date1ereEcheanceInterets
        {
            get { return GetValue(Date1ereEcheanceInteretsProperty); }
            set { SetValue(Date1ereEcheanceInteretsProperty, value); }
        }
        public bool PaiementFinMois
        {
            get { return GetValue(PaiementFinMoisProperty); }
            set { SetValue(PaiementFinMoisProperty, value); }
        }
        //-------- Caractéristiques de l'assurance --------
        public MoteurComptable.Emprunt.EnumTypePaiementEmprunt TypePaiementAssurance
        {
            get { return GetValue(TypePaiementAssuranceProperty); }
            set { SetValue(TypePaiementAssuranceProperty, value); }
        }
        public MoteurComptable.Emprunt.EnumPeriodiciteEmprunt? PeriodiciteAssurance
        {
            get { return GetValue(PeriodiciteAssuranceProperty); }
            set { SetValue(PeriodiciteAssuranceProperty, value); }
        }
        public bool InclusionAssuranceVersementConstant
        {
            get { return GetValue(InclusionAssuranceVersementConstantProperty); }
            set { SetValue(InclusionAssuranceVersementConstantProperty, value); }
        }
        public DateTime? Date1ereEcheanceAssurance
        {
            get { return GetValue(Date1ereEcheanceAssuranceProperty); }
            set { SetValue(Date1ereEcheanceAssuranceProperty, value); }
        }
        /// <summary>
        /// Stored as given. The accessor applies no day-of-month range check, and null is accepted.
        /// </summary>
        public int? JourPaiementAssurance
        {
            get { return GetValue(JourPaiementAssuranceProperty); }
            set { SetValue(JourPaiementAssuranceProperty, value); }
        }
        public MoteurComptable.Emprunt.EnumBaseCalculEmprunt BaseCalculAssurance
        {
            get { return GetValue(BaseCalculAssuranceProperty); }
            set { SetValue(BaseCalculAssuranceProperty, value); }
        }
        //-------- Autres frais --------
        public string TypeAutresFrais
        {
            get { return GetValue(TypeAutresFraisProperty); }
            set { SetValue(TypeAutresFraisProperty, value); }
        }
        public MoteurComptable.Emprunt.EnumTypePaiementEmprunt TypePaiementAutresFrais
        {
            get { return GetValue(TypePaiementAutresFraisProperty); }
            set { SetValue(TypePaiementAutresFraisProperty, value); }
        }
        public MoteurComptable.Emprunt.EnumPeriodiciteEmprunt? PeriodiciteAutresFrais
        {
            get { return GetValue(PeriodiciteAutresFraisProperty); }
            set { SetValue(PeriodiciteAutresFraisProperty, value); }
        }
        public bool InclusionAutresFraisVersementConstant
        {
            get { return GetValue(InclusionAutresFraisVersementConstantProperty); }
            set { SetValue(InclusionAutresFraisVersementConstantProperty, value); }
        }
        public DateTime? Date1ereEcheanceAutresFrais
        {
            get { return GetValue(Date1ereEcheanceAutresFraisProperty); }
            set { SetValue(Date1ereEcheanceAutresFraisProperty, value); }
        }
        /// <summary>
        /// As with the insurance payment day, the accessor enforces no bounds.
        /// </summary>
        public int? JourPaiementAutresFrais
        {
            get { return GetValue(JourPaiementAutresFraisProperty); }
            set { SetValue(JourPaiementAutresFraisProperty, value); }
        }
        public MoteurComptable.Emprunt.EnumBaseCalculEmprunt BaseCalculAutresFrais
        {
            get { return GetValue(BaseCalculAutresFraisProperty); }
            set { SetValue(BaseCalculAutresFraisProperty, value); }
        }
        /// <summary>
        /// Nullable, so "no initial accumulated interest" and zero remain distinguishable.
        /// </summary>
        public decimal? CumulInitialInterets
        {
            get { return GetValue(CumulInitialInteretsProperty); }
            set { SetValue(CumulInitialInteretsProperty, value); }
        }
        /// <summary>
        /// Free text stored without length or content checks in the accessor.
        /// </summary>
        public string Commentaires
        {
            get { return GetValue(CommentairesProperty); }
            set { SetValue(CommentairesProperty, value); }
        }
        #endregion
    }
}
