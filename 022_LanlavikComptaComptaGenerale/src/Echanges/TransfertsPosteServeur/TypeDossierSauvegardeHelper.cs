using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Lecture des types de dossier à sauvegarder, depuis la ligne de commande ou les préférences du poste.
    /// </summary>
    public static class TypeDossierSauvegardeHelper
    {
        /// <summary>
        /// Types de dossier donnés par leur nom ou leur valeur, séparés par une virgule, un point-virgule
        /// ou une barre verticale (par exemple « Dossier;Poste;Serveur »).
        /// </summary>
        public static BusinessResult<TypeDossierSauvegarde> ChargeTypesDossier(string typesDossier)
        {
            var resultat = new BusinessResult<TypeDossierSauvegarde>();
            TypeDossierSauvegarde types = 0;
            foreach (string type in (typesDossier ?? string.Empty).Split(new[] { ',', ';', '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                TypeDossierSauvegarde valeur;
                if (Enum.TryParse(type.Trim(), true, out valeur) && Enum.IsDefined(typeof(TypeDossierSauvegarde), valeur))
                {
                    types |= valeur;
                }
                else
                {
                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecTypeDossierSauvegardeLoadValues,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.TypeDossierSauvegardeInconnu", type.Trim());
                }
            }
            if (resultat.IsSuccess && types == 0)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecTypeDossierSauvegardeLoadValues,
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.TypeDossierSauvegardeInconnu", typesDossier);
            }
            resultat.Value = types;
            return resultat;
        }

        /// <summary>
        /// Types de dossier des préférences de sauvegarde du poste (une société est un dossier, une
        /// référence un référentiel, tout autre type un dossier de travail).
        /// </summary>
        public static BusinessResult<TypeDossierSauvegarde> ChargeTypesDossier(List<TypeDossier> typesDossier)
        {
            var resultat = new BusinessResult<TypeDossierSauvegarde>();
            TypeDossierSauvegarde types = 0;
            if (typesDossier != null)
            {
                foreach (TypeDossier type in typesDossier)
                {
                    switch (type)
                    {
                        case TypeDossier.Societe:
                            types |= TypeDossierSauvegarde.Dossier;
                            break;
                        case TypeDossier.Reference:
                            types |= TypeDossierSauvegarde.Referentiel;
                            break;
                        case TypeDossier.BanqueCommune:
                            types |= TypeDossierSauvegarde.BanqueCommune;
                            break;
                        default:
                            types |= TypeDossierSauvegarde.DossierTravail;
                            break;
                    }
                }
            }
            if (types == 0)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecTypeDossierSauvegardeLoadValues,
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.TypesDossierSauvegardeNonParametres");
            }
            resultat.Value = types;
            return resultat;
        }
    }
}
