using System;
using Lanlavik.Windows.Data;
using System.Windows.Annotations;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows.Markup;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	public class ControleSaisieView : EntityViewBase<ControleSaisie>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ControleSaisie, ControleSaisieView> ControleSaisieViewInstance =
			new EntityInstanceProperty<ControleSaisie, ControleSaisieView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ControleSaisie, ControleSaisieView, DonneeFormule, DonneeFormuleView> DonneeFormuleProperty =
			new EntityReferenceProperty<ControleSaisie, ControleSaisieView, DonneeFormule, DonneeFormuleView>("DonneeFormule");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ControleSaisie, ControleSaisieView, string> MessageUtilisateurProperty =
			new EntityValueProperty<ControleSaisie, ControleSaisieView, string>("MessageUtilisateur");

		static ControleSaisieView()
		{
			ControleSaisieViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ControleSaisie, ControleSaisieView>>(ControleSaisieViewInstance_SetDefaultValues);
		}

		private static void ControleSaisieViewInstance_SetDefaultValues(
			object sender, EntityInstancePropertySetDefaultValuesEventArgs<ControleSaisie, ControleSaisieView> e)
		{
			e.NewEntity.DonneeFormule = new DonneeFormule();
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DonneeFormuleView DonneeFormule
		{
			get { return GetValue<DonneeFormuleView>(DonneeFormuleProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string MessageUtilisateur
		{
			get { return GetValue<string>(MessageUtilisateurProperty); }
			set { SetValue<string>(MessageUtilisateurProperty, value); }
		}
	}
}
