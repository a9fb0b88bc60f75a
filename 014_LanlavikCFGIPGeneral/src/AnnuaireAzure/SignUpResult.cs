/*
 * Defines three named result values with fixed integers 0 to 2.
 */
namespace Lanlavik.CFGIP.General.AnnuaireAzure
{
    public enum SignUpResult
    {
        /// <summary>
        /// Zero is the default value, so an uninitialized result reads as Success.
        /// </summary>
        Success = 0,
        Delayed = 1,
        Canceled = 2
    }
}
