using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Windows;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
// Patch SALSA : 19153

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    /// <summary>
    /// Vue d'écriture.
    /// </summary>
    public partial class EcritureUIView : EntityViewBase<EcritureUI>
    {
        #region Dépendances

        [DependOn("InfosReleveBancaire.EstVentilee")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.Quantite2MvtCelluleRightType")]
        public RightType Quantite2ReleveBancaireRightType
        {
            get
            {
                RightType droit = RightType.Hidden;
                if (ListeMouvement != null && ListeMouvement.CurrentItem!=null)
                {
                    droit = ListeMouvement.CurrentItem.Quantite2MvtCelluleRightType;
                }
                return InfosReleveBancaire.DonnerRightTypeSuivantVentilation(droit, RightType.Hidden);
            }
        }

        [DependOn("InfosReleveBancaire.EstVentilee")]
        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CelluleActiviteAnalytiqueRightType")]
        public RightType ActiviteAnalytiqueReleveBancaireRightType
        {
            get
            {
                RightType droit = RightType.Hidden;
                if (ListeMouvement != null && ListeMouvement.CurrentItem!=null)
                {
                    droit = ListeMouvement.CurrentItem.CelluleActiviteAnalytiqueRightType;
                }
                return InfosReleveBancaire.DonnerRightTypeSuivantVentilation(droit, RightType.Hidden);
            }
        }

        private void MajEstVentilee(int nombreMouvement)
        {
            if (InfosReleveBancaire != null)
            {
                InfosReleveBancaire.BeginEdit();
                // Est ventilée est mis à vrai dès que l'on a plus d'un mouvement
                if (nombreMouvement > 1)
                {
                    InfosReleveBancaire.EstVentilee = true;
                }
                else
                {
                    InfosReleveBancaire.EstVentilee = false;
                }
            }
        }

        // Patch SALSA : 33488

        [DependOn("ListeMouvement.CurrentPosition")]
        [DependOn("ListeMouvement.CurrentItem.CompteId")]
        public RightType ActiviteAnalytiqueRightType
        {
            get
            {
                // Droit de visibilité calculé par le UI.Rules
                if (affichageAnalytique == true)
                {
                    return RightType.Update;
                }
                RightType droitAnalytique = RightType.Hidden;
                if (!ListeMouvement.IsNullOrEmpty() 
                    && ListeMouvement.CurrentItem != null 
                    && !ListeMouvement.CurrentItem.ListeAffectationAnalytique.IsNullOrEmpty())
                {
                    EcritureUI ecritureUI = UpdatingEntity;

                    BusinessResult<RightType> droitCellule = 
                        EcritureStrategieBase.DonnerDroitAffichageActiviteAnalytique(
                            DossierId,
                            ExerciceId,
                            ListeMouvement.CurrentItem.CompteId,
                            ListeMouvement.CurrentItem.ListeAffectationAnalytique[0].AxeId,
                            ecritureUI
                        );

                    if (CheckBusinessResult(droitCellule))
                    {
                        droitAnalytique = droitCellule.Value;
                    }
                }
                affichageAnalytique = (droitAnalytique == RightType.Update);
                return droitAnalytique;
            }
        }

        #endregion Dépendances

        #region Attributs calculés.   
        
        /// <summary>
        /// Visibilité de la colonne document associé dans la liste d'écriture par rapport à si la 
        /// ligne à une pièce jointe ou non.
        /// </summary>
        [DependOn("Id")]
        [DependOn("PossedeDocumentAssocie")]
        public Visibility VisibiliteDocumentAssocie
        {
            get
            {
                if (PossedeDocumentAssocie != null && PossedeDocumentAssocie.Value == true)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
        }

        #endregion Attributs calculés.

        #region Propriétés

        #region Devise de l'écriture

        #region Taux de change

        private static void TauxChangeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, decimal?> e)
        {
            // Controle métier de la modification du taux.
            BusinessResult resultat = e.EntityView.EcritureStrategieBase.ControlerModificationDeviseEcriture(
                 e.EntityView.UpdatingEntity,
                 e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView));

            if (resultat.IsSuccess)
            {
                resultat.Merge(e.EntityView.EcritureStrategieBase.ControlerDeviseTauxChange(e.EntityView.UpdatingEntity.DeviseId, e.ProposedValue));
            }

            e.EntityView.CheckBusinessResult(resultat);
        }

        /// <summary>
        /// Méthode exécutée après qu'une valeur ait changé dans la grille d'édition des écritures.
        /// </summary>
        /// <param name="sender">Objet qui déclenche l'évènement.</param>
        /// <param name="e">Evènement en cours.</param>
        private static void TauxChangeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, decimal?> e)
        {
            // Patch SALSA 24693 : on ré determine le droit d'écriture
            // sur le taux de change dans un sendAsync afin que le traitements
            // en cours se termine (notament le changeProperty des montants ) 
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                e.EntityView.MettreAJourDroitTauxChange()
                ), DispatcherPriority.Send);
        }

        #endregion Taux de change

        #region Devise de comptabilisation

        private string _deviseBase { get; set; }

        private static void DeviseIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, string> e)
        {
            // Si les deux valeurs sont identiques on arrête le traitement
            if (string.Equals(e.ProposedValue, e.CurrentValue)
                || (e.ProposedValue == null && string.Equals(e.CurrentValue, e.EntityView._deviseBase))
                || (e.CurrentValue == null && string.Equals(e.ProposedValue, e.EntityView._deviseBase)))
            {
                e.CancelValue = true;
                return;
            }
            // Controle métier de la modification de la devise d'écriture
            BusinessResult resultat = e.EntityView.EcritureStrategieBase.ControlerModificationDeviseEcriture(
                e.EntityView.UpdatingEntity,
                e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView));

            e.EntityView.CheckBusinessResult(resultat);
        }

        /// <summary>
        /// Méthode exécutée après qu'une valeur ait changé dans la grille d'édition des écritures.
        /// </summary>
        /// <param name="sender">Objet qui déclenche l'évènement.</param>
        /// <param name="e">Evènement en cours.</param>
        private static void DeviseIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, string> e)
        {
            e.EntityView.MettreAJourDevise();
            e.EntityView.MettreAJourFormatZoneMontantEcriture();
            e.EntityView.MettreAJourDroitTauxChange();
        }

        private void MettreAJourDevise()
        {
            // Patch SALSA 25449
            DateTime? dateConversion = DateFacture != null ? DateFacture as DateTime?
                                                          : DatePiece != null ? DatePiece as DateTime?
                                                          : null;
            if (dateConversion.HasValue)
            {
                EcritureUI ecriture = UpdatingEntity;
                BusinessResult<bool> resultat = EcritureStrategieBase.MajChangementDevise(
                                                 ecriture,                                                  
                                                 DeviseId,
                                                 dateConversion.Value);

                CheckBusinessResult(resultat);
                SetValues(ecriture);
                _estTauxDetermine = resultat.Value;
            }
        }

        private bool _estTauxDetermine { get; set; }

        public void MettreAJourDroitTauxChange()
        {
            decimal taux = Convert.ToDecimal(1);
            if(!string.IsNullOrWhiteSpace(DeviseId))
            {
                //Les taux sont ils saisies ?
                if (TauxChange != null && !decimal.Equals(Convert.ToDecimal(TauxChange.Value), taux))
                {
                    _estTauxDetermine = true;
                }
                else
                //taux de change mis à 1 par la bdd ou non saisies ou null
                {
                    _estTauxDetermine = false;
                } 
            }
            else
            {
                _estTauxDetermine = false;
            }

            //On ré évalue à chaque changement de taux de change
            BusinessResult<RightType> result = EcritureStrategieBase.DonnerDroitTauxChangeCellule(
                                                          DeviseId,
                                                          _deviseBase,
                                                          _estTauxDetermine
                                                          );

            if (CheckBusinessResult(result))
            {
                AffichageTauxChangeEcritureRightType = result.Value;
            }
            else
            {
                AffichageTauxChangeEcritureRightType = RightType.Update;
            }
        }

        public RightType AffichageTauxChangeEcritureRightType
        {
            get
            {
                return GetValue(AffichageTauxChangeEcritureRightTypeProperty);
            }
            set
            {
                SetValue(AffichageTauxChangeEcritureRightTypeProperty, value);
            }
        }

        #endregion Devise de comptabilisation

        #endregion Devise de l'écriture

        #region FormatsMontant

        [DependOn("DeviseId")]
        public SolidColorBrush CouleurLibelleDevise
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(DeviseId) && !string.Equals(DeviseId, UIContextBase<EntreeComptaUIContext>.GetContext(Module).DeviseParDefautId))
                {
                    return Brushes.Red;
                }
                return Brushes.Black;
            }
        }

        #region Precicision Devise

        private static void PrecisionDeviseProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, int> e)
        {
            // Si les deux valeurs sont identiques on arrête le traitement
            if (e.ProposedValue == e.CurrentValue)
            {
                e.CancelValue = true;
            }
        }

        private static void PrecisionDeviseProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, int> e)
        {
            EcritureUI ecritureUI = e.EntityView.UpdatingEntity;
            e.EntityView.EcritureStrategieBase.MajMontantAvecPrecision(ecritureUI, e.EntityView.PrecisionDevise);
            e.EntityView.SetValues(ecritureUI);
        }

        public int PrecisionDevise
        {
            get
            {
                return GetValue(PrecisionDeviseProperty);
            }
            set
            {
                SetValue(PrecisionDeviseProperty, value);
            }
        }

        #endregion Precicision Devise

        public string FormatMontant
        {
            get
            {
                return GetValue(FormatMontantProperty);
            }
            set
            {
                SetValue(FormatMontantProperty, value);
            }
        }

        private void MettreAJourFormatZoneMontantEcriture()
        {
            // Récupération de la précision de la devise
            PrecisionDevise = 2;
            BusinessResult<short> result = EcritureStrategieBase.DonnerPrecisionDevise(DeviseId);
            if (CheckBusinessResult(result))
            {
                PrecisionDevise = result.Value;
            }

            // Positionnement du masque de saisie selon la devise d'affichage.
            MontantCreditProperty.FixedDecimal = true;
            MontantDebitProperty.FixedDecimal = true;
            MontantCreditDeviseProperty.FixedDecimal = true;
            MontantDebitDeviseProperty.FixedDecimal = true;

            FormatMontant = FormatsHelper.AjouterDecimalesDansFormatText
                                (FormatsHelper.FormatTextMontantPartieEntiere, PrecisionDevise);

            MontantCreditProperty.IncrementStep = EcritureUIRules.AjusterPasIncrementation(PrecisionDevise);
            MontantDebitProperty.IncrementStep = EcritureUIRules.AjusterPasIncrementation(PrecisionDevise);
            MontantCreditDeviseProperty.IncrementStep = EcritureUIRules.AjusterPasIncrementation(PrecisionDevise);
            MontantDebitDeviseProperty.IncrementStep = EcritureUIRules.AjusterPasIncrementation(PrecisionDevise);

            foreach (MouvementUIView mouvement in ListeMouvement)
            {
                mouvement.MettreAJourFormatZoneMontantMvt(FormatMontant, PrecisionDevise, DeviseId, ProvenanceEcriture == ProvenanceEcriture.Editique);
            }
        }


        [DependOn("CompteContrepartieId")]
        public RightType AffichageDeviseEcritureRightType
        {
            get
            {
                //Patch SALSA 19153
                if (!GuidHelper.IsNullOrEmpty(CompteContrepartieId))
                {
                    BusinessResult<RightType> result = EcritureStrategieBase.DonnerDroitDeviseCellule(
                                                                                        DossierId,
                                                                                        ExerciceId,
                                                                                        CompteContrepartieId.Value,
                                                                                        UIContextBase<EntreeComptaUIContext>.GetContext(Module).DeviseParDefautId);
                    if (CheckBusinessResult(result))
                    {
                        return result.Value;
                    }
                }
                return RightType.Update;
            }
        }

        #endregion FormatsMontant

        [DependOn("Id")]
        public RightType AffichageBoutonDeviseRightType
        {
            get
            {
                RightType droit = RightType.Hidden;

                if (EcritureStrategieBase.DonnerEtatEcriture(this) == EtatEcriture.Nouvelle)
                {
                    BusinessResult<bool> resultat = EcritureStrategieBase.ControlerDeviseDifferenteDeviseBaseSurDossier(UIContextBase<EntreeComptaUIContext>.GetContext(Module).DeviseParDefautId);
                    CheckBusinessResult(resultat);
                    if (resultat.IsSuccess && resultat.Value && EcritureStrategieBase.ControlerEntrepriseGereDevise())
                    {
                        droit = RightType.Update;
                    }
                }

                return droit;
            }
        }

        /// <summary>
        /// <para>Propriété de qualification des RelevéBanquaire</para>
        /// <para>
        /// La qualification est définit par la motif de reconciliation 3 sinon la recono 2 sinon
        /// la reco 1 sinon le motif de qualification sinon le libellé de l'écriture
        /// </para>
        /// </summary>
        [DependOn("InfosReleveBancaire.RecoAuto1")]
        [DependOn("InfosReleveBancaire.RecoAuto2")]
        [DependOn("InfosReleveBancaire.RecoAuto3")]
        [DependOn("InfosReleveBancaire.QualifCollaboratif")]
        [DependOn("Libelle")]
        public string Qualification
        {
            get
            {
                return ReleveBancaireEcritureUIRules.GetOperationBancaireQualification(UpdatingEntity);
            }
        }

        /// <summary>
        /// Recopie du numéro de pièce en colonne sans espace svgt 20438
        /// </summary>
        [DependOn("NoPiece")]
        public string NumeroPiecePourTri
        {
            get
            {
                string numeroPiece = NoPiece;
                if (!string.IsNullOrWhiteSpace(numeroPiece) && numeroPiece.Length < 8)
                {
                    numeroPiece = numeroPiece.PadLeft(8);
                }
                return numeroPiece;
            }
        }

        #endregion Propriétés

        #region Propriétés générées

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DocumentView> ListeDocumentEcriture
        {
            get
            {
                return GetValue(ListeDocumentEcritureProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeDocumentAssocie
        {
            get
            {
                return GetValue(PossedeDocumentAssocieProperty);
            }
            set
            {
                SetValue(PossedeDocumentAssocieProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<MouvementUIView> ListeMouvement
        {
            get
            {
                return GetValue(ListeMouvementProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroOperation
        {
            get
            {
                return GetValue(NumeroOperationProperty);
            }
            set
            {
                SetValue(NumeroOperationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeOperation
        {
            get
            {
                return GetValue(CodeOperationProperty);
            }
            set
            {
                SetValue(CodeOperationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get
            {
                return GetValue(DossierIdProperty);
            }
            set
            {
                SetValue(DossierIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceId
        {
            get
            {
                return GetValue(ExerciceIdProperty);
            }
            set
            {
                SetValue(ExerciceIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid JournalId
        {
            get
            {
                return GetValue(JournalIdProperty);
            }
            set
            {
                SetValue(JournalIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantDebit
        {
            get
            {
                return GetValue(MontantDebitProperty);
            }
            set
            {
                SetValue(MontantDebitProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantCredit
        {
            get
            {
                return GetValue(MontantCreditProperty);
            }
            set
            {
                SetValue(MontantCreditProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NbDecimalMontant
        {
            get
            {
                return GetValue(NbDecimalMontantProperty);
            }
            set
            {
                SetValue(NbDecimalMontantProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoPiece
        {
            get
            {
                return GetValue(NoPieceProperty);
            }
            set
            {
                SetValue(NoPieceProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PeriodeId
        {
            get
            {
                return GetValue(PeriodeIdProperty);
            }
            set
            {
                SetValue(PeriodeIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProvenanceEcriture ProvenanceEcriture
        {
            get
            {
                return GetValue(ProvenanceEcritureProperty);
            }
            set
            {
                SetValue(ProvenanceEcritureProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDerniereModif
        {
            get
            {
                return GetValue(DateDerniereModifProperty);
            }
            set
            {
                SetValue(DateDerniereModifProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CollaCreation
        {
            get
            {
                return GetValue(CollaCreationProperty);
            }
            set
            {
                SetValue(CollaCreationProperty, value);
            }
        }

        #endregion Propriétés générées
    }
}
