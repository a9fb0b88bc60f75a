using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Data.PropertyDescription;
using Lanlavik.Exceptions;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using System.Windows.Media;
using Lanlavik.Compta.ComptaGenerale;
using System.Windows.Documents;
using Lanlavik.Data.Internal;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    /// <summary>
    /// View (presentation) de l'emprunt.
    /// </summary> 
    public partial class EmpruntConsultationVisuelView : EntityViewBase<EmpruntConsultationVisuel>, IGedInterop
    {
        #region Properties

        /// <summary>
        /// Gets the property DocumentsItemsCount
        /// </summary>
        public int GedDocumentsItemsCount
        {
            get { return GetValue(GedDocumentsItemsCountProperty); }
            set { SetValue(GedDocumentsItemsCountProperty, value); }
        }
        /// <summary>
        /// Numéro de la situation courante.
        /// </summary>
        public int IndexSituationCourante
        {
            get { return GetValue(IndexSituationCouranteProperty); }
            set { SetValue(IndexSituationCouranteProperty, value); }
        }

        /// <summary>
        /// Cumul des montants pour la situation courante (Emprunt ou Echéancier ou Comptabilité).
        /// </summary>
        [DependOn("IndexSituationCourante")]
        public CumulMontantConsultationVisuelView CumulMontantSituationCourante
        {
            // IndexSituationCourante indexes CumulMontantParSituation directly and is not
            // range-checked, so an index outside the collection throws.
            get { return CumulMontantParSituation[IndexSituationCourante]; }
        }

        /// <summary>
        /// Ecart entre la situation courante et la comptabilité.
        /// </summary>
        [DependOn("IndexSituationCourante")]
        public Decimal? CumulMontantEcart
        {
            get
            {
                // Views 0 and 3 show no gap when nothing has been posted in the ledger and
                // PasSeulPourLeCompteCapital holds, so a missing posting does not appear as a full
                // gap.
                if ((this.IndexSituationCourante == 0
                     || this.IndexSituationCourante == 3)
                    && this.CumulMontantSituationCourante.CumulComptabilite == 0 && this.PasSeulPourLeCompteCapital)
                {
                    return null;
                }

                return this.CumulMontantSituationCourante.Ecart;
            }
        }

        /// <summary>
        /// Capital à la date du jour (sans tenir compte des valeurs actuelle).
        /// Celle-ci est donnée à titre indicatif pour savoir où en sont les remboursements par rapport à la somme empruntée.
        /// </summary>
        [DependOn(nameof(CumulMontantParSituation) + "[AnyItems]." + nameof(CumulMontantConsultationVisuelView.CumulEmprunt))]
        public Decimal CapitalDuDebutPeriode
        {
            get
            {
                if (this.CumulMontantParSituation != null
                    && this.CumulMontantParSituation[0] != null)
                {
                    // Index 0 holds the start-of-period situation; its loan total is the capital
                    // at the start.
                    return this.CumulMontantParSituation[0].CumulEmprunt;
                }

                return 0;
            }
        }

        /// <summary>
        /// Capital réalisé (à la date du jour).
        /// </summary>
        [DependOn(nameof(CumulMontantParSituation) + "[AnyItems]." + nameof(CumulMontantConsultationVisuelView.CumulComptabilite))]
        public Decimal CapitalRealise
        {
            get
            {
                if (CumulMontantParSituation != null
                    && CumulMontantParSituation[2] != null)
                {
                    // Index 2 holds the ledger situation; its posted total is the realised
                    // capital.
                    return CumulMontantParSituation[2].CumulComptabilite;
                }

                return 0;
            }
        }

        /// <summary>
        /// Ecart entre le capital réalisé (Comptabilité) et le capital prévu (Echeance).
        /// </summary>
        [DependOn(nameof(CapitalRealise))]
        [DependOn(nameof(MontantCapitalPrevu))]
        public Decimal EcartCapital
        {
            get
            {
                // This is positive when more capital has been posted than planned. For example,
                // 12000 realised against 10000 planned gives 2000.
                return this.CapitalRealise - this.MontantCapitalPrevu;
            }
        }

        /// <summary>
        /// Brush pour l'écart de capital.
        /// </summary>
        [DependOn(nameof(EcartCapital))]
        public SolidColorBrush EcartCapitalBrush
        {
            get
            {
                // Any nonzero gap, whether positive or negative, is shown in red.
                if (this.EcartCapital == 0)
                {
                    return Brushes.Black;
                }
                else
                {
                    return Brushes.Red;
                }
            }
        }

        /// <summary>
        /// Capital de fin théorique basé sur les informations d'échéances.
        /// </summary>
        [DependOn(nameof(CumulMontantParSituation) + "[AnyItems]." + nameof(CumulMontantConsultationVisuelView.CumulEmprunt))]
        public Decimal CapitalFinTheorique
        {
            get
            {
                if (this.CumulMontantParSituation != null
                    && this.CumulMontantParSituation[3] != null)
                {
                    // Index 3 holds the theoretical end situation.
                    return this.CumulMontantParSituation[3].CumulEmprunt;
                }

                return 0;
            }
        }

        /// <summary>
        /// Montant total prévu.
        /// </summary>
        [DependOn(nameof(Echeances) + "[AnyItems]." + nameof(DetailEcheanceConsultationVisuelView.MontantTotal))]
        public Decimal MontantTotalPrevu
        {
            get
            {
                // The planned totals all read schedule line 1. Echeances must hold at least two
                // lines, otherwise this getter throws.
                return Echeances[1].MontantTotal;
            }
        }

        /// <summary>
        /// Somme des intérêts prévus.
        /// </summary>
        [DependOn(nameof(Echeances) + "[AnyItems]." + nameof(DetailEcheanceConsultationVisuelView.MontantInterets))]
        public Decimal MontantInteretsPrevu
        {
            get
            {
                return Echeances[1].MontantInterets;
            }
        }

        /// <summary>
        /// Montant total des assurances.
        /// </summary>
        [DependOn(nameof(Echeances) + "[AnyItems]." + nameof(DetailEcheanceConsultationVisuelView.MontantAssurances))]
        public Decimal MontantAssurancesPrevu
        {
            get
            {
                return Echeances[1].MontantAssurances;
            }
        }

        /// <summary>
        /// Montant total des autres frais.
        /// </summary>
        [DependOn(nameof(Echeances) + "[AnyItems]." + nameof(DetailEcheanceConsultationVisuelView.MontantAutresFrais))]
        public Decimal MontantAutresFraisPrevu
        {
            get
            {
                return Echeances[1].MontantAutresFrais;
            }
        }

        /// <summary>
        /// Capital prévu.
        /// </summary>
        [DependOn(nameof(Echeances) + "[AnyItems]." + nameof(DetailEcheanceConsultationVisuelView.MontantCapital))]
        public Decimal MontantCapitalPrevu
        {
            get
            {
                return Echeances[1].MontantCapital;
            }
        }
        #endregion

        #region Accesseurs pour Ged

        /// <summary>
        /// Identifiant de l'objet.
        /// </summary>
        public Guid Identifiant => this.Id;

        /// <summary>
        /// Provenance pour la Ged.
        /// </summary>
        public string GEDProvenance => GedInteropServiceSender.CST_PROVENANCE_EMPRUNT;

        /// <summary>
        /// ViewerId: Identification de la fenêtre appelante, pour la Ged.
        /// </summary>
        public string ViewerId => GedInteropServiceSender.CST_VIEWERID_CONSULT_EMPRUNT;

        /// <summary>
        /// PreTitre de la fenetre de la liste des documents de la Ged.
        /// </summary>
        public string PreTitre => GEDHelper.GetPreTitre("ComptaGenerale.Emprunt.ConsultationEmpruntForm.FormTitle");

        /// <summary>
        /// Exercice pour la ged.
        /// </summary>
        public int GEDExercice => GEDHelper.GetExercice<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(this, this.DateRealisation);

        /// <summary>
        /// Répertoire connection service Magasin pour la Ged.
        /// </summary>
        public string Repertoire => GEDHelper.ObtenirRepertoire();

        /// <summary>                                                                                            
        /// Documents associées au visualiseur est un conteneur car en mode "non connection" fonctionne sur Démarrage View                               
        /// </summary>                                                                                           
        public GedInteropEntityCollectionContainer GedDocuments { get; set; }

        /// <summary>
        /// List des documents associés 
        /// Est retourné au flux appelant.
        /// </summary>
        public GedInteropEntityCollectionContainer Documents
        {
            get { return this.GedDocuments; }
            set
            {
                this.GedDocuments = value;
                // The count is kept in a separate property so that the attached-document icon
                // refreshes; a null container or a null item list counts as zero.
                this.GedDocumentsItemsCount = this.GedDocuments == null || this.GedDocuments.Items == null ? 0 : this.GedDocuments.Items.Count;
            }
        }
        #endregion

        #region Informations sur Ligne analytique

        /// <summary>
        /// Donne le tri à effectuer concaténé avec le séparateur de tri pour les lignes analytiques.
        /// </summary>
        public string TriAffectations
        {
            get
            {
                // With no allocations the sort key is empty rather than null.
                if (this.Affectations.IsNullOrEmpty())
                {
                    return string.Empty;
                }

                return CodeActiviteUIRules.DonnerCodeActivitePourAffectations(this.Affectations.Select(v => v.UpdatingEntity));
            }
        }
        #endregion

        #region Attributs

        /// <summary>
        /// Indique si l'emprunt est validable.
        /// </summary>
        [DependOn("EstEmpruntAjustable")]
        [DependOn("EcheancesToutesRemboursees")]
        public Boolean EstEmpruntValidable
        {
            get
            {
                // Only bank loans can be validated or adjusted; every other category is refused
                // here before the other rules are checked.
                if (Categorie != EnumCategorieEmprunt.EmpruntBancaire)
                    return false;
                // A bank loan can be validated when it can be adjusted, or while some instalments
                // are still outstanding.
                return EstEmpruntAjustable || !EcheancesToutesRemboursees;
            }
        }

        /// <summary>
        /// Indique si l'emprunt est ajustable.
        /// </summary>
        /// <remarks>
        /// <![CDATA[Règles spécifiques selon l'UIF]]>
        /// </remarks>
        [DependOn("Echeances[AnyItems].MontantCapital")]
        [DependOn("Echeances[AnyItems].MontantTotal")]
        [DependOn("Echeances[AnyItems].MontantInterets")]
        [DependOn("Echeances[AnyItems].MontantAssurances")]
        [DependOn("Echeances[AnyItems].MontantAutresFrais")]
        [DependOn("VisaTypePose")]
        public Boolean EstEmpruntAjustable
        {
            get
            {
                if (EcheancesToutesRemboursees || Categorie != EnumCategorieEmprunt.EmpruntBancaire)
                    return false;
                // si l'emprunt est hors isarévise on ne peut pas l'ajuster
                if (VisaTypePose == EnumTypeVisa.HorsLanlavik)
                {
                    return false;
                }

                // si on est en standalone on ne peut pas l'ajuster
                if (((ConsultationEmpruntModule)this.Module).VisaModule.TypePose == EnumTypeVisa.HorsLanlavik)
                {
                    return false;
                }

                // A loan is adjustable only if the gap line (index 2) shows a difference. In
                // ParSituation mode only the capital counts; in Decompose mode any of the five
                // amounts counts.
                switch (this.ModeRemboursement)
                {
                    case EnumModeRemboursementEmprunt.ParSituation:
                        return (this.Echeances[2].MontantCapital
                                != 0m);
                    case EnumModeRemboursementEmprunt.Decompose:
                        return (this.Echeances[2].MontantTotal != 0m
                                || this.Echeances[2].MontantCapital != 0m
                                || this.Echeances[2].MontantInterets != 0m
                                || this.Echeances[2].MontantAssurances != 0m
                                || this.Echeances[2].MontantAutresFrais != 0m);
                    default:
                        // Any other repayment mode throws, so a new mode must be added to this
                        // switch.
                        throw new EnumException(ModeRemboursement);
                }
            }
        }

        /// <summary>
        /// Retourne le nom de l'icone du commentaire.
        /// </summary>
        public string IconeCommentaire
        {
            get
            {
                if (!string.IsNullOrEmpty(Commentaire))
                {
                    return "IconeCommentairePlein";
                }

                return null;
            }
        }

        /// <summary>
        /// Retourne le commentaire à afficher dans le tooltip.
        /// </summary>
        public string ToolTipCommentaire
        {
            get
            {
                if (!string.IsNullOrEmpty(Commentaire))
                {
                    return Commentaire;
                }

                return null;
            }
        }

        /// <summary>
        /// Retourne le nom de l'icone du documentassocié.
        /// </summary>
        [DependOn("GedDocumentsItemsCount")]
        public string IconeDocumentAssocie
        {
            get
            {
                if (GedDocumentsItemsCount > 0)
                {
                    return "IconeAssociation";
                }

                return null;
            }
        }
        /// <summary>
        /// Retourne le nom de l'icone pour les emprunts hors lanlavik.
        /// </summary>
        [DependOn(nameof(VisaTypePose))]
        public string IconeVisaEmprunt
        {
            get
            {
                if (VisaTypePose == EnumTypeVisa.HorsLanlavik)
                {
                    return "IconeHorsIsarevise";
                }

                return null;
            }
        }
        #endregion

        #region Property Changing

        public void RestantDuProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DetailEcheanceConsultationVisuel, DetailEcheanceConsultationVisuelView, Decimal?> e)
        {
            // The handler is attached to a detail line, so the loan view is taken from the line's
            // parent rather than from this; the cast assumes the parent is always an
            // EmpruntConsultationVisuelView.
            EmpruntConsultationVisuelView entityView = (EmpruntConsultationVisuelView)e.EntityView.ParentView;

            //chaque modification d'un ecart doit modifier le capital des échéances suivantes
            Int32 ligne = entityView.Echeances.IndexOf(e.EntityView);

            // Only the first two schedule lines drive recalculation; an edit on any other line, or
            // a line not found in Echeances (IndexOf returns -1), changes nothing.
            if (ligne == 0 || ligne == 1)
            {
                // Index 0 is the planned line, 1 the realised line and 2 the end-of-period gap
                // line; the whole method relies on this fixed order of Echeances.
                DetailEcheanceConsultationVisuelView detailEcheancePrevue = entityView.Echeances[0];
                DetailEcheanceConsultationVisuelView detailEcheanceRealisee = entityView.Echeances[1];
                DetailEcheanceConsultationVisuelView detailEcheanceTheoriqueFin = entityView.Echeances[2];
                // Every amount is rounded to the folder's number of decimals before it is
                // subtracted, so that gaps compare equal to zero instead of leaving rounding
                // residue.
                Int16 nombreDecimales = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;

                // An edit on the planned remaining balance first gives back to the realised
                // capital the gap the previous value had applied, so repeated edits do not stack
                // their effects.
                if (ligne == 0)
                {
                    // On annule les écarts existants avant d'en mettre d'autres à jour.
                    detailEcheanceRealisee.BeginEdit();
                    // Stays zero when both the old and new values are null, so the realised
                    // capital is only re-rounded.
                    var ecartARestituer = 0m;
                    // A first entry, with no previous value, is measured against the realised
                    // remaining balance. For example, with a realised balance of 1000.00 and an
                    // entry of 950.00, 50.00 is added to the realised capital.
                    if (e.CurrentValue != null && e.OldValue == null)
                    {
                        ecartARestituer = (detailEcheanceRealisee.RestantDu.GetValueOrDefault().ArrondirMontant(nombreDecimales)
                                           - e.CurrentValue.GetValueOrDefault().ArrondirMontant(nombreDecimales))
                            .ArrondirMontant(nombreDecimales);
                    }
                    else if (e.CurrentValue != null)
                    {
                        // When a value replaces another, only the difference is applied. For
                        // example, going from 950.00 to 900.00 adds 50.00.
                        ecartARestituer = (e.OldValue.GetValueOrDefault().ArrondirMontant(nombreDecimales)
                                           - e.CurrentValue.GetValueOrDefault().ArrondirMontant(nombreDecimales)).ArrondirMontant(nombreDecimales);
                    }
                    else if (e.OldValue != null)
                    {
                        // Clearing the value gives back the difference between the old entry and
                        // the realised remaining balance.
                        ecartARestituer = (e.OldValue.GetValueOrDefault().ArrondirMontant(nombreDecimales)
                                           - detailEcheanceRealisee.RestantDu.GetValueOrDefault().ArrondirMontant(nombreDecimales)).ArrondirMontant(nombreDecimales);
                    }

                    // The new capital is computed from the entity's stored capital, not from the
                    // view's current value, so the gap is applied to the base amount only once.
                    detailEcheanceRealisee.MontantCapital =
                        detailEcheanceRealisee.Entity.MontantCapital.ArrondirMontant(nombreDecimales) + ecartARestituer;
                }

                // The gap line is put in edit mode before it is written, in the same way the
                // realised line is above.
                detailEcheanceTheoriqueFin.BeginEdit();
                if (ligne == 0)
                {
                    // When the planned remaining balance is cleared, the gap becomes null rather
                    // than zero, so an empty entry is not shown as a zero gap.
                    if (e.CurrentValue.HasValue)
                    {
                        //l'écart est calculé avec :
                        //restant dû échéance N-1 + montant échéance actuelle – restant dû échéance N
                        detailEcheanceTheoriqueFin.RestantDu = CalculEmpruntRules.CalculerEcart(e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                                                                                                e.CurrentValue.Value,
                                                                                                detailEcheanceRealisee.RestantDu);
                    }
                    else
                    {
                        detailEcheanceTheoriqueFin.RestantDu = null;
                    }
                }
                else
                {
                    // An edit on the realised line recomputes the gap only when a planned balance
                    // exists. Otherwise the gap stays null.
                    if (detailEcheancePrevue.RestantDu != null)
                    {
                        detailEcheanceTheoriqueFin.RestantDu =
                            CalculEmpruntRules.CalculerEcart(e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                                                             detailEcheancePrevue.RestantDu,
                                                             detailEcheanceRealisee.RestantDu);
                    }
                    else
                    {
                        detailEcheanceTheoriqueFin.RestantDu = null;
                    }
                }
            }
        }

        /// <summary>
        /// Property Changing for property EntiteCompte.Numero of DataType System.String
        /// </summary>
        void NumeroProperty_Changing(Object sender, UpdatablePropertyChangingEventArgs<EmpruntConsultationVisuel,
            EmpruntConsultationVisuelView, String> e)
        {
            //si la nouvelle valeur qui est renseignée est une valeur non nulle
            if (!string.IsNullOrEmpty(e.ProposedValue))
            {
                BusinessResult businessResult = new BusinessResult();
                // e.Handled is true when the number is already used by another loan, identified by
                // this view's Id; an empty proposed number skips the check entirely.
                e.Handled = ConsultationEmpruntModule.NumeroEstDejaUtilise(e.EntityView.Id, e.ProposedValue,
                        out businessResult);

                if (businessResult.HasViolations())
                {
                    for (Int32 i = 0; i < businessResult.Violations.Count; i++)
                    {
                        // Violations raised during the lookup are copied onto the Numero property,
                        // so they show next to the field.
                        e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[e.Property.Name].Violations.Add(businessResult.Violations[i]);
                    }
                }
                if (e.Handled)
                {
                    e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[e.Property.Name].Violations
                        .Add(BusinessErrorKindsCompta.Emprunts.NumeroEmpruntUnique, BusinessViolationLevel.Error,
                                 EmpruntsErrorsCodes.NumeroEmpruntUnique, e.ProposedValue
                                 // L'emprunt n° {0} ne peut être créé car il existe déjà un emprunt portant le même numéro.
                                 );
                }
            };
        }

        /// <summary>
        /// Property Changing for property Compte of DataType System.Guid
        /// </summary>
        void CompteProperty_Changing(Object sender, UpdatablePropertyChangingEventArgs<EmpruntConsultationVisuel,
            EmpruntConsultationVisuelView, Guid> e)
        {
            //Récupère le compte d'emprunt
            BusinessResult businessResult = new BusinessResult();
            // EntiteCompte is assigned before the check runs, so it holds the proposed account
            // even when that account is rejected.
            EntiteCompte = ((ConsultationEmpruntModule)this.Module).Adaptateur.ProviderCompteEmprunt.GetCompteEmprunt(e.ProposedValue, out businessResult);
            if (businessResult.HasViolations())
            {   //si une erreur est levé pendant la récupération la copier dans businessresult.
                for (Int32 i = 0; i < businessResult.Violations.Count; i++)
                {
                    e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[e.Property.Name].Violations.Add(businessResult.Violations[i]);
                }
            }
            if (EntiteCompte != null)
            {

                // The new account is refused when its root differs from the loan's current
                // RadicalCompte.
                e.Handled = !ConsultationEmpruntModule
                    .VerifierNouveauCompteMemeRadicalQueAncienCompte(e.EntityView.RadicalCompte,
                                                                     EntiteCompte);

            }
            else
            {
                // An account that cannot be found is refused as well, with the same root-mismatch
                // error.
                e.Handled = true;
            }

            if (e.Handled)
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[e.Property.Name].Violations
                            .Add(BusinessErrorKindsCompta.Emprunts.NouveauCompteDoitAvoirMemeRadical, BusinessViolationLevel.Error,
                                    EmpruntsErrorsCodes.NouveauCompteDoitAvoirMemeRadical
                                //Le nouveau compte de l'emprunt doit avoir le même radical que l'ancien.
                                );
            }
        }

        /// <summary>
        /// Property Changed for property Objet of DataType ObjetEmprunt
        /// </summary>
        void EntiteObjetProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<EmpruntConsultationVisuel,
            EmpruntConsultationVisuelView, ObjetEmprunt> e)
        {
            //BeginEdit nécessaire car l'attribut Objet est une copie de EntiteObjet.Id
            e.EntityView.BeginEdit();
            // Objet mirrors the Id of EntiteObjet and is cleared when EntiteObjet becomes null, so
            // the two never disagree.
            if (e.CurrentValue != null)
            {
                e.EntityView.Objet = e.CurrentValue.Id;
            }
            else
            {
                e.EntityView.Objet = null;
            }
        }

        #endregion
    }
}
