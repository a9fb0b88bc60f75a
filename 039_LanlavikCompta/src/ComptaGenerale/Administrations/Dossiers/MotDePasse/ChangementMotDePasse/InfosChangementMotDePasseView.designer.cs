using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.MotDePasse.ChangementMotDePasse
{
    using System.CodeDom.Compiler;

    public partial class InfosChangementMotDePasseView
	{
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView, string> AncienMotDePasseProperty = new EntityValueProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView, string>(@"AncienMotDePasse");

		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView, string> NouveauMotDePasseProperty = new EntityValueProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView, string>(@"NouveauMotDePasse");

		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView> InfosChangementMotDePasseViewInstance = new EntityInstanceProperty<InfosChangementMotDePasse, InfosChangementMotDePasseView>();

		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string AncienMotDePasse
		{
			get
			{
				return this.GetValue<string>(InfosChangementMotDePasseView.AncienMotDePasseProperty);
			}
			set
			{
				this.SetValue<string>(InfosChangementMotDePasseView.AncienMotDePasseProperty, value);
			}
		}

		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NouveauMotDePasse
		{
			get
			{
				return this.GetValue<string>(InfosChangementMotDePasseView.NouveauMotDePasseProperty);
			}
			set
			{
				this.SetValue<string>(InfosChangementMotDePasseView.NouveauMotDePasseProperty, value);
			}
		}
	}
}
