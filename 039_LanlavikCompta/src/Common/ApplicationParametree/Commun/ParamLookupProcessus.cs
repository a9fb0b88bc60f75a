using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe des paramètres du lookup des classes Processus.
    /// </summary>
    public class ParamLookupProcessus : ParamLookupCommun
    {
        /// <summary>
        /// Classe métier ciblées par le filtre.
        /// </summary>
        public List<Guid> ListeClasseMetierId { get; set; }

        /// <summary>
        /// Masquer les processus de type liste.
        /// </summary>
        public bool MasquerProcessusListe { get; set; }

        /// <summary>
        /// Masquer les processus de type manuel.
        /// </summary>
        public bool MasquerProcessusManuel { get; set; }
    }
}
