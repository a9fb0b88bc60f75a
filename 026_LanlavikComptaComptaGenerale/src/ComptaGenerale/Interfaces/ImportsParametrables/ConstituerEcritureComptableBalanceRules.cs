using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class ConstituerEcritureComptableBalanceRules : IImportParametrable.IConstituerEcritureComptableBalanceRules
    {
        public void ConstituerLignesEcrituresComptablesPourImportBalance(List<ImportLigneInfoStructurees> listLigne)
        {
            //On génère une clé de rupture
            //On identifie tout de suite chaque ligne à une même écriture comptable
            string guid = Guid.NewGuid().ToString();

            //On assert que pour conserver l'ordre dans l'écriture à l'enregistrement,
            //on ordonne nos lignes par compte correspondance 
            listLigne = listLigne.OrderBy(e => e.CptCorrespondance).ToList();

            for (int i = 0; i < listLigne.Count; i++)
            {
                // The sort builds a new list, so the caller's list keeps its order, but these
                // shared line objects still get the numbers, starting at 0. OrderBy is stable, so
                // lines with the same offset account keep their input order.
                listLigne[i].NoLigneMvt = i;
                // Every line shares one key, so they form a single entry. An empty list gets
                // nothing.
                listLigne[i].CleRupture = guid;
            }
        }
    }
}
