/*
 * Holds a user name and an API key as plain string properties.
 */
namespace Lanlavik.CFGIP.General.Sms
{
    public class ParametrageAllMySms
    {
        public string NomUtilisateur { get; set; }

        public string CleApi { get; set; }
    }
}
