using Lanlavik.CFGIP.General.SMS.Internal;
using Lanlavik.CFGIP.General.Sms;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.SMS
{
	/// <summary>
	/// Classe Manager destinée à envoyer des SMS
	/// </summary>
	public static class SmsManager
	{
		/// <summary>
		/// Envoie un SMS au moyen de l'expéditeur fourni
		/// </summary>
		public static BusinessResult SendSms(ISmsSender smsSender, EntiteSms sms)
		{
			// The actual sending and the error reporting are left to the given sender, which must
			// not be null.
			return smsSender.EnvoiSms(sms);
		}

	}
}
