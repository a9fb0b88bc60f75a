/*
 * Backup store holding one map from Guid to code. The map is created once and readable only
 * through its getter, so callers fill it in place.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    public class EntrepotDonneesSauvegardeStdCO
    {
        private readonly Dictionary<Guid, string> _correspGuidCodeEtalon = new Dictionary<Guid, string>();

        public Dictionary<Guid, string> CorrespGuidCodeEtalon
        {
            get { return _correspGuidCodeEtalon; }
        }
    }
}
