using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using System.IO;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.GEDs
{
    public static class LanceurAssociationDocumentEcritureRules
    {
        // Méthode servant à traiter la liste des documents passés en paramètres pour définir ceux qui sont traitables
        // EX : on ne peut associer des documents sans extension, ou avec la mauvaise extension
        public static bool EstFichierValide(string fichier, TypeTraitementAssociationDocument traitement, string extension)
        {
            var resultats = Path.GetFileName(fichier).Split('_');
            bool isOk = false;

            // Si la chaine de caracter après le point est vide on rejette le fichier
            if (string.IsNullOrEmpty(Path.GetExtension(fichier)))
            {
                return false;
            }

            // Si l'extension en base ne correspond pas à l'extension du fichier on ne traite pas ce dernier
            if (!Path.GetExtension(fichier).Substring(1).Equals(extension, System.StringComparison.CurrentCultureIgnoreCase))
            {
                return false;
            }

            // Any other kind of processing leaves isOk false, so the file is rejected.
            switch (traitement)
            {
                // Pour les fichiers des OD le type doit avoir au moins 3 élément, sinon le fichier n'a pas à y figurer
                case TypeTraitementAssociationDocument.OD:
                    if (Equals(traitement, TypeTraitementAssociationDocument.OD) && resultats.Count() >= 3)
                    {
                        isOk = true;
                    }

                    break;

                // Pour les fichiers des EC le type doit avoir au moins 2 élément, sinon le fichier n'a pas à y figurer
                case TypeTraitementAssociationDocument.EC:
                    if (Equals(traitement, TypeTraitementAssociationDocument.EC) && resultats.Count() >= 2)
                    {
                        isOk = true;
                    }

                    break;
            }

            return isOk;
        } // End
    }
}
