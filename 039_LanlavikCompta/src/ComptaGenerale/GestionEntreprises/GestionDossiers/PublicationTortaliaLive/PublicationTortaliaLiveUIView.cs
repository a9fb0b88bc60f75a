using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLive
{
	/// <summary>
	/// Vue de l'entité dont le schéma est un type complexe.
	/// </summary>
	public class PublicationTortaliaLiveUIView : EntityViewBase<PublicationTortaliaLiveUI>
	{
		/// <summary>Instance de la vue <see cref="PublicationTortaliaLiveUIView" /></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<PublicationTortaliaLiveUI, PublicationTortaliaLiveUIView> PublicationTortaliaLiveUIViewInstance = new EntityInstanceProperty<PublicationTortaliaLiveUI, PublicationTortaliaLiveUIView>();

		/// <summary>Email de l'utilisateur (pour l'envoi des notifications)</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PublicationTortaliaLiveUI, PublicationTortaliaLiveUIView, string> EmailProperty = new EntityValueProperty<PublicationTortaliaLiveUI, PublicationTortaliaLiveUIView, string>("Email");

		/// <summary>Email de l'utilisateur (pour l'envoi des notifications)</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Email
		{
			get
			{
				return GetValue(EmailProperty);
			}
			set
			{
				SetValue(EmailProperty, value);
			}
		}
	}
}
