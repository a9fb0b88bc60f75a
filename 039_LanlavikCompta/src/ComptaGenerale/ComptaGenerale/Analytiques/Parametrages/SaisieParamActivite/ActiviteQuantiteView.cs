using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite
{
    /// <summary>
    /// Classe de représentation de l'entité ActiviteQuantite
    /// </summary>
    public class ActiviteQuantiteView : EntityViewBase<ActiviteQuantite>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ActiviteQuantite, ActiviteQuantiteView> ActiviteQuantiteViewInstance = new EntityInstanceProperty<ActiviteQuantite, ActiviteQuantiteView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Guid> ExerciceIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Guid>("ExerciceId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Guid> ActiviteIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Guid>("ActiviteId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Guid> QuantiteIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Guid>("QuantiteId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Guid> AxeIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Guid>("AxeId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Nullable<bool>> EstCumulAutoSousActiviteProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Nullable<bool>>("EstCumulAutoSousActivite");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Nullable<int>> OrdreProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Nullable<int>>("Ordre");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Guid> DossierIdProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Guid>("DossierId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Nullable<decimal>> ValeurProperty = new EntityValueProperty<ActiviteQuantite, ActiviteQuantiteView, System.Nullable<decimal>>("Valeur");

        /// <summary>
        /// Constructeur
        /// </summary>
        public ActiviteQuantiteView() : base()
        {
        }

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static ActiviteQuantiteView()
        {
            ActiviteQuantiteViewInstance.Initialized += ActiviteQuantiteView_Instance_Initialized;

            QuantiteIdProperty.Changed += ActiviteQuantiteView_QuantiteIdProperty_Changed;
        }

        /// <summary>
        /// Se charge de la récupération de la quantité de l'activité
        /// </summary>
        private static void ActiviteQuantiteView_Instance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ActiviteQuantite, ActiviteQuantiteView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }
            Quantite quantite = null;

            var module = e.EntityView.Module as ISaisieParamActivite;

            if (!GuidHelper.IsNullOrEmpty(e.EntityView.QuantiteId))
            {
                var result = e.EntityView.Module.InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).ChargerQuantite(module.DossierId, module.ExerciceId, e.EntityView.QuantiteId);
                if (e.EntityView.CheckBusinessResult(result))
                {
                    quantite = result.Value;
                }
            }

            e.EntityView.Quantite = quantite;
        }

        /// <summary>
        /// Se charge de la récupération de la quantité de l'activité
        /// </summary>
        private static void ActiviteQuantiteView_QuantiteIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ActiviteQuantite, ActiviteQuantiteView, System.Guid> e)
        {
            var module = e.EntityView.Module as ISaisieParamActivite;

            Quantite quantite = null;

            if (!GuidHelper.IsNullOrEmpty(e.CurrentValue))
            {
                var result = module.InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).ChargerQuantite(module.DossierId, module.ExerciceId, e.CurrentValue);
                if (e.EntityView.CheckBusinessResult(result))
                {
                    quantite = result.Value;
                }
            }

            e.EntityView.Quantite = quantite;
            e.EntityView.EstCumulAutoSousActivite = false;
        }



        /// <summary>
        /// Quantité de l'activité
        /// </summary>
        public Quantite Quantite { get; private set; }

        /// <summary>
        /// Libélle de la quantité
        /// </summary>
        [DependOn(nameof(QuantiteId))]
        public string Libelle => Quantite?.Libelle;

        /// <summary>
        /// Code de l'unité de la quantité
        /// </summary>
        [DependOn(nameof(QuantiteId))]
        public string UniteCode => Quantite?.UniteCode;

        /// <summary>
        /// Représente le droit associé à la gestion de l'indicateur de cumul
        /// </summary>
        [DependOn(nameof(QuantiteId))]
        public Lanlavik.Rights.RightType EstCumulModificableRightType
        {
            get
            {
                if (Quantite != null && Quantite.EstCumulable)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Représente l'indicateur de cumul sur les sous activités
        /// </summary>
        [DependOn(nameof(QuantiteId))]
        public bool EstCumulSousActiviteProperty
        {
            get
            {
                if (Quantite != null && Quantite.EstCumulable)
                {
                    if (EstCumulAutoSousActivite == null)
                    {
                        return false;
                    }
                    return EstCumulAutoSousActivite.Value;
                }

                return false;
            }
            set
            {
                this.BeginEdit();
                EstCumulAutoSousActivite = value;
                this.EndEdit();
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                return this.GetValue(ExerciceIdProperty);
            }
            set
            {
                this.SetValue(ExerciceIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ActiviteId
        {
            get
            {
                return this.GetValue(ActiviteIdProperty);
            }
            set
            {
                this.SetValue(ActiviteIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid QuantiteId
        {
            get
            {
                return this.GetValue(QuantiteIdProperty);
            }
            set
            {
                this.SetValue(QuantiteIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid AxeId
        {
            get
            {
                return this.GetValue(AxeIdProperty);
            }
            set
            {
                this.SetValue(AxeIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCumulAutoSousActivite
        {
            get
            {
                return this.GetValue(EstCumulAutoSousActiviteProperty);
            }
            set
            {
                this.SetValue(EstCumulAutoSousActiviteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get
            {
                return this.GetValue(OrdreProperty);
            }
            set
            {
                this.SetValue(OrdreProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue(DossierIdProperty);
            }
            set
            {
                this.SetValue(DossierIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Valeur
        {
            get
            {
                return this.GetValue(ValeurProperty);
            }
            set
            {
                this.SetValue(ValeurProperty, value);
            }
        }
    }
}
