using System.CodeDom.Compiler;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Xml.Serialization;

namespace Lanlavik.CFGIP.General.Sms.SaisieParametrageAllMySms
{
	public class ParametrageAllMySmsView : EntityViewBase<ParametrageAllMySms>
	{

		/// <summary>
		/// Identifie la propriété ParametrageAllMySmsViewInstance.
		/// </summary>
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<ParametrageAllMySms, ParametrageAllMySmsView> ParametrageAllMySmsViewInstance = new EntityInstanceProperty<ParametrageAllMySms, ParametrageAllMySmsView>();
		/// <summary>
		/// Identifie la propriété NomUtilisateurName.
		/// </summary>
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ParametrageAllMySms, ParametrageAllMySmsView, string> NomUtilisateurProperty = new EntityValueProperty<ParametrageAllMySms, ParametrageAllMySmsView, string>("NomUtilisateur");
		/// <summary>
		/// Identifie la propriété CleApiName.
		/// </summary>
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<ParametrageAllMySms, ParametrageAllMySmsView, string> CleApiProperty = new EntityValueProperty<ParametrageAllMySms, ParametrageAllMySmsView, string>("CleApi");

		/// <summary>
		/// Implements the setter and getter of the <see cref="ParametrageAllMySmsView.NomUtilisateur" /> property.
		/// </summary>

		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string NomUtilisateur
		{
			get
			{
				return this.GetValue(NomUtilisateurProperty);
			}
			set
			{
				this.SetValue(NomUtilisateurProperty, value);
			}
		}
		/// <summary>
		/// Implements the setter and getter of the <see cref="ParametrageAllMySmsView.CleApi" /> property.
		/// </summary>

		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string CleApi
		{
			get
			{
				return this.GetValue(CleApiProperty);
			}
			set
			{
				this.SetValue(CleApiProperty, value);
			}
		}
	}
}
