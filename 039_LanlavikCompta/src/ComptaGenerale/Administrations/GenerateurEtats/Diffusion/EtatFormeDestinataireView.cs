using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	public class EtatFormeDestinataireView : EntityViewBase<EtatFormeDestinataire>
	{
		#region Description
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EtatFormeDestinataire, EtatFormeDestinataireView> EtatFormeDestinataireViewInstance;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EtatFormeDestinataire, EtatFormeDestinataireView, DestinataireEdition> DestinataireProperty;
		static EtatFormeDestinataireView()
		{
			EtatFormeDestinataireViewInstance = new EntityInstanceProperty<EtatFormeDestinataire, EtatFormeDestinataireView>();
			DestinataireProperty = new EntityValueProperty<EtatFormeDestinataire, EtatFormeDestinataireView, DestinataireEdition>("Destinataire");
		}
		#endregion

		#region Public members
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DestinataireEdition Destinataire
		{
			get => GetValue<DestinataireEdition>(DestinataireProperty);
			set => SetValue<DestinataireEdition>(DestinataireProperty, value);
		}
		#endregion
	}
}
