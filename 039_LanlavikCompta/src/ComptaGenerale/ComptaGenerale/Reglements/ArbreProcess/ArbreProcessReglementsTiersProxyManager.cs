/*
 * Proxy manager for the third-party settlements process tree, typed on itself and on its tree
 * context; opening a tree is handed straight to the base manager.
 */
using System;

using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ArbreProcess
{
    public class ArbreProcessReglementsTiersProxyManager : ArbreProcessComptaProxyManager<ArbreProcessReglementsTiersProxyManager, ContexteArbreReglementsTiers>
    {
        public override void OuvrirArbre(ContexteArbreReglementsTiers contexte, String identifiantMenu)
        {
            // Ouverture de l'arbre de process via le controleur de l'arbre
            base.OuvrirArbre(contexte, identifiantMenu);
        }
    }
}
