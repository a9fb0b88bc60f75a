namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Globalization;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Rights;
    
    
    public class VariableView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable>
    {
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableView> VariableViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableView>();
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableView, string>("Code");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableView, string> CodeDicoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableView, string>("CodeDico");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureVariable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureVariableView> StructureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureVariable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureVariableView>("Structure");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDico, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDicoView> ListeValeursProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.VariableView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDico, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDicoView>("ListeValeurs");
        
        /// <summary>
        /// Libellé du Type de variable
        /// </summary>
        [DependOnAttribute("Structure.TypeVariable")]
        public String TypeVariableLibelle
        {
            get
            {
                return Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.AccesValeursDico.TypeVariable." + Lanlavik.Data.EnumHelper.GetResourceId(this.Structure.TypeVariable), CultureInfo.CurrentUICulture);
            }
        }
        
        /// <summary>
        /// Libellé du dictionnaire
        /// </summary>
        [DependOnAttribute("CodeDico")]
        public String LibelleDico
        {
            get
            {
                BusinessResult<Dictionnaire> dicoCourant = this.Module.InstanceFor(DictionnaireDataProvider.Description).KeyToEntity(CodeDico);
                return dicoCourant.IsSuccess && dicoCourant.Value != null ? dicoCourant.Value.Libelle : "";

            }
        }
        
        /// <summary>
        /// Périodicité du dictionnaire (lié à l'exo si oui)
        /// </summary>
        [DependOnAttribute("CodeDico")]
        public String PeriodiciteDico
        {
            get
            {
                BusinessResult<Dictionnaire> dicoCourant = this.Module.InstanceFor(DictionnaireDataProvider.Description).KeyToEntity(CodeDico);
                if (dicoCourant.IsSuccess && dicoCourant.Value != null)
                {
                    if(dicoCourant.Value.Structure.EstPeriodique)
                        return Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.AccesValeursDico.Periodicite.LieExo", CultureInfo.CurrentUICulture);
                    else
                        return Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.AccesValeursDico.Periodicite.Permanent", CultureInfo.CurrentUICulture);
                }
                else
                {
                    return "";
                }
            }
        }
        
        /// <summary>
        /// Type du dictionnaire
        /// </summary>
        [DependOnAttribute("CodeDico")]
        public String TypeDico
        {
            get
            {
                BusinessResult<Dictionnaire> dicoCourant = this.Module.InstanceFor(DictionnaireDataProvider.Description).KeyToEntity(CodeDico);
                if (dicoCourant.IsSuccess && dicoCourant.Value != null)
                {
                    return Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.AccesValeursDico.TypeDico." + Lanlavik.Data.EnumHelper.GetResourceId(dicoCourant.Value.Structure.TypeDico), CultureInfo.CurrentUICulture);
                }
                else
                {
                    return "";
                }
            }
        }
        
        /// <summary>
        /// Cible du dictionnaire
        /// </summary>
        [DependOnAttribute("CodeDico")]
        public String CibleDico
        {
            get
            {
                BusinessResult<Dictionnaire> dicoCourant = this.Module.InstanceFor(DictionnaireDataProvider.Description).KeyToEntity(CodeDico);
                if (dicoCourant.IsSuccess && dicoCourant.Value != null)
                {
                    return Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.AccesValeursDico.CibleDictionnaire." + Lanlavik.Data.EnumHelper.GetResourceId(dicoCourant.Value.Structure.Cible), CultureInfo.CurrentUICulture);
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Libelle du créateur du dictionnaire
        /// </summary>
        [DependOnAttribute("CodeDico")]
        public String CreateurDico
        {
            get
            {
                BusinessResult<Dictionnaire> dicoCourant = this.Module.InstanceFor(DictionnaireDataProvider.Description).KeyToEntity(CodeDico);
                if (dicoCourant.IsSuccess && dicoCourant.Value != null)
                {
                    if (dicoCourant.Value.Structure.Proprietaire == Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete.IS)
                        return Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypePropriete.IS", CultureInfo.CurrentUICulture);
                    else
                        return Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypePropriete.UT", CultureInfo.CurrentUICulture);
            }
                else
                {
                    return "";
                }
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue(CodeProperty);
            }
            set
            {
                base.SetValue(CodeProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeDico
        {
            get
            {
                return base.GetValue(CodeDicoProperty);
            }
            set
            {
                base.SetValue(CodeDicoProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.AccesValeursDico.StructureVariableView Structure
        {
            get
            {
                return base.GetValue(StructureProperty);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDicoView> ListeValeurs
        {
            get
            {
                return base.GetValue(ListeValeursProperty);
            }
        }
    }
}
