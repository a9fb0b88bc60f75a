namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
    using Lanlavik.Compta.Common;
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Rights;
    using System;
    using System.CodeDom.Compiler;
    using System.Linq.Expressions;
    
    
    public class SaisieParametragePCCompteUIView : EntityViewBase<SaisieParametragePCCompteUI>
    {
        public static readonly ViewValueProperty<SaisieParametragePCCompteUIView, bool> FavoriAccessibleProperty;
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView> SaisieParametragePCCompteUIViewInstance;
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, SaisieCompte, SaisieCompteView> SaisieCompteProperty;    
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView> Quantite1Property;
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView> Quantite2Property;
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView> NumeroProperty;
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView> Date1Property;
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView> Date2Property;
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, ParamSaisieAffectationUI, ParamSaisieAffectationUIView> ParamSaisieAffectationUIProperty;
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, LienCptReleveBancaireCptUI, LienCptReleveBancaireCptUIView> ListeLienCptReleveBancaireCptUIProperty;
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, SaisieCompteTiersAssocieUI, SaisieCompteTiersAssocieUIView> SaisieCompteTiersAssocieUIProperty;
        
        [DependOn("IsAdding")]
        public RightType CompteAccessible
        {
            get
            {
                return RightTypeHelper.ReadOnlyToRightType(!this.IsAdding);
            }
        }
        
        [DependOn("Quantite1.EstSaisie")]
        public RightType DetailQuantite1Accessible
        {
            get
            {
                if ((!this.Quantite1.EstSaisie.Value))
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }
        
        [DependOn("Quantite2.EstSaisie")]
        public RightType DetailQuantite2Accessible
        {
            get
            {
                if ((!this.Quantite2.EstSaisie.Value))
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }
        
        [DependOn("Numero.EstSaisie")]
        public RightType DetailNumeroAccessible
        {
            get
            {
                if ((!this.Numero.EstSaisie.Value))
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }
        
        [DependOn("Date1.EstSaisie")]
        public RightType DetailDate1Accessible
        {
            get
            {
                if ((!this.Date1.EstSaisie.Value))
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }
        
        [DependOn("Date2.EstSaisie")]
        public RightType DetailDate2Accessible
        {
            get
            {
                if ((!this.Date2.EstSaisie.Value))
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }
        
        [DependOn("Quantite1.EstSaisie")]
        [DependOn("Quantite2.EstSaisie")]
        [DependOn("Numero.EstSaisie")]
        [DependOn("Date1.EstSaisie")]
        [DependOn("Date2.EstSaisie")]
        public RightType TextBlockLibelleUniteVisible
        {
            get
            {
                if ((!this.Quantite1.EstSaisie.Value))
                {
                    if ((!this.Quantite2.EstSaisie.Value))
                    {
                        if ((!this.Numero.EstSaisie.Value))
                        {
                            if ((!this.Date1.EstSaisie.Value))
                            {
                                if ((!this.Date2.EstSaisie.Value))
                                {
                                    return RightType.Hidden;
                                }
                            }
                        }
                    }
                }
                return RightType.Update;
            }
        }
        
        public SaisieParametragePCCompteUIView()
        {
            ((UpdatablePropertyDescriptor<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, bool>)FavoriAccessibleProperty).Changing += this.FavoriAccessibleProperty_Changing;
        }
        
        static SaisieParametragePCCompteUIView()
        {
            FavoriAccessibleProperty = new ViewValueProperty<SaisieParametragePCCompteUIView, bool>("FavoriAccessible");
            SaisieParametragePCCompteUIViewInstance = new EntityInstanceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView>();
            SaisieCompteProperty = new EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, SaisieCompte, SaisieCompteView>("SaisieCompte");
            Quantite1Property = new EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView>("Quantite1");
            Quantite2Property = new EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView>("Quantite2");
            NumeroProperty = new EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView>("Numero");
            Date1Property = new EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView>("Date1");
            Date2Property = new EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, CompteDonneeExtraCompta, CompteDonneeExtraComptaView>("Date2");
            ParamSaisieAffectationUIProperty = new EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, ParamSaisieAffectationUI, ParamSaisieAffectationUIView>("ParamSaisieAffectationUI");
            ListeLienCptReleveBancaireCptUIProperty = new EntityListProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, LienCptReleveBancaireCptUI, LienCptReleveBancaireCptUIView>("ListeLienCptReleveBancaireCptUI");
            SaisieCompteTiersAssocieUIProperty = new EntityReferenceProperty<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, SaisieCompteTiersAssocieUI, SaisieCompteTiersAssocieUIView>("SaisieCompteTiersAssocieUI");
            SaisieParametragePCCompteUIViewInstance.Validating += SaisieParametragePCCompteUIViewInstance_Validating;
        }
        
        private static void SaisieParametragePCCompteUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView> e)
        {
            if (((e.EntityView.SaisieCompte != null) 
                        && ((e.EntityView.SaisieCompte.Compte != null) 
                        && (e.EntityView.SaisieCompte.Compte.CompteInfosExercice != null))))
            {
                Lanlavik.Data.BusinessResult result = CompteRules.VerifierLibelleCompte(e.EntityView.SaisieCompte.Compte.CompteInfosExercice.Libelle);
                if ((result.IsSuccess == false))
                {
                    foreach (BusinessViolation violation in result.Violations)
                    {
                        e.BusinessResult.AddError(() => e.EntityView.SaisieCompte.Compte.CompteInfosExercice.Libelle, BusinessErrorKindsCompta.Common.DonneeObligatoire, violation.Message);
                    }
                }
            }
        }
        
        public bool FavoriAccessible
        {
            get
            {
                if (((this.SaisieCompte != null) 
                            && ((this.SaisieCompte.Favori != null) 
                            && this.SaisieCompte.Favori.EstActif.HasValue)))
                {
                    return this.SaisieCompte.Favori.EstActif.Value;
                }
                return false;
            }
            set
            {
                this.SetValue(FavoriAccessibleProperty, value);
            }
        }
        
        private void FavoriAccessibleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, bool> e)
        {
            if (!object.ReferenceEquals(e.EntityView, this))
            {
                return;
            }
            ((Lanlavik.Data.OwnedEditableObjectBase)(this.SaisieCompte.Favori)).BeginEdit();
            bool? favoriActif = this.SaisieCompte.Favori.EstActif;
            if (favoriActif.Equals(false))
            {
                if (Lanlavik.GuidHelper.IsNullOrEmpty(this.SaisieCompte.Favori.Id))
                {
                    this.SaisieCompte.Favori.Id = Guid.NewGuid();
                }
                this.SaisieCompte.Favori.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
                this.SaisieCompte.Favori.EstComparaison = false;
                this.SaisieCompte.Favori.ProvenanceFavori = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.Comptabilite;
                this.SaisieCompte.Favori.NoOrdre = this.DonneNumeroOrdreMax();
                this.SaisieCompte.Favori.EstActif = true;
                ((Lanlavik.Data.OwnedEditableObjectBase)(this.SaisieCompte.Favori.LienProvenanceFavori)).BeginEdit();
                this.SaisieCompte.Favori.LienProvenanceFavori.LienFortId = this.SaisieCompte.Compte.Id;
            }
            else
            {
                this.SaisieCompte.Favori.EstActif = false;
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisiePlanComptableTableauModule module = this.Module as Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisiePlanComptableTableauModule;
                if ((this.SaisieCompte.Favori.NoOrdre == module.NoOrdreMax))
                {
                    module.NoOrdreMax = (module.NoOrdreMax - 1);
                }
                this.SaisieCompte.Favori.NoOrdre = null;
            }
        }
        
        private int DonneNumeroOrdreMax()
        {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisiePlanComptableTableauModule module = this.Module as Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisiePlanComptableTableauModule;
            if (module.NoOrdreMax.Equals(0))
            {
                Lanlavik.Data.BusinessResult<int?> numResult = Lanlavik.ServiceModel.ServiceProviderHelper<IFavorisService>.Instance.ChargerNumeroOrdreMax(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.Comptabilite);
                if (this.CheckBusinessResult(numResult) && numResult.Value.HasValue)
                {
                    if (((numResult.Value.Value >= 0) 
                                && (numResult.Value.Value < 999)))
                    {
                        module.NoOrdreMax = (numResult.Value.Value + 1);
                    }
                    else
                    {
                        module.NoOrdreMax = 999;
                    }
                }
                else
                {
                    module.NoOrdreMax = 1;
                }
            }
            else if (((module.NoOrdreMax > 0) 
                        && (module.NoOrdreMax < 999)))
            {
                module.NoOrdreMax = (module.NoOrdreMax + 1);
            }
            else
            {
                module.NoOrdreMax = 999;
            }
            return module.NoOrdreMax;
        }
    
        /// <summary>Propriété représentant le ou les enfants de type SaisieCompteView.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public SaisieCompteView SaisieCompte
        {
            get
            {
                return this.GetValue(SaisieCompteProperty);
            }
        }
        
        /// <summary>Propriété représentant le ou les enfants de type CompteDonneeExtraComptaView.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteDonneeExtraComptaView Quantite1
        {
            get
            {
                return this.GetValue(Quantite1Property);
            }
        }
        
        /// <summary>Propriété représentant le ou les enfants de type CompteDonneeExtraComptaView.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteDonneeExtraComptaView Quantite2
        {
            get
            {
                return this.GetValue(Quantite2Property);
            }
        }
        
        /// <summary>Propriété représentant le ou les enfants de type CompteDonneeExtraComptaView.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteDonneeExtraComptaView Numero
        {
            get
            {
                return this.GetValue(NumeroProperty);
            }
        }
        
        /// <summary>Propriété représentant le ou les enfants de type CompteDonneeExtraComptaView.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteDonneeExtraComptaView Date1
        {
            get
            {
                return this.GetValue(Date1Property);
            }
        }
        
        /// <summary>Propriété représentant le ou les enfants de type CompteDonneeExtraComptaView.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteDonneeExtraComptaView Date2
        {
            get
            {
                return this.GetValue(Date2Property);
            }
        }
        
        /// <summary>Propriété représentant le ou les enfants de type ParamSaisieAffectationUIView.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamSaisieAffectationUIView ParamSaisieAffectationUI
        {
            get
            {
                return this.GetValue(ParamSaisieAffectationUIProperty);
            }
        }
        
        /// <summary>Propriété représentant le ou les enfants de type LienCptReleveBancaireCptUIView.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<LienCptReleveBancaireCptUIView> ListeLienCptReleveBancaireCptUI
        {
            get
            {
                return this.GetValue(ListeLienCptReleveBancaireCptUIProperty);
            }
        }
        
        /// <summary>Propriété représentant le ou les enfants de type SaisieCompteTiersAssocieUIView.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public SaisieCompteTiersAssocieUIView SaisieCompteTiersAssocieUI
        {
            get
            {
                return this.GetValue(SaisieCompteTiersAssocieUIProperty);
            }
        }
    }
}
