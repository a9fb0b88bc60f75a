namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Rights;
    
    
    public class VariableDicoFiltreView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre>
    {
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView> VariableDicoFiltreViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView>();
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, string> ListeCodeDictionnaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, string>("ListeCodeDictionnaire");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire> ListeCibleDictionnaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire>("ListeCibleDictionnaire");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable> ListeTypeVariableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable>("ListeTypeVariable");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>> AfficherVariableStandardProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>>("AfficherVariableStandard");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>> AfficherVariableUtilisateurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>>("AfficherVariableUtilisateur");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>> AfficherVariablePeriodiqueProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>>("AfficherVariablePeriodique");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>> AfficherVariablePermanentProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>>("AfficherVariablePermanent");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>> AfficherVariableExtraComptableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>>("AfficherVariableExtraComptable");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>> AfficherVariableCalculeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>>("AfficherVariableCalcule");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>> EstChoixDicoAutoriseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>>("EstChoixDicoAutorise");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>> EstSelectionVariableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltre, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableDicoFiltreView, System.Nullable<bool>>("EstSelectionVariable");
        
        /// <summary>
        /// Le droit sur le type de dictionnaire
        /// </summary>
        public Lanlavik.Rights.RightType DictionnaireRightType
        {
            get
            {
                return RightTypeHelper.ReadOnlyToRightType(!this.EstChoixDicoAutorise.GetValueOrDefault());
            }
        }
        
        /// <summary>
        /// Le droit sur le champ Type
        /// </summary>
        [DependOnAttribute("EstSelectionVariable")]
        public Lanlavik.Rights.RightType ChampTypeModifiable
        {
            get
            {
                Lanlavik.Rights.RightType resAutorisation = Lanlavik.Rights.RightType.Hidden;
                
                if(this.ListeTypeVariable != null && this.ListeTypeVariable.Count > 0)
                {
                    resAutorisation = Lanlavik.Rights.RightType.Update;
                }
                
                return resAutorisation;
            }
        }
        
        /// <summary>
        /// Le droit sur le charmp du lieu du dictionnaire
        /// </summary>
        [DependOnAttribute("EstSelectionVariable")]
        public Lanlavik.Rights.RightType ChampLieModifiable
        {
            get
            {
                Lanlavik.Rights.RightType resAutorisation = Lanlavik.Rights.RightType.Hidden;
                
                if(this.ListeCibleDictionnaire != null && this.ListeCibleDictionnaire.Count > 0)
                {
                    resAutorisation = Lanlavik.Rights.RightType.Update;
                }
                
                return resAutorisation;
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<string> ListeCodeDictionnaire
        {
            get
            {
                return base.GetValue(ListeCodeDictionnaireProperty);
            }
            set
            {
                base.SetValue(ListeCodeDictionnaireProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.CibleDictionnaire> ListeCibleDictionnaire
        {
            get
            {
                return base.GetValue(ListeCibleDictionnaireProperty);
            }
            set
            {
                base.SetValue(ListeCibleDictionnaireProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable> ListeTypeVariable
        {
            get
            {
                return base.GetValue(ListeTypeVariableProperty);
            }
            set
            {
                base.SetValue(ListeTypeVariableProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AfficherVariableStandard
        {
            get
            {
                return base.GetValue(AfficherVariableStandardProperty);
            }
            set
            {
                base.SetValue(AfficherVariableStandardProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AfficherVariableUtilisateur
        {
            get
            {
                return base.GetValue(AfficherVariableUtilisateurProperty);
            }
            set
            {
                base.SetValue(AfficherVariableUtilisateurProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AfficherVariablePeriodique
        {
            get
            {
                return base.GetValue(AfficherVariablePeriodiqueProperty);
            }
            set
            {
                base.SetValue(AfficherVariablePeriodiqueProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AfficherVariablePermanent
        {
            get
            {
                return base.GetValue(AfficherVariablePermanentProperty);
            }
            set
            {
                base.SetValue(AfficherVariablePermanentProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AfficherVariableExtraComptable
        {
            get
            {
                return base.GetValue(AfficherVariableExtraComptableProperty);
            }
            set
            {
                base.SetValue(AfficherVariableExtraComptableProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AfficherVariableCalcule
        {
            get
            {
                return base.GetValue(AfficherVariableCalculeProperty);
            }
            set
            {
                base.SetValue(AfficherVariableCalculeProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstChoixDicoAutorise
        {
            get
            {
                return base.GetValue(EstChoixDicoAutoriseProperty);
            }
            set
            {
                base.SetValue(EstChoixDicoAutoriseProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSelectionVariable
        {
            get
            {
                return base.GetValue(EstSelectionVariableProperty);
            }
            set
            {
                base.SetValue(EstSelectionVariableProperty, value);
            }
        }
    }
}
