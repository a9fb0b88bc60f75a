using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Windows.Messaging
{
	/// <summary>
	/// Représente un fournisseur de compte messagerie (Orange, Free, Outlook, ...)
	/// </summary>
	[DataContract]
	public class MessagingProvider
	{
		/// <summary>
		/// Identifiant technique du fournisseur.
		/// </summary>
		[Key]
		[DataMember]
		public Guid Id { get; set; }

		/// <summary>
		/// Libellé du fournisseur.
		/// </summary>
		[DataMember]
		public string Label { get; set; }

		/// <summary>
		/// Adresse du serveur SMTP.
		/// </summary>
		[DataMember]
		public string SmtpServerAddress { get; set; }

		/// <summary>
		/// Type de sécurisation de la connexion.
		/// </summary>
		[DataMember]
		public SecurityType SecurityType { get; set; }

		/// <summary>
		/// Indique si l'authentification est requise.
		/// </summary>
		[DataMember]
		public bool AuthenticationRequired { get; set; }

		/// <summary>
		/// Nom de la resource du fournisseur.
		/// </summary>
		[DataMember]
		public string IconResourceName { get; set; }

		/// <summary>
		/// Nom de la resource de couleur du fournisseur.
		/// </summary>
		public string Foreground { get; set; }
	}
}
