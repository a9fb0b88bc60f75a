using System;

namespace Lanlavik.Compta.Common.Interop
{
    /// <summary>
    /// Type d'objet envoyé par SW pour l'aide
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class AideInterop
    {
        /// <summary>
        /// Nom du fichier htm principal
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public string FichierHtm { get; set; }

        /// <summary>
        /// Nom du fichier htm individuel
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public string FichierHtmIndiv { get; set; }

        /// <summary>
        /// Signet HTML de positionnement au sein de la page
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public string Signet { get; set; }
    }

    /// <summary>
    /// Gère les appels de service venant de services externes à SW
    /// </summary>
    public class AideInteropServiceReceiver : CONativeObjectBase
    {

        #region Constantes
        private const string _commandeObtenirAide = "ObtenirAide";
        #endregion Constantes


        /// <summary>
        /// Appel d'un service venant de RDP ou de Noyau Compagnon
        /// </summary>
        protected override void CallFromNativeWorld(System.Object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            // Any other command is ignored and leaves the result unset.
            if (e.Command.Equals(_commandeObtenirAide, StringComparison.OrdinalIgnoreCase))
            {
                e.Result = this.ObtenirAideSelonLicence(e.Arguments);
            }
        }


        /// <summary>
        /// Retourne l'adresse de l'aide selon la licence à partir des informations d'aide sérialisées
        /// </summary>
        /// <param name="arguments">informations d'aide sérialisées en SOAP</param>
        /// <returns>adresse de l'aide</returns>
        private String ObtenirAideSelonLicence(String arguments)
        {
            // Arguments are an AideInterop serialized in SOAP; the three members map to the help
            // file, the individual file and the bookmark.
            AideInterop infos = Lanlavik.Runtime.InteropServices.Serialization.SerializeHelper.DeserializeSoap<Lanlavik.Compta.Common.Interop.AideInterop>(arguments);


            // The address depends on the application's operating mode as well as the files
            // requested.
            string urlAide = Lanlavik.Compta.Common.Transverses.AideEnLigneRules.ObtenirAideSelonLicence(Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement,
                infos.FichierHtm, infos.FichierHtmIndiv, infos.Signet);

            return urlAide;
        }
    }
}
