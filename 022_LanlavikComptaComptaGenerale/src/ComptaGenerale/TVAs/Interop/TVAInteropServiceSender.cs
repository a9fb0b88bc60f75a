/*
 * Sends the GCGIAutoriserSuppressionTVA command through the native exchange of CONativeObjectBase,
 * addressed to the receiver named in the constructor. It turns the text reply into a boolean
 * business result, with exchange errors merged into it.
 */
using System;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop
{
    /// <summary>
    /// Création d'échannge avec le serveur : méthodes dispo de base 
    /// </summary>
    public class TVAInteropServiceSender : CONativeObjectBase
    {
        /// <summary>
        /// Serveur du TVAInteropServiceReceiver.
        /// </summary>
        public TVAInteropServiceSender()
            : base("TTVAInteropServiceReceiver")
        {
        }

        private const string CST_COMMAND_GCGI_AUTORISER_SUPPRESSION_TVA = "GCGIAutoriserSuppressionTVA";

        public BusinessResult<bool> GCGIAutoriserSuppressionTVA(string tva)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            BusinessResult interopResultat;
            string res = ExecuteToNativeWorld(CST_COMMAND_GCGI_AUTORISER_SUPPRESSION_TVA, tva, out interopResultat);
            resultat.Merge(interopResultat);
            // If the exchange failed, Value keeps its default of false. Otherwise the reply counts
            // as true only when it is exactly "1", so "0", "true", " 1" or null all give false.
            if (resultat.IsSuccess)
            {
                //bool.Parse(res) pose pb !
                resultat.Value = string.Equals(res, "1");
            }
            return resultat;
        }
    }
}
