using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    /// <summary>
    /// Entité métier pour l'Interop du forme de selection Imprimante
    /// </summary>
    [DataContract(Namespace = "")]
    public class SelectionImprimanteInterop
    {
        #region proprietes publiques

        #region Propriétés 

        #region FluxParametrage
        /// <summary>
        /// Flux correspondant au paramétrage d'imprimante :
        /// CHAINE FIXE : "CFGIP.General.FluxParametrageImprimantes"
        /// </summary>
        [DataMember(Order = 0)]
        public string FluxParametrage
        {
            // Plain string; no check that it matches the expected value.
            get;
            set;
        }
        #endregion

        #region NomImprimante
        /// <summary>
        /// Nom de l'imprimante choisie
        /// Si NomImprimante est vide Alors Imprimante par défaut de l'ordinateur SINON Imprimante choisie
        /// </summary>
        [DataMember(Order = 1)]
        public string NomImprimante
        {
            // An empty name means the machine's default printer.
            get;
            set;
        }
        #endregion

        #endregion

        #endregion
    }
}
