using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Rules;
using System;
using System.Text;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe dédiée à la gestion des périmètres dans un paramétrage.
    /// </summary>
    public static class VuePerimetresRules
    {
        #region Méthodes "Métier"
        
        /// <summary>
        /// Indique si ce périmètre est un périmètre standard (ie Standard dossier ou Standard domaine).
        /// </summary>
        /// <param name="perimetre">Périmètre</param>
        /// <returns>True si le périmètre est un périmètre standard</returns>
        public static bool EstPerimetreStandard(this EnumPerimetre perimetre)
        {
            // Only these two values count as standard. Any new standard variant must be added
            // here, or the labels will treat it as non-standard.
            return (perimetre == EnumPerimetre.CodeStandardEditeur) || (perimetre == EnumPerimetre.CodeStandardPartenaire);
        }

        /// <summary>
        /// Obtient le périmètre correspondant sous forme de chaîne de caractères.
        /// </summary>
        /// <param name="perimetreActif">Périmètre actif.</param>
        /// <param name="perimetreDonnee">Périmètre de la donnée.</param>
        /// <param name="afficherPerimetreActifSiPerimetreIdNonRenseigne">si la valeur est <c>true</c>, afficher périmètre actif si périmètre de la donnée non renseigné</param>
        /// <returns>Le libellé du périmètre.</returns>
        public static string ObtenirPerimetreEnChaine(VuePerimetre perimetreActif, VuePerimetre perimetreDonnee, bool afficherPerimetreActifSiPerimetreIdNonRenseigne)
        {
            return ObtenirPerimetreEnChaine(perimetreActif, perimetreDonnee, afficherPerimetreActifSiPerimetreIdNonRenseigne, false);
        }

        /// <summary>
        /// Obtient le périmètre correspondant sous forme de chaîne de caractères.
        /// </summary>
        /// <param name="perimetreActif">Périmètre actif.</param>
        /// <param name="perimetreDonnee">Périmètre de la donnée.</param>
        /// <param name="afficherPerimetreActifSiPerimetreIdNonRenseigne">si la valeur est <c>true</c>, afficher périmètre actif si périmètre de la donnée non renseigné</param>
        /// <param name="abreviationUniquement">Si vrai, la description du périmètre n'est pas ajoutée</param>
        /// <returns>Le libellé du périmètre.</returns>
        public static string ObtenirPerimetreEnChaine(VuePerimetre perimetreActif, VuePerimetre perimetreDonnee, bool afficherPerimetreActifSiPerimetreIdNonRenseigne, bool abreviationUniquement)
        {
            string lib = string.Empty;

            // The data's own scope takes priority. The active scope is used only when the data has
            // none and the flag allows it. Otherwise, the result is an empty string, not null.
            if (perimetreDonnee != null)
            {
                lib = ObtenirPerimetreEnChaine(perimetreDonnee, abreviationUniquement);
            }
            else if (afficherPerimetreActifSiPerimetreIdNonRenseigne && perimetreActif != null)
            {
                lib = ObtenirPerimetreEnChaine(perimetreActif, abreviationUniquement);
            }

            return lib;
        }

        /// <summary>
        /// Obtient le périmètre correspondant sous forme de chaîne de caractères.
        /// </summary>
        /// <param name="perimetre">Périmètre.</param>
        /// <returns>Le libellé du périmètre.</returns>
        public static string ObtenirPerimetreEnChaine(VuePerimetre perimetre)
        {
            return ObtenirPerimetreEnChaine(perimetre, false);
        }

        /// <summary>
        /// Obtient le périmètre correspondant sous forme de chaîne de caractères.
        /// </summary>
        /// <param name="perimetre">Périmètre.</param>
        /// <param name="abreviationUniquement">Si vrai, la description du périmètre n'est pas ajoutée</param>
        /// <returns>Le libellé du périmètre.</returns>
        public static string ObtenirPerimetreEnChaine(VuePerimetre perimetre, bool abreviationUniquement)
        {
            string lib = string.Empty;

            if (perimetre != null)
            {
                if (abreviationUniquement)
                {
                    lib = perimetre.Libelle;
                }
                else
                {
                    // In full form, a domain or file scope shows only its generic resource label
                    // and never its own Libelle. Any other non-standard type yields an empty
                    // string.
                    if (!perimetre.TypePerimetre.EstPerimetreStandard())
                    {
                        if (perimetre.TypePerimetre == EnumPerimetre.CodeDomaine)
                        {
                            lib = Lanlavik.ApplicationResources.Instance.GetString(@"ApplicationParametree.Commun.MessageGeneraux.LibellePerimetreDomaine");
                        }
                        else if (perimetre.TypePerimetre == EnumPerimetre.CodeDossier)
                        {
                            lib = Lanlavik.ApplicationResources.Instance.GetString(@"ApplicationParametree.Commun.MessageGeneraux.LibellePerimetreDossier");
                        }
                    }
                    else
                    {
                        String chaineStandard = Lanlavik.ApplicationResources.Instance.GetString(@"ApplicationParametree.Commun.MessageGeneraux.LibellePerimetreStandard").Trim();
                        // This comparison is ordinal and case-sensitive. It avoids repeating the
                        // standard prefix when the label already equals the trimmed standard text.
                        if (String.Equals(perimetre.Libelle, chaineStandard))
                        {
                            lib = perimetre.Libelle;
                        }
                        else
                        {
                            // This uses the untrimmed resource text, so any trailing spacing in
                            // the resource acts as the separator before the label.
                            lib = Lanlavik.ApplicationResources.Instance.GetString(@"ApplicationParametree.Commun.MessageGeneraux.LibellePerimetreStandard") + perimetre.Libelle;
                        }
                    }
                }
            }

            return lib;
        }

        /// <summary>
        /// Obtient le début du libéllé du périmètre sous forme de chaîne de caractères.
        /// </summary>
        /// <param name="perimetre">Périmètre.</param>
        /// <returns>Le libellé représentant le début du périmètre en chaine de caractère.</returns>
        public static string ObtenirPrefixePerimetre(VuePerimetre perimetre)
        {
            string lib = string.Empty;

            if (perimetre != null)
            {
                if (!perimetre.TypePerimetre.EstPerimetreStandard())
                {
                    if (perimetre.TypePerimetre == EnumPerimetre.CodeDomaine)
                    {
                        lib = Lanlavik.ApplicationResources.Instance.GetString(@"ApplicationParametree.Commun.MessageGeneraux.LibellePerimetreDomaine");
                    }
                    else if (perimetre.TypePerimetre == EnumPerimetre.CodeDossier)
                    {
                        lib = Lanlavik.ApplicationResources.Instance.GetString(@"ApplicationParametree.Commun.MessageGeneraux.LibellePerimetreDossier");
                    }
                }
                else
                {                    
                    // Unlike the full label, the prefix for standard scopes is trimmed and never
                    // includes the scope's own label.
                    lib = Lanlavik.ApplicationResources.Instance.GetString(@"ApplicationParametree.Commun.MessageGeneraux.LibellePerimetreStandard").Trim();                    
                }
            }

            return lib;
        }

        /// <summary>
        /// Retourne un périmètre CFGIP à partir d'une vue de périmètre.
        /// </summary>
        /// <param name="perimetre">Vue du périmètre</param>
        /// <returns>Le périmètre correspondant.</returns>
        public static Perimetre ConvertirEnPerimetreCFGIP(VuePerimetre perimetre)
        {
            // The view must not be null; it is read without a check.
            Perimetre retour = new Perimetre()
            {
                Id = perimetre.Id,
                DomaineId = perimetre.DomaineId,
                DossierId = perimetre.DossierId,
                Libelle = perimetre.Libelle,
                Suffixe = perimetre.Suffixe,
            };

            // Every type other than file, including both standard types, maps to one of the domain
            // kinds. The choice between them depends only on whether DomaineId equals the domain
            // returned by DomaineRules.ObtenirDomaineLanlavik.
            if (perimetre.TypePerimetre == EnumPerimetre.CodeDossier)
            {
                retour.TypePerimetreId = TypePerimetre.Entreprise;
            }
            else
            {
                if (perimetre.DomaineId == DomaineRules.ObtenirDomaineLanlavik())
                {
                    retour.TypePerimetreId = TypePerimetre.Standard;
                }
                else
                {
                    retour.TypePerimetreId = TypePerimetre.Domaine;
                }
            }

            return retour;
        }
        #endregion
    }
}
