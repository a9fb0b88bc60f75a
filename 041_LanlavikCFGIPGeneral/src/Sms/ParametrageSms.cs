/*
 * SMS settings holding the chosen FournisseurSms value as its only property.
 */
namespace Lanlavik.CFGIP.General.Sms
{
    public class ParametrageSms
    {
        public FournisseurSms Fournisseur { get; set; }
    }
}
