using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Data.Messaging;
using System.Collections;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail.SaisiePreferenceInternet
{
	public class EntiteParametreEnvoiMailView : EntityViewBase<EntiteParametreEnvoiMail>
	{
		#region generated


		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView> EntiteParametreEnvoiMailViewInstance = new EntityInstanceProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string> AdresseCompteProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string>("AdresseCompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string> NomCompteProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string>("NomCompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string> MdpCompteProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string>("MdpCompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string> TypeCompteProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string>("TypeCompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, bool?> AuthentificationRequiseProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, bool?>("AuthentificationRequise");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, bool?> AfficherFenetreProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, bool?>("AfficherFenetre");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, Guid> IdProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, Guid>("Id");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string> ClientMessagerieProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string>("ClientMessagerie");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, SecurityType> ProtocoleSecuriteProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, SecurityType>("ProtocoleSecurite");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, int?> PortSmtpProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, int?>("PortSmtp");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string> AdresseServerSmtpProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string>("AdresseServerSmtp");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string> NomUtilisateurProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string>("NomUtilisateur");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string> MdpUtilisateurProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string>("MdpUtilisateur");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string> FournisseurMessagerieProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string>("FournisseurMessagerie");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string> ApplicationIdProperty = new EntityValueProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string>("ApplicationId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string> ScopesProperty = new EntityListPrimitiveProperty<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView, string>("Scopes");


		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string AdresseCompte
		{
			get => GetValue(AdresseCompteProperty);
			set => SetValue(AdresseCompteProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomCompte
		{
			get => GetValue(NomCompteProperty);
			set => SetValue(NomCompteProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string MdpCompte
		{
			get => GetValue(MdpCompteProperty);
			set => SetValue(MdpCompteProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TypeCompte
		{
			get => GetValue(TypeCompteProperty);
			set => SetValue(TypeCompteProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? AuthentificationRequise
		{
			get => GetValue(AuthentificationRequiseProperty);
			set => SetValue(AuthentificationRequiseProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? AfficherFenetre
		{
			get => GetValue(AfficherFenetreProperty);
			set => SetValue(AfficherFenetreProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get => GetValue(IdProperty);
			set => SetValue(IdProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ClientMessagerie
		{
			get => GetValue(ClientMessagerieProperty);
			set => SetValue(ClientMessagerieProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public SecurityType ProtocoleSecurite
		{
			get => GetValue(ProtocoleSecuriteProperty);
			set => SetValue(ProtocoleSecuriteProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? PortSmtp
		{
			get => GetValue(PortSmtpProperty);
			set => SetValue(PortSmtpProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string AdresseServerSmtp
		{
			get => GetValue(AdresseServerSmtpProperty);
			set => SetValue(AdresseServerSmtpProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomUtilisateur
		{
			get => GetValue(NomUtilisateurProperty);
			set => SetValue(NomUtilisateurProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string MdpUtilisateur
		{
			get => GetValue(MdpUtilisateurProperty);
			set => SetValue(MdpUtilisateurProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FournisseurMessagerie
		{
			get => GetValue(FournisseurMessagerieProperty);
			set => SetValue(FournisseurMessagerieProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ApplicationId
		{
			get => GetValue(ApplicationIdProperty);
			set => SetValue(ApplicationIdProperty, value);
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<string> Scopes
		{
			get => GetValue(ScopesProperty);
			set => SetValue(ScopesProperty, value);
		}

		#endregion
	}
}
