using System.Globalization;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Commun;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Interop
{
    /// <summary>
	/// Client du service distant
	/// </summary>
	public class ImmosInteropUIServiceSender : CONativeObjectBase
	{
        /// <summary>
        /// Command names sent to the native receiver; they must match the names it expects.
        /// </summary>
        private static string CommandeOuvrirSaisieImmobilisation = "OuvrirSaisieImmobilisation";
        private static string CommandeOuvrirCessionImmobilisation = "OuvrirCessionImmobilisation";
        private static string CommandeRecupererTotauxControleEcartImmobilisation = "RecupererTotauxControleEcartImmobilisation";
        private static string CommandeOuvrirControleEcartImmobilisation = "OuvrirControleEcartImmobilisation";

        /// <summary>
        /// constructeur
        /// </summary>
        public ImmosInteropUIServiceSender()
            : base("TImmobilisationInteropServiceReceiver")
        {
        }

        /// <summary>
        /// Permet d'envoyer les informations necessaires a la reception de l'immobilisation
        /// Ouvre la fenetre de saisie en mode creation d'immobilisation
        /// </summary>
        /// <param name="param"></param>
        public void OuvrirSaisieImmobilisation(InfosSaisieImmobilisationInterop param)
        {
            // Parameters travel to the native side as a SOAP-serialized string.
            string strParam = SoapFormater.Serialize(param);

            ExecuteToNativeWorld(CommandeOuvrirSaisieImmobilisation, strParam);
        }


        /// <summary>
        /// Permet d'envoyer les informations necessaires a la reception de l'immobilisation
        /// Ouvre la fenetre de saisie en mode cession d'immobilisation
        /// </summary>
        /// <param name="param"></param>
        public void OuvrirCessionImmobilisation(InfosCessionImmobilisationInterop param)
        {
            string strParam = SoapFormater.Serialize(param);

            ExecuteToNativeWorld(CommandeOuvrirCessionImmobilisation, strParam);
        }

        /// <summary>
        /// Recupere les totaux du controle des ecarts Immobilisations
        /// </summary>
        public TotauxCtrlEcartImmoInterop RecupererTotauxControleEcartImmobilisation(int codeExercice)
        {
            // An empty instance is returned, not null, when the native side answers with an empty
            // string.
            TotauxCtrlEcartImmoInterop resultat = new TotauxCtrlEcartImmoInterop();
            // Invariant culture keeps the year code free of locale-specific formatting.
            string result = this.ExecuteToNativeWorld(CommandeRecupererTotauxControleEcartImmobilisation, codeExercice.ToString(CultureInfo.InvariantCulture));

            if (!string.IsNullOrEmpty(result))
            {
                // The return value of the deserialization is ignored; if it fails, resultat holds
                // whatever the out parameter was given.
                SoapFormater.DeserializeString(result, out resultat);
            }
            return resultat;
        }

        /// <summary>
        /// Lance le controle
        /// </summary>
        /// <param name="codeExercice"></param>
        public void OuvrirControleEcartImmobilisation(int codeExercice)
        {
            this.ExecuteToNativeWorld(CommandeOuvrirControleEcartImmobilisation, codeExercice.ToString(CultureInfo.InvariantCulture));
        }
    }
}
