namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    
    
    /// <summary>
    /// <b>View generated</b> from <see cref="T:Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIDupliquerListe"/>.
    /// </summary>
    public class UIDupliquerListeView : Lanlavik.Windows.Data.EntityViewBase<UIDupliquerListe>
    {
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<UIDupliquerListe, UIDupliquerListeView> UIDupliquerListeViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIDupliquerListe, UIDupliquerListeView, System.Nullable<System.Guid>> PerimetreSelectionneProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIDupliquerListe, UIDupliquerListeView, System.Nullable<bool>> EstPlanComptableAgricoleProperty;
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIDupliquerListe, UIDupliquerListeView, System.Nullable<System.DateTime>> DateDebutPeriodeApplicationSourceProperty;
        
        static UIDupliquerListeView()
        {
            UIDupliquerListeViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<UIDupliquerListe, UIDupliquerListeView>();
            PerimetreSelectionneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIDupliquerListe, UIDupliquerListeView, System.Nullable<System.Guid>>("PerimetreSelectionne");
            EstPlanComptableAgricoleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIDupliquerListe, UIDupliquerListeView, System.Nullable<bool>>("EstPlanComptableAgricole");
            DateDebutPeriodeApplicationSourceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<UIDupliquerListe, UIDupliquerListeView, System.Nullable<System.DateTime>>("DateDebutPeriodeApplicationSource");
        }
        
        #region Properties
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> PerimetreSelectionne
        {
            get
            {
                return base.GetValue<System.Nullable<System.Guid>>(PerimetreSelectionneProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.Guid>>(PerimetreSelectionneProperty, value);
            }
        }
        #endregion
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstPlanComptableAgricole
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstPlanComptableAgricoleProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstPlanComptableAgricoleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutPeriodeApplicationSource
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(DateDebutPeriodeApplicationSourceProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.DateTime>>(DateDebutPeriodeApplicationSourceProperty, value);
            }
        }
    }
}
