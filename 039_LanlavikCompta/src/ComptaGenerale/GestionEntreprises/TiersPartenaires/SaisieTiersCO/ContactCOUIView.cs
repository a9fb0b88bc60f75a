using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCO
{
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public class ContactCOUIView : EntityViewBase<ContactCOUI>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ContactCOUI, ContactCOUIView> ContactCOUIViewInstance;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ContactCOUI, ContactCOUIView, Guid> IdProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ContactCOUI, ContactCOUIView, string> NomProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ContactCOUI, ContactCOUIView, string> PrenomProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return	GetValue<Guid>(IdProperty);
			}
			set
			{
				SetValue<Guid>(IdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Nom
		{
			get
			{
				return	GetValue<string>(NomProperty);
			}
			set
			{
				SetValue<string>(NomProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Prenom
		{
			get
			{
				return	GetValue<string>(PrenomProperty);
			}
			set
			{
				SetValue<string>(PrenomProperty, value);
			}
		}

		static ContactCOUIView()
		{
			ContactCOUIView.ContactCOUIViewInstance = new EntityInstanceProperty<ContactCOUI, ContactCOUIView>();
			ContactCOUIView.IdProperty = new EntityValueProperty<ContactCOUI, ContactCOUIView, Guid>("Id");
			ContactCOUIView.NomProperty = new EntityValueProperty<ContactCOUI, ContactCOUIView, string>("Nom");
			ContactCOUIView.PrenomProperty = new EntityValueProperty<ContactCOUI, ContactCOUIView, string>("Prenom");
			ContactCOUIView.ContactCOUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ContactCOUI, ContactCOUIView>>(ContactCOUIViewInstance_Validating);
		}

		private static void ContactCOUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ContactCOUI, ContactCOUIView> e)
		{
			e.BusinessResult.Merge(SaisieTiersUIRules.VerifierContact(e.EntityView));
		}

		public ContactCOUIView()
		{
		}
	}
}
