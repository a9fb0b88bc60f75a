/*
 * Wraps four operations of a native component, each sent through ExecuteToNativeWorld under a
 * fixed operation name with one string parameter. Every public method follows the same steps:
 * build the input string, call the native side, merge the untyped result's messages into a new
 * typed result, and set Value only when the call succeeded and returned a non-null reply. Callers
 * must check IsSuccess, because on failure these methods never set Value.
 */
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Interop.UsersParadox
{
    /// <summary>
    /// UsersParadoxServiceInteropSender
    /// </summary>
    public class UsersParadoxServiceInteropSender : CONativeObjectBase
    {
        /// <summary>
        /// Operation names sent to the native side; each public method uses exactly one of them.
        /// </summary>
        private const string USERS_PARADOX_OUTILSCONTROLE_PLAY = "OUTILSCONTROLE_PLAY";
        private const string USERS_PARADOX_OUTILSCONTROLE_STOP = "OUTILSCONTROLE_STOP";
        private const string USERS_PARADOX_OUTILSCONTROLE_GENERE = "OUTILSCONTROLE_GENERE";
        private const string USERS_PARADOX_OUTILSCONTROLE_VIDERCACHES = "OUTILSCONTROLE_VIDERCACHES";

        /// <summary>
        /// Constructeur de base.
        /// </summary>
        public UsersParadoxServiceInteropSender()
            : base("TUsersParadoxServiceInteropSender")
        {
        }

        /// <summary>
        /// Play
        /// </summary>
        /// <param name="dumperLesOpens">dumperLesOpens</param>
        /// <param name="repertoireDumpOpens">repertoireDumpOpens</param>
        /// <param name="events">events</param>
        /// <returns>rsultat</returns>
        public BusinessResult<string> OutilsControlePlay(bool dumperLesOpens, String repertoireDumpOpens, List<string> events)
        {
            // Typed result handed back to the caller; it starts empty and receives the native
            // call's messages through Merge.
            BusinessResult<string> businessResultOutilsControlePlay = new BusinessResult<string>();
            BusinessResult businessResult;

            StringBuilder sb = new StringBuilder();
            // A null events list throws here, before any native call is made.
            foreach (String event_ in events)
            {
                // Each event gets a trailing '|', so events A and B give "A|B|" and an empty list
                // gives an empty segment.
                sb.Append(event_).Append('|');
            }
            // Input layout is flag;directory;events, for example true, "C:\\dump" and [A, B] give
            // "1;C:\\dump;A|B|".
            string paramIn = (dumperLesOpens ? "1" : "0") + ";" + repertoireDumpOpens + ";" + sb.ToString();

            string strParamOut = ExecuteToNativeWorld(USERS_PARADOX_OUTILSCONTROLE_PLAY, paramIn, out businessResult);

            businessResultOutilsControlePlay.Merge(businessResult);

            // Both conditions are needed: a successful call may still return null, and a reply is
            // discarded when the call failed.
            if (businessResult.IsSuccess && strParamOut != null)
            {
                businessResultOutilsControlePlay.Value = strParamOut;
            }

            return businessResultOutilsControlePlay;
        }

        /// <summary>
        /// Stop
        /// </summary>
        /// <returns>rsultat</returns>
        public BusinessResult<string> OutilsControleStop()
        {
            BusinessResult<string> businessResultOutilsControleStop = new BusinessResult<string>();
            BusinessResult businessResult;

            // Stop sends an empty parameter, so the operation name alone selects the action.
            string strParamOut = ExecuteToNativeWorld(USERS_PARADOX_OUTILSCONTROLE_STOP, "", out businessResult);

            businessResultOutilsControleStop.Merge(businessResult);

            if (businessResult.IsSuccess && strParamOut != null)
            {
                businessResultOutilsControleStop.Value = strParamOut;
            }

            return businessResultOutilsControleStop;
        }

        /// <summary>
        /// Generer
        /// </summary>
        /// <param name="repertoireRapport">repertoireRapport</param>
        /// <returns>rsultat</returns>
        public BusinessResult<string> OutilsControleGenere(string repertoireRapport)
        {
            BusinessResult<string> businessResultOutilsControleGenere = new BusinessResult<string>();
            BusinessResult businessResult;

            // The report directory is passed unchanged as the whole parameter.
            string strParamOut = ExecuteToNativeWorld(USERS_PARADOX_OUTILSCONTROLE_GENERE, repertoireRapport, out businessResult);

            businessResultOutilsControleGenere.Merge(businessResult);

            if (businessResult.IsSuccess && strParamOut != null)
            {
                businessResultOutilsControleGenere.Value = strParamOut;
            }

            return businessResultOutilsControleGenere;
        }

        /// <summary>
        /// ViderCacheOutilsControle
        /// </summary>
        /// <returns>rsultat</returns>
        public BusinessResult<string> OutilsControleViderCache()
        {
            BusinessResult<string> businessResultOutilsControleViderCache = new BusinessResult<string>();
            BusinessResult businessResult;

            // Like Stop, this sends an empty parameter.
            string strParamOut = ExecuteToNativeWorld(USERS_PARADOX_OUTILSCONTROLE_VIDERCACHES, "", out businessResult);

            businessResultOutilsControleViderCache.Merge(businessResult);

            if (businessResult.IsSuccess && strParamOut != null)
            {
                businessResultOutilsControleViderCache.Value = strParamOut;
            }

            // The merged messages are returned even when Value stays unset.
            return businessResultOutilsControleViderCache;
        }
    }
}
