namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System.Linq;
    using System.Collections.Generic;
    using Collaboratif;

    public class ImportDossierColonneRules : IImportParametrable.IImportDossierColonneRules
    {
        /// <summary>Assurez-vous que la liste est toujours disponible</summary>
        /// <param name="listTypeColByInterfaceDossierId"></param>
        /// <param name="listTypeColByTypeInterfaceId"></param>
        /// <returns></returns>
        public List<TypeCol> AssurezDeVideEstToujoursDisponible(List<TypeCol> listTypeColByInterfaceDossierId, List<TypeCol> listTypeColByTypeInterfaceId)
        {
            bool dejaPresent = false;

            foreach (var elt in listTypeColByInterfaceDossierId)
            {   
                // Id 0 marks the empty column type, which is not a stored type.
                if (elt.Id == 0)
                {
                    dejaPresent = true;
                }
            }

            if (!dejaPresent)
            {
                bool nonEnregistree = false;

                foreach (var elt in listTypeColByTypeInterfaceId)
                {
                    if (elt.Id == 0)
                    {
                        nonEnregistree = true;
                    }
                }

                // The empty type is added only if the type-interface list provides it; otherwise
                // the list stays without it.
                if (nonEnregistree)
                {
                    // Find returns the first entry with Id 0, which the loop above guarantees
                    // exists.
                    TypeCol temp = listTypeColByTypeInterfaceId.Find(e => e.Id == 0);

                    listTypeColByInterfaceDossierId.Add(temp);
                }
            }

            // comme on ne donne pas la main au user sur cette liste, on fait le nécessaire pr avoir qqe chose de propre au niveau du tri et de l'affichage
            return listTypeColByInterfaceDossierId.Distinct().OrderBy(e => e.Libelle).ToList();
        }
    }
}
