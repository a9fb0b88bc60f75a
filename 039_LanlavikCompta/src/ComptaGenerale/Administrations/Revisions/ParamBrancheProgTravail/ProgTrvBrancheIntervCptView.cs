using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail {
    public class ProgTrvBrancheIntervCptView : EntityViewBase<ProgTrvBrancheIntervCpt> {

        #region Properties

        #region Instance

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView> ProgTrvBrancheIntervCptViewInstance =
            new EntityInstanceProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView>();

        #endregion

        #region Simple values

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid> BrancheIdProperty =
            new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid>("BrancheId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid> BrancheProgTrvVersionIdProperty =
            new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid>("BrancheProgTrvVersionId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail> CaracteristiqueOrigineIdProperty =
            new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail>("CaracteristiqueOrigineId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String> CptDebutProperty =
            new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>("CptDebut");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String> CptFinProperty =
            new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>("CptFin");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Nullable<int>> DomaineIdProperty =
            new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Nullable<int>>("DomaineId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Nullable<bool>> EstCptOrphelinProperty =
            new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Nullable<bool>>("EstCptOrphelin");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid> IdProperty =
            new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Nullable<int>> OrdreProperty =
            new EntityValueProperty<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, Nullable<int>>("Ordre");

        #endregion

        #endregion

        static ProgTrvBrancheIntervCptView() {

            ((ValuePropertyDescriptor<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>)CptDebutProperty).MaxLength = ProgTravailRules.LongueurCompte;
            ((ValuePropertyDescriptor<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>)CptFinProperty).MaxLength = ProgTravailRules.LongueurCompte;


            ProgTrvBrancheIntervCptViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView>>(ProgTrvBrancheIntervCptViewInstance_Validating);
            ((UpdatablePropertyDescriptor<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>)CptDebutProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>>(CptDebutProperty_Changed);
            ((UpdatablePropertyDescriptor<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>)CptFinProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>>(CptFinProperty_Changed);
            ((UpdatablePropertyDescriptor<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>)CptDebutProperty).Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>>(CptDebutProperty_Changing);
            ((UpdatablePropertyDescriptor<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>)CptFinProperty).Changing += new System.EventHandler<UpdatablePropertyChangingEventArgs<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String>>(CptFinProperty_Changing);
        }

        static private void CptFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String> e) {
            if (!string.IsNullOrEmpty(e.ProposedValue)) {
                e.BusinessResult.Merge(ProgTravailRules.ControlerCaracteresIntervCompte(e.ProposedValue, () => e.EntityView.CptFin));
                e.BusinessResult.Merge(ProgTravailRules.ControlerLimitesIntervCompte(e.ProposedValue, () => e.EntityView.CptFin));
            }
        }

        static private void CptDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String> e) {
            if (!string.IsNullOrEmpty(e.ProposedValue)) {
                e.BusinessResult.Merge(ProgTravailRules.ControlerCaracteresIntervCompte(e.ProposedValue, () => e.EntityView.CptDebut));
                e.BusinessResult.Merge(ProgTravailRules.ControlerLimitesIntervCompte(e.ProposedValue, () => e.EntityView.CptDebut));
            }
        }

        static void ProgTrvBrancheIntervCptViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView> e) {

            e.BusinessResult.Merge(ProgTravailRules.ControlerIntervalleCompte(e.EntityView.UpdatingEntity, () => e.EntityView.CptDebut, () => e.EntityView.CptFin));
        }

        static private void CptFinProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String> e) {

            e.EntityView.CptFin = ProgTravailRules.CompleterCompteFin(e.CurrentValue);
        }

        static private void CptDebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, System.String> e) {

            e.EntityView.CptDebut = ProgTravailRules.CompleterCompteDebut(e.CurrentValue);
        }

        #region Simple values

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheId {
            get {
                return GetValue(BrancheIdProperty);
            }
            set {
                SetValue(BrancheIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheProgTrvVersionId {
            get {
                return GetValue(BrancheProgTrvVersionIdProperty);
            }
            set {
                SetValue(BrancheProgTrvVersionIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail CaracteristiqueOrigineId {
            get {
                return GetValue(CaracteristiqueOrigineIdProperty);
            }
            set {
                SetValue(CaracteristiqueOrigineIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CptDebut {
            get {
                return GetValue(CptDebutProperty);
            }
            set {
                SetValue(CptDebutProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String CptFin {
            get {
                return GetValue(CptFinProperty);
            }
            set {
                SetValue(CptFinProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> DomaineId {
            get {
                return GetValue(DomaineIdProperty);
            }
            set {
                SetValue(DomaineIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstCptOrphelin {
            get {
                return GetValue(EstCptOrphelinProperty);
            }
            set {
                SetValue(EstCptOrphelinProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return GetValue(IdProperty);
            }
            set {
                SetValue(IdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> Ordre {
            get {
                return GetValue(OrdreProperty);
            }
            set {
                SetValue(OrdreProperty, value);
            }
        }

        #endregion
    }
}
