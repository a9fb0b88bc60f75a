using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Paramètre d'enregistrement du paramétrage d'un état : le paramétrage à enregistrer (avec son historique),
    /// sérialisé dans le flux envoyé au service d'enregistrement.
    /// </summary>
    [DataContract]
    public class ParametreEnregistrementEtat
    {
        /// <summary>
        /// Paramétrage de l'état à enregistrer.
        /// </summary>
        [DataMember]
        public ParamEtat ParamEtat { get; set; }
    }
}
