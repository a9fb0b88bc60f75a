using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Xml.Serialization;

namespace Lanlavik.CFGIP.General.Sms.SaisieEnvoiSms
{
	public class SaisieEnvoiSmsEntiteView : EntityViewBase<SaisieEnvoiSmsEntite>
	{

		/// <summary>
		/// Identifie la propriété SaisieEnvoiSmsEntiteViewInstance.
		/// </summary>
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<SaisieEnvoiSmsEntite, SaisieEnvoiSmsEntiteView> SaisieEnvoiSmsEntiteViewInstance = new EntityInstanceProperty<SaisieEnvoiSmsEntite, SaisieEnvoiSmsEntiteView>();
		/// <summary>
		/// Identifie la propriété DestinatairesName.
		/// </summary>
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityListPrimitiveProperty<SaisieEnvoiSmsEntite, SaisieEnvoiSmsEntiteView, Guid> DestinatairesProperty = new EntityListPrimitiveProperty<SaisieEnvoiSmsEntite, SaisieEnvoiSmsEntiteView, Guid>("Destinataires");
		/// <summary>
		/// Identifie la propriété MessageName.
		/// </summary>
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<SaisieEnvoiSmsEntite, SaisieEnvoiSmsEntiteView, string> MessageProperty = new EntityValueProperty<SaisieEnvoiSmsEntite, SaisieEnvoiSmsEntiteView, string>("Message");

		static SaisieEnvoiSmsEntiteView()
		{
			MessageProperty.MaxLength = 160;
		}

		/// <summary>
		/// Implements the setter and getter of the <see cref="SaisieEnvoiSmsEntiteView.Destinataires" /> property.
		/// </summary>

		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public IList<Guid> Destinataires
		{
			get
			{
				return this.GetValue(DestinatairesProperty);
			}
			set
			{
				this.SetValue(DestinatairesProperty, value);
			}
		}
		/// <summary>
		/// Implements the setter and getter of the <see cref="SaisieEnvoiSmsEntiteView.Message" /> property.
		/// </summary>

		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Message
		{
			get
			{
				return this.GetValue(MessageProperty);
			}
			set
			{
				this.SetValue(MessageProperty, value);
			}
		}
	}
}
