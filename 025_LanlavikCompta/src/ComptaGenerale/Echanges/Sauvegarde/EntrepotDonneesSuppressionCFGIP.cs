/*
 * Deletion store for CFGIP with one list of ids. Its public setter lets callers replace the list,
 * including with null, which the getter then returns.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    public class EntrepotDonneesSuppressionCFGIP
    {
        private List<Guid> _listeEcheancePieceId = new List<Guid>();

        public List<Guid> ListeEcheancePieceId
        {
            get { return _listeEcheancePieceId; }
            set { _listeEcheancePieceId = value; }
        }
    }
}
