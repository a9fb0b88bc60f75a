/*
 * Adapts a caller-supplied function to the factory base class: the base pipeline builds one output
 * through that function, then runs Interagir against the outputs built so far.
 */
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.Import
{
    internal sealed class FabriqueEntiteDelegate<TEntiteEntree, TEntiteSortie> : FabriqueEntiteBase<TEntiteEntree, TEntiteSortie>
        where TEntiteEntree : class
        where TEntiteSortie : new()
    {
        private Func<TEntiteEntree, BusinessResult<TEntiteSortie>> _delegateConstruire;

        // Interdit l'instanciation sans delegate
        private FabriqueEntiteDelegate()
		{
        }

        public FabriqueEntiteDelegate(Func<TEntiteEntree, BusinessResult<TEntiteSortie>> delegateConstruire) 
        {
            this._delegateConstruire = delegateConstruire;
        }

        protected override BusinessResult<TEntiteSortie> Construire(TEntiteEntree entiteEntree)
        {
            // The delegate's result is returned as is; the base class then checks its success and
            // Value.
            return this._delegateConstruire(entiteEntree);
        }
    }
}
