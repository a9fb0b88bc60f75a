using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Analytiques
{
    /// <summary>
    /// Critères d'éditions Grands livres analytiques transmis au moteur d'édition
    /// </summary>
    [DataContract]
    [MessageContract]
    public class CriteresEditionGrandLivreAnalytique : CriteresEditionAnalytique
    {
    }
}
