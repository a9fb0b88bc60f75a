namespace Lanlavik.GI.External.GestionInterne.Transverse.Enum
{
	/// <summary>
	/// Méthode d'envoi des emails de notification paramétrée dans la gestion interne.
	/// </summary>
	public enum EnvoiMail
	{
		/// <summary>
		/// Envoi par un serveur SMTP.
		/// </summary>
		SMTP,

		/// <summary>
		/// Envoi par le serveur de mails Talsavex.
		/// </summary>
		Talsavex
	}
}
