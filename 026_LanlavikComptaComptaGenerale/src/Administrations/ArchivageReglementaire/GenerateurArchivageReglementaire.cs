using Lanlavik.Data;
using Lanlavik.IO;
using System;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    public class GenerateurArchivageReglementaire
    {
        #region Attributs

        private readonly IFactoryArchivageReglementaire _factoryArchivageReglementaire;
        private readonly IParamArchivageReglementaire _paramArchivageReglementaire;

        #endregion Attributs

        #region Constructeur

        public GenerateurArchivageReglementaire(IFactoryArchivageReglementaire factory,
            IParamArchivageReglementaire paramArchivageReglementaire)
        {
            this._factoryArchivageReglementaire = factory;
            this._paramArchivageReglementaire = paramArchivageReglementaire;
        }

        #endregion Constructeur

        #region Méthodes publiques

        /// <summary>
        /// Générer un flux de données pour un concept donné
        /// </summary>
        /// <param name="flux">
        /// Flux alimenté à partir des données issues de la méthode ChargerDonnees
        /// </param>
        /// <param name="enumConcept">
        /// Concept paramétré dont on veut récupérer les flux de données en vue
        /// de l'alimentation du FileSetWriter correspondant
        /// </param>
        /// <returns>Le résultat métier</returns>
        public BusinessResult AlimenterFlux(Stream flux, EnumConcept enumConcept)
        {
            BusinessResult businessResult = new BusinessResult();

            // 1. Charger les données du concept
            var concept = this.ObtenirConcept(enumConcept);
            businessResult.Merge(concept);
            // Data is written only when loading succeeded and the factory returned a concept.
            if (businessResult.IsSuccess && concept.Value != null)
            {
                businessResult.Merge(concept.Value.AlimenterFluxDonnees(flux));
            }

            return businessResult;
        }

        public BusinessResult GenererArchive(IFileSetWriter fluxArchive)
        {
            BusinessResult businessResult = new BusinessResult();

            // boucle sur les concepts parametrés
            foreach (var enumConcept in Enum.GetValues(typeof(EnumConcept)))
            {
                // créer un fichier par concept dans le sous-répertoire configuré
                var concept = this.ObtenirConcept((EnumConcept)enumConcept);
                businessResult.Merge(concept);
                if (concept.IsSuccess && concept.Value != null)
                {
                    // Every concept writes to the same configured file name, so with several
                    // concepts each one would overwrite the previous file.
                    using (FileStream filestream = new FileStream(Path.Combine(_paramArchivageReglementaire.RepertoireDestination, _paramArchivageReglementaire.NomFichier), FileMode.Create))
                    {
                        businessResult.Merge(concept.Value.AlimenterFluxDonnees(filestream));
                    }
                }
            }

            // Ajouter fichiers à l'archive
            var directoryInfo = new DirectoryInfo(_paramArchivageReglementaire.RepertoireDestination);
            // Every non-".ZIP" file in the destination folder is added and then deleted, including
            // files this method did not create. The extension check is case-sensitive, so ".zip"
            // is added too.
            foreach (var fichierSource in directoryInfo.GetFiles("*.*"))
            {
                if (!fichierSource.Extension.Equals(".ZIP"))
                {
                    fluxArchive.AddFile(fichierSource.Name,
                                        Path.Combine(fichierSource.DirectoryName, fichierSource.Name));
                    fichierSource.Delete();
                }
            }

            return businessResult;
        }

        #endregion Méthodes publiques

        public BusinessResult<ConceptArchivageReglementaireBase> ObtenirConcept(EnumConcept enumConcept)
        {
            BusinessResult<ConceptArchivageReglementaireBase> resultat = new BusinessResult<ConceptArchivageReglementaireBase>();
            // The factory may return null for an unsupported concept; the result then has no value
            // and no error.
            resultat.Value = _factoryArchivageReglementaire.DonnerConcept(enumConcept, _paramArchivageReglementaire);

            // chargement des données
            if (resultat.Value != null)
            {
                resultat.Merge(resultat.Value.ChargerDonnees());
            }
            return resultat;
        }
    }
}
