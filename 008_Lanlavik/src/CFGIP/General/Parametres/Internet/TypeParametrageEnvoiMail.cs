/*
 * Internal two-value enum, General (0) and Notification (1), for mail-sending setup.
 */
namespace Lanlavik.CFGIP.General.Parametres.Internet
{
	internal enum TypeParametrageEnvoiMail
	{
		General,
		Notification
	}
}
