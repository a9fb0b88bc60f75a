using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Règles liées au system Single Sign On pour les espaces web
    /// </summary>
    public static class SSORules
    {
        /// <summary>
        /// Génère à partir de la listes des paramètres de sécurité, la clé correspondante.
        /// </summary>
        /// <param name="listeParametresClefSecurite">Liste des paramètres permettant de générer la clé de sécurité</param>
        /// <param name="clefPartagee">La clé spécifique au portail web utilisé</param>
        /// <param name="parametresEnClair">Les paramètres non chiffrés. Minimum requis est le paramètre contient l'identifiant de l'utilisateur. Clé : Nom du paramètre, Valeur : Valeur du paramètre</param>
        /// <returns>Retourne la chaîne de caractères a passé en paramètre de l'url de l'espace web</returns>
        public static BusinessResult<string> GenereSSO(List<string> listeParametresClefSecurite,
            string clefPartagee, IDictionary<string, string> parametresEnClair)
        {
            BusinessResult<string> br = new BusinessResult<string>();

            // Le ? est obligatoirement le premier paramètre
            string parametresPourUrl = "?";
            int compteur = 0;

            // On s'assure d'avoir des paramètres
            if (parametresEnClair != null && parametresEnClair.Count > 0)
            {
                foreach (var value in parametresEnClair)
                {
                    compteur++;

                    if (compteur != 1)
                    {
                        parametresPourUrl += "&";
                    }
                    parametresPourUrl += value.Key + "=" + System.Uri.EscapeDataString(value.Value ?? string.Empty);
                }
            }
            else
            {
                br.AddError(BusinessErrorKindsCFGIP.ErreurParamsEnClairSSO, "Il faut au minimum un paramètre correspondant à l'identifiant de l'utilisateur en clair pour s'identifier sur le site.");
                return br;
            }

            // Il faut au minimum un paramètre de sécurité, donc on fait les vérification en amont
            if(listeParametresClefSecurite == null || listeParametresClefSecurite.Count == 0)
            {
                br.AddError(BusinessErrorKindsCFGIP.ErreurParamsClefSecuriteSSO, "Il faut renseigner au minimum un paramètre pour créer une clé de sécurité.");
                return br;
            }

            // Génère ma clé de sécurité
            string clefSecurite = PhpFunctions.Md5(string.Join(string.Empty, listeParametresClefSecurite) + clefPartagee);

            // On ajoute la clé de sécurité au paramètre
            parametresPourUrl += "&k=" + clefSecurite;

            // On le met dans la valeur de retour
            br.Value = parametresPourUrl;

            return br;
        }
    }
}
