/*
 * Single-method contract that sends one EntiteSms and reports the outcome as a BusinessResult.
 */
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Sms;

namespace Lanlavik.CFGIP.General.SMS.Internal
{
    /// <summary> Envoi des SMS</summary>
    public interface ISmsSender
    {
        BusinessResult EnvoiSms(EntiteSms sms);
    }
}
