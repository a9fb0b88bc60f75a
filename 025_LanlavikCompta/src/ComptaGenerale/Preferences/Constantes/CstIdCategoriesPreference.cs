using System;
namespace Lanlavik.Compta.ComptaGenerale.Preferences.Constantes
{
    /// <summary>
    /// Fixed category identifiers; these strings must match the stored category ids exactly.
    /// </summary>
    public static class CstIdCategoriesPreference
    {
        /// <summary>
        /// Identifiant de la catégorie des préférences sur les saisées et écritures côté dossier
        /// </summary>
        private const string _idCategorieSaiEcrDossier = "ADF840D2-7374-4018-80DE-CC0472BA3A24";

        /// <summary>
        /// Identifiant de la catégorie des préférences sur les saisées et écritures côté utilisateur
        /// </summary>
        private const string _idCategorieSaiEcrUtilisateur = "E51B0530-5D21-447D-858F-16CB76DD77D5";

        /// <summary>
        /// Identifiant de la catégorie des préférences trait à la TVA.
        /// </summary>
        private const string _idCategorieTVA = "70C3F64E-47D8-4041-8DC9-D2E5F0B0AB3B";

        /// <summary>
        /// Identifiant de la catégorie des préférences trait au lettrage.
        /// </summary>
        private const string _idCategorieLettrage = "1281BD0E-4B6F-4638-BC53-9CEF1167C755";

        /// <summary>
        /// Identifiant de la catégorie des préférences trait à la saisie asssitée.
        /// </summary>
        private const string _idCategorieSaisieAssistee = "07D5581F-2578-465D-AF7B-F02BDAF10450";

        /// <summary>
        /// Identifiant de la catégorie des préférences trait à la saisie des relevé bancaires
        /// </summary>
        private const string _idCategorieSaisieRelevesBancaires = "93DBBF27-D81B-42AF-AC5C-A9BBCBB618EF";

        /// <summary>
        /// Identifiant de la catégorie des préférences dossiers.
        /// </summary>
        private const string _idCategoriePreferenceGenerale = "543BEFE9-85C0-44C4-89AD-FBE9CD9C0C3F";

        /// <summary>
        /// Identifiant de la catégorie des préférences côté révision.
        /// </summary>
        private const string _idCategorieRevision = "4EBA19C6-0B8C-4BDD-B5F2-62F21D9F2D78";

        /// <summary>
        /// Identifiant de la catégorie des préférences côté analytique.
        /// </summary>
        private const string _idCategorieAnalytique = "73A59919-AA8E-4E6B-B631-157B15A90777";

        /// <summary>
        /// Identifiant de la catégorie des préférences côté contrat.
        /// </summary>
        private const string _idCategorieContrat = "29A78CA1-C740-44A4-9323-FB18F50EB47C";

        /// <summary>
        /// Identifiant de la catégorie des préférences côté Emprunt.
        /// </summary>
        private const string _idCategorieEmprunt = "873E2DA8-6297-463A-9519-729721DB33AE";

        /// <summary>
        /// Identifiant de la catégorie des préférences côté utilisateur
        /// </summary>
        private const string _idCategorieUtilisateur = "ea2c6950-e58e-4472-a817-acbc8e042cc9";

        /// <summary>
        /// Identifiant de la catégorie des préférences sauvegarde
        /// </summary>
        private const string _idCategorieSauvegarde = "e01a0953-4384-4489-be08-4ea5eaae7191";

        /// <summary>
        /// Identifiant de la catégorie des préférences Edition
        /// </summary>
        private const string _idCategorieEdition = "3659b7b2-7830-4ed1-9784-1df7fd6d422b";

        /// <summary>
        /// Identifiant de la catégorie des préférences transferts poste serveur.
        /// </summary>
        private const string _idCategorieTransfertsPosteServeur = "b7bae345-acdf-4591-9b04-c18c1acbf7ea";

        /// <summary>
        /// Same layout as its neighbours; the extra spaces before the equals sign do not change the
        /// value.
        /// </summary>
        private const string _idCategorieWebTransfert                     = "e7c8128b-13de-49de-9257-fc7dfbb0e641";

        /// <summary>
        /// Identifiant de la catégorie des préférences de la fonction de clôture des directives
        /// </summary>
        private const string _idCategorieCloture = "6DFF77B8-5023-4DBD-A705-E6E271748164";

        /// <summary>
        /// Identifiant de la catégorie des préférences de la fonction Réglements fournisseurs
        /// </summary>
        private const string _idCategorieRgltFrn = "6BC6A02E-1D9F-43BA-B7D8-A5E5D3394BA3";

        /// <summary>
        /// Identifiant de la catégorie des préférences Caisse
        /// </summary>
        private const string _idCategorieCaisse = "C0684E9C-742B-4771-8475-D7054FAB4C92";

        /// <summary>
        /// Identifiant de la catégorie des préférences Outils collaboratifs
        /// </summary>
        private const string _idOutilsCollaboratif = "6A49CD71-26C0-4DE4-B8B9-F6F718D2F8A2";

        /// <summary>
        /// Identifiant de la catégorie des préférences de la fonction Paramêtres applicatifs
        /// </summary>
        private const string _idCategorieApplicationParametree = "5E6A586D-172E-482D-85D9-3D3D46DB82E8";

        /// <summary>
        /// Identifiant de la catégorie des préférences de la fonction Administration > Générales
        /// </summary>
        private const string _idCategorieAdministrationGenerales = "8826fd81-dd95-4ac8-9718-19355c5f5ab5";

        /// <summary>
        /// Identifiant de la catégorie des préférences de la fonction Préfence > Immobilisation
        /// </summary>
        private const string _idCategorieImmobilisations = "49a7e6a1-b945-4654-ba1b-b5439d38c886";

        /// <summary>
        /// PréDossier : Catégorie sur les saisées et écritures côté dossier
        /// </summary>
        public static Guid CategorieSaiEcrDossier 
        {
            // Every getter parses its string again and returns a new Guid, so nothing is cached
            // across calls.
            get { return new Guid(_idCategorieSaiEcrDossier); }
        }

        /// <summary>
        /// PréDossier : Catégorie sur les saisées et écritures côté utilisateur
        /// </summary>
        public static Guid CategorieSaiEcrUtilisateur 
        {
            // Guid parsing ignores case, so the mix of upper- and lower-case ids gives consistent
            // values.
            get { return new Guid(_idCategorieSaiEcrUtilisateur); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences trait à la TVA.
        /// </summary>
        public static Guid CategorieTVA 
        {
            // Compare the returned Guid by value; the string form never leaves this class.
            get { return new Guid(_idCategorieTVA); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences trait au lettrage.
        /// </summary>
        public static Guid CategorieLettrage 
        {
            // Changing a string here changes which stored category is matched.
            get { return new Guid(_idCategorieLettrage); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences trait à la saisie asssitée.
        /// </summary>
        public static Guid CategorieSaisieAssistee 
        {
            // Each property returns exactly one matching private constant.
            get { return new Guid(_idCategorieSaisieAssistee); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférence concernant la saisie des relevés
        /// </summary>
        public static Guid CategorieSaisieRelevesBancaires 
        {
            // Ids must stay unique across categories, or two categories would look the same.
            get { return new Guid(_idCategorieSaisieRelevesBancaires); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences dossiers
        /// </summary>
        public static Guid CategoriePreferenceGenerale 
        {
            // Named CategoriePreferenceGenerale while its description reads "dossiers"; go by the
            // id.
            get { return new Guid(_idCategoriePreferenceGenerale); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences Révisions
        /// </summary>
        public static Guid CategorieRevision 
        {
            get { return new Guid(_idCategorieRevision); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences Analytique
        /// </summary>
        public static Guid CategorieAnalytique 
        {
            get { return new Guid(_idCategorieAnalytique); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences Contrats
        /// </summary>
        public static Guid CategorieContrat 
        {
            get { return new Guid(_idCategorieContrat); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences Emprunt
        /// </summary>
        public static Guid CategorieEmprunt 
        {
            get { return new Guid(_idCategorieEmprunt); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences Utilisateurs
        /// </summary>
        public static Guid CategorieUtilisateur 
        {
            // The id is in lower case; its parsed Guid equals the same id written in upper case.
            get { return new Guid(_idCategorieUtilisateur); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences Sauvagarde
        /// </summary>
        public static Guid CategorieSauvegarde
        {
            get {return new Guid(_idCategorieSauvegarde); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences Edition
        /// </summary>
        public static Guid CategorieEdition 
        {
            get { return new Guid(_idCategorieEdition); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences trait aux transferts poste serveur.
        /// </summary>
        public static Guid CategorieTransfertsPosteServeur 
        {
            get { return new Guid(_idCategorieTransfertsPosteServeur); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences web transferts
        /// </summary>
        public static Guid CategorieWebTransfert
        {
            // Pairs with the web transfer constant whose declaration is spaced out.
            get { return new Guid(_idCategorieWebTransfert); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences Clôture
        /// </summary>
        public static Guid CategorieCloture
        {
            get { return new Guid(_idCategorieCloture); }
        }

        /// <summary>
        ///  PréDossier : Catégorie des préférences Réglements fournisseurs
        /// </summary>
        public static Guid CategoriePrefRgltFrn
        {
            get { return new Guid(_idCategorieRgltFrn); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences Caisse
        /// </summary>
        public static Guid CategorieCaisse
        {
            get { return new Guid(_idCategorieCaisse); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences Outils Collaboratifs
        /// </summary>
        public static Guid CategorieOutilsCollaboratif
        {
            // The backing constant lacks the "Categorie" part of the name that the others carry.
            get { return new Guid(_idOutilsCollaboratif); }
        }

        /// <summary>
        /// PréApplication : Catégorie des préférences Paramêtres applicatifs
        /// </summary>
        public static Guid CategorieApplicationParametree
        {
            // Its description marks it as application level, unlike the file-level categories
            // around it.
            get { return new Guid(_idCategorieApplicationParametree); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences d'export et général de Administration
        /// </summary>
        public static Guid CategorieAdministrationGenerales
        {
            get { return new Guid(_idCategorieAdministrationGenerales); }
        }

        /// <summary>
        /// PréDossier : Catégorie des préférences Immobilisations
        /// </summary>
        public static Guid CategorieImmobilisations
        {
            // Last category; a new one needs both a constant and a getter like this one.
            get { return new Guid(_idCategorieImmobilisations); }
        }
    }
}
