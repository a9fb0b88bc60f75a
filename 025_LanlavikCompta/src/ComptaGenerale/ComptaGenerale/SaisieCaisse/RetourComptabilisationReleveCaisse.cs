using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Retour de la comptabilisation (ou décomptabilisation) d'une liste de relevés de caisse ;
    /// le résultat de l'opération est porté par le BusinessResult qui le contient.
    /// </summary>
    [DataContract]
    public class RetourComptabilisationReleveCaisse
    {
    }
}
