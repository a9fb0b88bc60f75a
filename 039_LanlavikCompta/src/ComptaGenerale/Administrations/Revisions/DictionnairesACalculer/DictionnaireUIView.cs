using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.DictionnairesACalculer
{
	public class DictionnaireUIView : Windows.Data.EntityViewBase<DictionnaireUI>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<DictionnaireUI, DictionnaireUIView> DictionnaireUIViewInstance = new EntityInstanceProperty<DictionnaireUI, DictionnaireUIView>();
		#region Key
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DictionnaireUI, DictionnaireUIView, System.Guid> KeyProperty = new EntityValueProperty<DictionnaireUI, DictionnaireUIView, System.Guid>("Key");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Key
		{
			get { return base.GetValue<System.Guid>(KeyProperty); }
			set { base.SetValue<System.Guid>(KeyProperty, value); }
		}
		#endregion
		#region CodeDictionnaire
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DictionnaireUI, DictionnaireUIView, string> CodeDictionnaireProperty = new EntityValueProperty<DictionnaireUI, DictionnaireUIView, string>("CodeDictionnaire");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeDictionnaire
		{
			get { return base.GetValue<string>(CodeDictionnaireProperty); }
			set { base.SetValue<string>(CodeDictionnaireProperty, value); }
		}
		#endregion
		#region LibelleDictionnaire
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DictionnaireUI, DictionnaireUIView, string> LibelleDictionnaireProperty = new EntityValueProperty<DictionnaireUI, DictionnaireUIView, string>("LibelleDictionnaire");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleDictionnaire
		{
			get { return base.GetValue<string>(LibelleDictionnaireProperty); }
			set { base.SetValue<string>(LibelleDictionnaireProperty, value); }
		}
		#endregion
		#region PerimetreDictionnaire
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DictionnaireUI, DictionnaireUIView, System.Nullable<TypePropriete>> PerimetreDictionnaireProperty = new EntityValueProperty<DictionnaireUI, DictionnaireUIView, System.Nullable<TypePropriete>>("PerimetreDictionnaire");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<TypePropriete> PerimetreDictionnaire
		{
			get { return base.GetValue<System.Nullable<TypePropriete>>(PerimetreDictionnaireProperty); }
			set { base.SetValue<System.Nullable<TypePropriete>>(PerimetreDictionnaireProperty, value); }
		}
		#endregion
		#region 

		public DictionnaireUIView()
		{
            CodeDictionnaireProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<DictionnaireUI, DictionnaireUIView, string>>(CodeDictionnaireProperty_Changed);
        }

        [DependOn("PerimetreDictionnaire")]
        public string LibelleProprietaireDictionnaire
        {
             get { return this.PerimetreDictionnaire.GetResourceId(); } 
        }

        void CodeDictionnaireProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DictionnaireUI, DictionnaireUIView, string> e)
        {
            if (!string.Equals(e.CurrentValue, this.CodeDictionnaire))
                return;

            var r=this.Module.InstanceFor<DictionnaireDataProvider>(DictionnaireDataProvider.Description).KeyToEntity( e.CurrentValue);
            //lecture de la structure pour recuperer le proprietaire
            if (this.CheckBusinessResult(r))
            {
                this.PerimetreDictionnaire = r.Value.Structure.Proprietaire;
                this.LibelleDictionnaire = r.Value.Libelle;
            }
        }

        #endregion

    }
}
