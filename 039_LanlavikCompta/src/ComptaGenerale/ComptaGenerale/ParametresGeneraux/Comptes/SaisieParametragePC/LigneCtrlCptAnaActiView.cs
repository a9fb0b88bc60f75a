using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Rights;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    public class LigneCtrlCptAnaActiView : EntityViewBase<LigneCtrlCptAnaActi>
    {
        static LigneCtrlCptAnaActiView()
        {
            LigneCtrlCptAnaActiViewInstance.Validating += LigneCtrlCptAnaActiViewInstance_Validating;
            LigneCtrlCptAnaActiViewInstance.SetDefaultValues += LigneCtrlCptAnaActiViewInstance_SetDefaultValues;
            EstAutoriseeProperty.Changing += EstAutoriseeProperty_Changing;
            AnaAxeIdProperty.Changing += AnaAxeIdProperty_Changing;
        }

        private static void AnaAxeIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Guid> e)
        {
            if (Lanlavik.Windows.DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.AvertissementChangementAxe", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                //Les rubriques Activité et Qté n'ont plus de valeurs car elle appartiennent à l'axe sélectionné uniquement
                if (!e.EntityView.CodeActivite.IsEditing) { e.EntityView.CodeActivite.BeginEdit(); }
                e.EntityView.CodeActivite.Code = null;
                e.EntityView.CodeActivite.Decoupe = null;
                e.EntityView.CodeActivite.CodeFusion = null;

                e.EntityView.SaisieObligatoireQte1 = SaisieObligatoireQte.Interdite;
                e.EntityView.RatioMiniHTQte1 = null;
                e.EntityView.RatioMaxiHTQte1 = null;
                e.EntityView.EstBloquantHTQte1 = false;

                e.EntityView.SaisieObligatoireQte2 = SaisieObligatoireQte.Interdite;
                e.EntityView.RatioMiniHTQte2 = null;
                e.EntityView.RatioMaxiHTQte2 = null;
                e.EntityView.EstBloquantHTQte2 = false;

                e.EntityView.RatioMiniQte1Qte2 = null;
                e.EntityView.RatioMaxiQte1Qte2 = null;
                e.EntityView.EstBloquantQte1Qte2 = false;
            }
            else
            {
                e.CancelValue = true;
                e.Handled = true;
            }
        }

        public Guid ExerciceId
        {
            get
            {
                Guid _Result = Guid.Empty;

                Exercice ExerciceCourant = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut;
                if (ExerciceCourant != null)
                {
                    _Result = ExerciceCourant.Id;
                }
                return _Result;
            }
        }

        private static void EstAutoriseeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<bool>> e)
        {
            if (e.ProposedValue == false)
            {
                if (Lanlavik.Windows.DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.AvertissementEffacerInfosQtes", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    //Champs libérés et laissés vierges
                    e.EntityView.SaisieObligatoireQte1 = SaisieObligatoireQte.Interdite;
                    e.EntityView.RatioMiniHTQte1 = null;
                    e.EntityView.RatioMaxiHTQte1 = null;
                    e.EntityView.EstBloquantHTQte1 = false;

                    e.EntityView.SaisieObligatoireQte2 = SaisieObligatoireQte.Interdite;
                    e.EntityView.RatioMiniHTQte2 = null;
                    e.EntityView.RatioMaxiHTQte2 = null;
                    e.EntityView.EstBloquantHTQte2 = false;

                    e.EntityView.RatioMiniQte1Qte2 = null;
                    e.EntityView.RatioMaxiQte1Qte2 = null;
                    e.EntityView.EstBloquantQte1Qte2 = false;
                }
                else
                {
                    e.CancelValue = true;
                    e.Handled = true;
                }
            }
        }

        private static void LigneCtrlCptAnaActiViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView> e)
        {
            e.NewEntity.SaisieObligatoireQte1 = SaisieObligatoireQte.Interdite;
            e.NewEntity.SaisieObligatoireQte2 = SaisieObligatoireQte.Interdite;
        }

        [DependOn("AnaAxeId")]
        public string AxeCode
        {
            get
            {
                string AxeCode = string.Empty;
                if (!this.AnaAxeId.IsNullOrEmpty())
                {
                    BusinessResult<Axe> Result = this.Module.InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerAxe(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(Module).DossierId, ExerciceId, this.AnaAxeId);
                    if (base.CheckBusinessResult(Result))
                    {
                        if (Result.Value != null)
                        {
                            AxeCode = Result.Value.Code;
                        }
                    }
                }
                return AxeCode;
            }
        }

        private static void LigneCtrlCptAnaActiViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView> e)
        {
            if (e.EntityView.AnaAxeId.IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => e.EntityView.AnaAxeId, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.ErreurActiviteObligatoire", new object[] { });
                e.Handled = true;
            }

            if (string.IsNullOrWhiteSpace(e.EntityView.CodeActivite.Code))
            {
                e.BusinessResult.AddError(() => e.EntityView.CodeActivite.CodeFusion, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.ErreurActiviteObligatoire", new object[] { });
                e.Handled = true;
            }
            //Je vérifie que les mini <= maxi pour toutes les quantités
            if (e.EntityView.RatioMiniHTQte1.GetValueOrDefault() > e.EntityView.RatioMaxiHTQte1.GetValueOrDefault())
            {
                e.BusinessResult.AddError(() => e.EntityView.RatioMiniHTQte1, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.QteMinSupQteMax", new object[] { });
                e.Handled = true;
            }
            if (e.EntityView.RatioMiniHTQte2.GetValueOrDefault() > e.EntityView.RatioMaxiHTQte2.GetValueOrDefault())
            {
                e.BusinessResult.AddError(() => e.EntityView.RatioMiniHTQte2, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.QteMinSupQteMax", new object[] { });
                e.Handled = true;
            }
        }

        [DependOn("SaisieObligatoireQte1")]
        [DependOn("SaisieObligatoireQte2")]
        [DependOn("EstAutorisee")]
        public RightType AccessibiliteBloquantQte1Qte2
        {
            get
            {
                if (this.AccessibiliteBloquantQte1 != RightType.Update && this.AccessibiliteBloquantQte2 != RightType.Update)
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }

        [DependOn("SaisieObligatoireQte1")]
        [DependOn("EstAutorisee")]
        public RightType AccessibiliteBloquantQte1
        {
            get
            {
                if (this.SaisieObligatoireQte1 != SaisieObligatoireQte.Obligatoire && this.AccessibiliteZonesQte != RightType.Update)
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }


        [DependOn("SaisieObligatoireQte2")]
        [DependOn("EstAutorisee")]
        public RightType AccessibiliteBloquantQte2
        {
            get
            {
                if (this.SaisieObligatoireQte2 != SaisieObligatoireQte.Obligatoire && this.AccessibiliteZonesQte != RightType.Update)
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }

        [DependOn("EstAutorisee")]
        public RightType AccessibiliteZonesQte
        {
            get
            {
                if (EstAutorisee == null || EstAutorisee == false)
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid AnaAxeId
        {
            get { return base.GetValue<Guid>(AnaAxeIdProperty); }
            set { base.SetValue<Guid>(AnaAxeIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CompteId
        {
            get { return base.GetValue<Guid>(CompteIdProperty); }
            set { base.SetValue<Guid>(CompteIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return base.GetValue<Guid>(DossierIdProperty); }
            set { base.SetValue<Guid>(DossierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string AnaAxeCode
        {
            get { return base.GetValue<string>(AnaAxeCodeProperty); }
            set { base.SetValue<string>(AnaAxeCodeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstAutorisee
        {
            get { return base.GetValue<Nullable<bool>>(EstAutoriseeProperty); }
            set { base.SetValue<Nullable<bool>>(EstAutoriseeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstBloquantHTQte1
        {
            get { return base.GetValue<Nullable<bool>>(EstBloquantHTQte1Property); }
            set { base.SetValue<Nullable<bool>>(EstBloquantHTQte1Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstBloquantQte1Qte2
        {
            get { return base.GetValue<Nullable<bool>>(EstBloquantQte1Qte2Property); }
            set { base.SetValue<Nullable<bool>>(EstBloquantQte1Qte2Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstBloquantHTQte2
        {
            get { return base.GetValue<Nullable<bool>>(EstBloquantHTQte2Property); }
            set { base.SetValue<Nullable<bool>>(EstBloquantHTQte2Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> RatioMaxiHTQte1
        {
            get { return base.GetValue<Nullable<decimal>>(RatioMaxiHTQte1Property); }
            set { base.SetValue<Nullable<decimal>>(RatioMaxiHTQte1Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> RatioMaxiHTQte2
        {
            get { return base.GetValue<Nullable<decimal>>(RatioMaxiHTQte2Property); }
            set { base.SetValue<Nullable<decimal>>(RatioMaxiHTQte2Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> RatioMaxiQte1Qte2
        {
            get { return base.GetValue<Nullable<decimal>>(RatioMaxiQte1Qte2Property); }
            set { base.SetValue<Nullable<decimal>>(RatioMaxiQte1Qte2Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> RatioMiniHTQte1
        {
            get { return base.GetValue<Nullable<decimal>>(RatioMiniHTQte1Property); }
            set { base.SetValue<Nullable<decimal>>(RatioMiniHTQte1Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> RatioMiniHTQte2
        {
            get { return base.GetValue<Nullable<decimal>>(RatioMiniHTQte2Property); }
            set { base.SetValue<Nullable<decimal>>(RatioMiniHTQte2Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> RatioMiniQte1Qte2
        {
            get { return base.GetValue<Nullable<decimal>>(RatioMiniQte1Qte2Property); }
            set { base.SetValue<Nullable<decimal>>(RatioMiniQte1Qte2Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<short> Ordre
        {
            get { return base.GetValue<Nullable<short>>(OrdreProperty); }
            set { base.SetValue<Nullable<short>>(OrdreProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public SaisieObligatoireQte SaisieObligatoireQte1
        {
            get { return base.GetValue<SaisieObligatoireQte>(SaisieObligatoireQte1Property); }
            set { base.SetValue<SaisieObligatoireQte>(SaisieObligatoireQte1Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public SaisieObligatoireQte SaisieObligatoireQte2
        {
            get { return base.GetValue<SaisieObligatoireQte>(SaisieObligatoireQte2Property); }
            set { base.SetValue<SaisieObligatoireQte>(SaisieObligatoireQte2Property, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeActiviteView CodeActivite
        {
            get { return base.GetValue<CodeActiviteView>(CodeActiviteProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView> LigneCtrlCptAnaActiViewInstance = new EntityInstanceProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Guid> AnaAxeIdProperty = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Guid>("AnaAxeId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Guid> CompteIdProperty = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Guid>("CompteId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Guid> DossierIdProperty = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Guid>("DossierId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, string> AnaAxeCodeProperty = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, string>("AnaAxeCode");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<bool>> EstAutoriseeProperty = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<bool>>("EstAutorisee");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<bool>> EstBloquantHTQte1Property = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<bool>>("EstBloquantHTQte1");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<bool>> EstBloquantQte1Qte2Property = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<bool>>("EstBloquantQte1Qte2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<bool>> EstBloquantHTQte2Property = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<bool>>("EstBloquantHTQte2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>> RatioMaxiHTQte1Property = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>>("RatioMaxiHTQte1");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>> RatioMaxiHTQte2Property = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>>("RatioMaxiHTQte2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>> RatioMaxiQte1Qte2Property = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>>("RatioMaxiQte1Qte2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>> RatioMiniHTQte1Property = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>>("RatioMiniHTQte1");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>> RatioMiniHTQte2Property = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>>("RatioMiniHTQte2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>> RatioMiniQte1Qte2Property = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<decimal>>("RatioMiniQte1Qte2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<short>> OrdreProperty = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, Nullable<short>>("Ordre");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, SaisieObligatoireQte> SaisieObligatoireQte1Property = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, SaisieObligatoireQte>("SaisieObligatoireQte1");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, SaisieObligatoireQte> SaisieObligatoireQte2Property = new EntityValueProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, SaisieObligatoireQte>("SaisieObligatoireQte2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, CodeActivite, CodeActiviteView> CodeActiviteProperty = new EntityReferenceProperty<LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView, CodeActivite, CodeActiviteView>("CodeActivite");
    }

}
