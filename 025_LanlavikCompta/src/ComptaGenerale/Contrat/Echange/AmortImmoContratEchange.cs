using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Echange
{
    /// <summary>
    /// Classe représentant l'objet d'échange d'une ligne d'amortissement de l'immobilisation du contrat
    /// </summary>
    [DataContract]
    public class AmortImmoContratEchange
    {
    }
}
