namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    using System;
    using System.CodeDom.Compiler;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Data;    
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// A view for the EcheanceMouvement model.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class EcheanceMouvementView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement>
    {        
        /// <summary>
        /// A property description for accessing the Entity instance that this view is proxying.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public new static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView> EcheanceMouvementViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView>();
        
        /// <summary>
        /// A property description for the Id property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Guid>("Id");
        
        /// <summary>
        /// A property description for the DossierId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Guid> DossierIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Guid>("DossierId");
        
        /// <summary>
        /// A property description for the ExerciceId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Guid> ExerciceIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Guid>("ExerciceId");
        
        /// <summary>
        /// A property description for the MouvementId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Guid> MouvementIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Guid>("MouvementId");
        
        /// <summary>
        /// A property description for the DateEcheance property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<System.DateTime>> DateEcheanceProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<System.DateTime>>("DateEcheance");
        
        /// <summary>
        /// A property description for the Taux property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<decimal>> TauxProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<decimal>>("Taux");
        
        /// <summary>
        /// A property description for the Montant property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<decimal>> MontantProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<decimal>>("Montant");
        
        /// <summary>
        /// A property description for the ModeReglementId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<System.Guid>> ModeReglementIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<System.Guid>>("ModeReglementId");
        
        /// <summary>
        /// A property description for the CompteReglementId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<System.Guid>> CompteReglementIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<System.Guid>>("CompteReglementId");
        
        /// <summary>
        /// A property description for the EstBloquee property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<bool>> EstBloqueeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<bool>>("EstBloquee");
        
        /// <summary>
        /// A property description for the StatutReglement property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.StatutReglementEcheance> StatutReglementProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.StatutReglementEcheance>("StatutReglement");
        
        /// <summary>
        /// A property description for the Ordre property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<int>> OrdreProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<int>>("Ordre");
        
        /// <summary>
        /// A property description for the NumeroReglement property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, string> NumeroReglementProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, string>("NumeroReglement");
        
        /// <summary>
        /// A property description for the MontantReglement property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<decimal>> MontantReglementProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<decimal>>("MontantReglement");
        
        /// <summary>
        /// A property description for the ReglementTiersLotId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<System.Guid>> ReglementTiersLotIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<System.Guid>>("ReglementTiersLotId");
        
        /// <summary>
        /// A property description for the DeviseId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, string> DeviseIdProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, string>("DeviseId");
        
        /// <summary>
        /// A property description for the MontantDevise property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<decimal>> MontantDeviseProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView, System.Nullable<decimal>>("MontantDevise");
        
        /// <summary>
        /// Gets and sets the Id value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the DossierId value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(DossierIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the ExerciceId value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                return this.GetValue<System.Guid>(ExerciceIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(ExerciceIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the MouvementId value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid MouvementId
        {
            get
            {
                return this.GetValue<System.Guid>(MouvementIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(MouvementIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the DateEcheance value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateEcheance
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(DateEcheanceProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(DateEcheanceProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the Taux value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Taux
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(TauxProperty);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(TauxProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the Montant value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Montant
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(MontantProperty);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(MontantProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the ModeReglementId value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> ModeReglementId
        {
            get
            {
                return this.GetValue<System.Nullable<System.Guid>>(ModeReglementIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.Guid>>(ModeReglementIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the CompteReglementId value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CompteReglementId
        {
            get
            {
                return this.GetValue<System.Nullable<System.Guid>>(CompteReglementIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.Guid>>(CompteReglementIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the EstBloquee value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstBloquee
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstBloqueeProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstBloqueeProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the StatutReglement value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.StatutReglementEcheance StatutReglement
        {
            get
            {
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.StatutReglementEcheance>(StatutReglementProperty);
            }
            set
            {
                this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.StatutReglementEcheance>(StatutReglementProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the Ordre value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(OrdreProperty);
            }
            set
            {
                this.SetValue<System.Nullable<int>>(OrdreProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the NumeroReglement value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroReglement
        {
            get
            {
                return this.GetValue<string>(NumeroReglementProperty);
            }
            set
            {
                this.SetValue<string>(NumeroReglementProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the MontantReglement value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantReglement
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(MontantReglementProperty);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(MontantReglementProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the ReglementTiersLotId value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> ReglementTiersLotId
        {
            get
            {
                return this.GetValue<System.Nullable<System.Guid>>(ReglementTiersLotIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.Guid>>(ReglementTiersLotIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the DeviseId value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DeviseId
        {
            get
            {
                return this.GetValue<string>(DeviseIdProperty);
            }
            set
            {
                this.SetValue<string>(DeviseIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets and sets the MontantDevise value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantDevise
        {
            get
            {
                return this.GetValue<System.Nullable<decimal>>(MontantDeviseProperty);
            }
            set
            {
                this.SetValue<System.Nullable<decimal>>(MontantDeviseProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        static EcheanceMouvementView()
        {
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView>(MontantProperty);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement, EcheanceMouvementView>(MontantReglementProperty);
        }
    }

}
