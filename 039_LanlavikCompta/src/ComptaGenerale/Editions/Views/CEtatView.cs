namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    #region Usings

    using System.Collections.Generic;

    using Lanlavik.Data;
    using System.ComponentModel;
    using Entities = Lanlavik.Compta.ComptaGenerale.Editions;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik;


    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

    using System.CodeDom.Compiler;
    using System.Globalization;


    // ReSharper disable RedundantUsingDirective
    using System;
    // ReSharper restore RedundantUsingDirective

    #endregion

    /// <summary>
    /// Vue pour la classe <see cref="CEtat"/>
    /// </summary>
    public class CEtatView : EntityViewBase<CEtat>
    {
        /// <summary>
        /// Propriete de l'instance de l'entité actuel
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityInstanceProperty<CEtat, CEtatView> CEtatViewInstance = new EntityInstanceProperty<CEtat, CEtatView>();
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete lié à la liste d'entité <see cref="Entities.CEtat.ListeCategorieRevenu" />
        /// </summary>
        /// <remarks>Liste des categories de revenu possibles pour l'etat donné
        /// list des categorie de revenu</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeCategorieRevenuProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeCategorieRevenu");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.ClasseEcriture"/>
        /// </summary>
        /// <remarks>Nombre qui défini le choix des classes d'écritures quand l'état est utilisable pour une impression
        /// du type acompte. 3 chaînes de 25 caractères [X].</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> ClasseEcritureProperty = new EntityValueProperty<CEtat, CEtatView, string>("ClasseEcriture");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.ClasseEcritureUtil"/>
        /// </summary>
        /// <remarks>Nombre qui défini le choix des classes d'écritures quand l'état est utilisable pour une impression
        /// du type acompte. Utilisation Cabinet. 3 chaînes de 25 caractères [X].</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> ClasseEcritureUtilProperty = new EntityValueProperty<CEtat, CEtatView, string>("ClasseEcritureUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.Code"/>
        /// </summary>
        /// <remarks>Recherche l'état en cherchant à l'intérieur de l'emplacement de base (Utilisation Intégré)
        /// après avoir cherché dans l'emplacement individuel. Si le fichier est trouvé en base, il est copié dans
        /// l'emplacement individuel. Le code métier est /Sop/TypeAccessProg/CodeDossier/TypePropriete/
        /// Code[Propriétaire:Qualité]|mmmm/Code.
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> CodeProperty = new EntityValueProperty<CEtat, CEtatView, string>("Code");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.Commentaire"/>
        /// </summary>
        /// <remarks>remarque concernant l'utilisation de l'etat. Indication sur la description du contenu du
        /// document (destinaire ...).Utilisation réservée aux intégrés dans la description de l'état</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> CommentaireProperty = new EntityValueProperty<CEtat, CEtatView, string>("Commentaire");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.Condition"/>
        /// </summary>
        /// <remarks>cette condition définit les sélections de mouvements e base devant être prise en
        /// compte par l'etat. structure imposée pour le contenu de cette informaiton</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> ConditionProperty = new EntityValueProperty<CEtat, CEtatView, string>("Condition");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.ConditionUtil"/>
        /// </summary>
        /// <remarks>cette condition définit les sélections de mouvements à base devant etre prise en
        /// compte par l'etat. structure imposée pour le contenu de cette information</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> ConditionUtilProperty = new EntityValueProperty<CEtat, CEtatView, string>("ConditionUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.CopieGEDPDFUtil"/>
        /// </summary>
        /// <remarks>Défini le nombre d'exemplaires supplémentaires à stocker dans la GED avec un fichier pdf lors
        /// d'une copie GED.Utilisation Cabinet. 0 à ou l'on stocke les editions des autres dossiers 1..9 nombre de
        /// doubles à sotcker dans la GED a partir du dossier du cabinet.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, short?> CopieGEDPDFUtilProperty = new EntityValueProperty<CEtat, CEtatView, short?>("CopieGEDPDFUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.DateModification"/>
        /// </summary>
        /// <remarks>Date de la dernière modification apportée à l'etat.
        /// date de la dernière modif de l'état</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, DateTime?> DateModificationProperty = new EntityValueProperty<CEtat, CEtatView, DateTime?>("DateModification");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.DroitModule"/>
        /// </summary>
        /// <remarks>préciser dans quel module l etat est disponible</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> DroitModuleProperty = new EntityValueProperty<CEtat, CEtatView, string>("DroitModule");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.EstActif"/>
        /// </summary>
        /// <remarks>Cette option associée à une édition permet de choisir si on l'inclut ou non dans les traîtements
        /// de regroupement.Utilisation Cabinet.
        /// 
        /// CEtat actif
        /// true: Etat actif</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, bool?> EstActifProperty = new EntityValueProperty<CEtat, CEtatView, bool?>("EstActif");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.GenerationAtelierId"/>
        /// </summary>
        /// <remarks>Numéro du dossier servant de source pour le WinAtelier.
        /// 0 par defaut</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, short?> GenerationAtelierIdProperty = new EntityValueProperty<CEtat, CEtatView, short?>("GenerationAtelierId");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.EstAtelierPossible"/>
        /// </summary>
        /// <remarks>Option permettant de générer les fichiers de dispatching pour l'atalier (le fichier Excel ou le
        /// Fichier Ecartports. La restitution s'effectue suivant le sélecteur de la ligne de commande (.exe
        /// /szRechercher=Poste|Dossier|Fichier) en mode interactif ou tâche planifiée.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, bool?> EstAtelierPossibleProperty = new EntityValueProperty<CEtat, CEtatView, bool?>("EstAtelierPossible");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.EstFichierExcelNonModifUtil"/>
        /// </summary>
        /// <remarks>Indique si la feuille est protégée en lecture/écriture à l'ouverture avec Excel ou
        /// seulement en lecture. En lecture seule, l'utilisateur peut basculer en lecture/écriture en utilisant le
        /// menu Fichier/Demander l'accès en écriture.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, bool?> EstFichierExcelNonModifUtilProperty = new EntityValueProperty<CEtat, CEtatView, bool?>("EstFichierExcelNonModifUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.FormeStructBD"/>
        /// </summary>
        /// <remarks>Bilan déployé</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> FormeStructBDProperty = new EntityValueProperty<CEtat, CEtatView, string>("FormeStructBD");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.FormeStructBDu"/>
        /// </summary>
        /// <remarks>Bilan déployé
        /// 
        /// utilise uniquement pour l'édition Winatelier</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> FormeStructBDuProperty = new EntityValueProperty<CEtat, CEtatView, string>("FormeStructBDu");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.FormeStructBP"/>
        /// </summary>
        /// <remarks>Bilan par Postes</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> FormeStructBPProperty = new EntityValueProperty<CEtat, CEtatView, string>("FormeStructBP");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.FormeStructBPu"/>
        /// </summary>
        /// <remarks>Bilan par Postes
        /// 
        /// utilise uniquement pour l'édition Winatelier</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> FormeStructBPuProperty = new EntityValueProperty<CEtat, CEtatView, string>("FormeStructBPu");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.FormeStructHD"/>
        /// </summary>
        /// <remarks>Hiérarchie déployé</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> FormeStructHDProperty = new EntityValueProperty<CEtat, CEtatView, string>("FormeStructHD");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.FormeStructHDu"/>
        /// </summary>
        /// <remarks>Hiérarchie déployé
        /// 
        /// utilise uniquement pour l'édition Winatelier</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> FormeStructHDuProperty = new EntityValueProperty<CEtat, CEtatView, string>("FormeStructHDu");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.FormeStructHP"/>
        /// </summary>
        /// <remarks>Balance par Postes</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> FormeStructHPProperty = new EntityValueProperty<CEtat, CEtatView, string>("FormeStructHP");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.FormeStructHPu"/>
        /// </summary>
        /// <remarks>Hiérarchie par Postes
        /// 
        /// utilise uniquement pour l'édition Winatelier</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> FormeStructHPuProperty = new EntityValueProperty<CEtat, CEtatView, string>("FormeStructHPu");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.Libelle"/>
        /// </summary>
        /// <remarks>Description de l'état dans sa langue d'origine, si celui-ci n'utilise pas les libellés
        /// standards (voir levée de résolution).Utilisation réservée au intégrés: la description est visualisée
        /// dans la liste proposée pour les impressions et exports comptables. Caractère de type majuscules
        /// conservées</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> LibelleProperty = new EntityValueProperty<CEtat, CEtatView, string>("Libelle");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.LibelleSommaire"/>
        /// </summary>
        /// <remarks>Intitulé de l'état sur le Sommaire
        /// intitule état sur sommaire</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> LibelleSommaireProperty = new EntityValueProperty<CEtat, CEtatView, string>("LibelleSommaire");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.LibelleSommaireUtil"/>
        /// </summary>
        /// <remarks>Intitulé de l'état sur le Sommaire pour le Cabinet
        /// intitule état sur sommaire</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> LibelleSommaireUtilProperty = new EntityValueProperty<CEtat, CEtatView, string>("LibelleSommaireUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.Millesime"/>
        /// </summary>
        /// <remarks>Indique le dossier sur lequel est provisoirement disponible un document de la forme mmmm.
        /// Indique l'emplacement du document.[Regex("[0-9]{4}|\$\$\$\$)]</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> MillesimeProperty = new EntityValueProperty<CEtat, CEtatView, string>("Millesime");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.NbAnnee"/>
        /// </summary>
        /// <remarks>Nombre d'exercices à restituer. 0 permet d'obtenir tous ces exercices.
        /// 
        /// défaut 0</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, short?> NbAnneeProperty = new EntityValueProperty<CEtat, CEtatView, short?>("NbAnnee");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.Propriete"/>
        /// </summary>
        /// <remarks>Cas d'un document provisoire. Valeurs admises [ S | U ]. Indique le premier caractère du code
        /// métier. Utilisation exclusive intégrée.Indique dans le cas d'un document récupérable de la ged s'il
        /// s'agit d'un document propriétaire utilisateur.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, TypePropriete> ProprieteProperty = new EntityValueProperty<CEtat, CEtatView, TypePropriete>("Propriete");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.Qualite"/>
        /// </summary>
        /// <remarks>identification du document/etat dans la codification eFragua /!.&lt;==Pour plus
        /// d'informations, veuillez contacter la direction juridique</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> QualiteProperty = new EntityValueProperty<CEtat, CEtatView, string>("Qualite");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.QualiteUtil"/>
        /// </summary>
        /// <remarks>Qualite de l'etat
        /// 
        /// defini le secteur d'activité (libellés)</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> QualiteUtilProperty = new EntityValueProperty<CEtat, CEtatView, string>("QualiteUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.RepertoireGEDPDFUtil"/>
        /// </summary>
        /// <remarks>Permet de rajouter des copies pdf supplémentaires avec un nom différent
        /// dans la GED toujours dans le dossier du cabinet</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> RepertoireGEDPDFUtilProperty = new EntityValueProperty<CEtat, CEtatView, string>("RepertoireGEDPDFUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.TypeEtat"/>
        /// </summary>
        /// <remarks>Nature de l'état.Code utilisé pour identifier les informations environnantes nécessaire à la
        /// bonne exécution des traîtements liés à la valorisation de l'état: libellés standards utilisés, gestion
        /// des profils, de dispatching à l'intérieur d'un lot ... Les codes attribués aux états sont générique et
        /// ne peuvent être modifiés par des tiers.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, TypeEtat> TypeEtatProperty = new EntityValueProperty<CEtat, CEtatView, TypeEtat>("TypeEtat");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.Image1"/>
        /// </summary>
        /// <remarks>Fichier passé lors de la création d'un job avec l'option mode prod (-j -m) contenant le
        /// filigrane Image1. Utilisation Carmin/Jursys .
        /// 
        /// image 1 bilan</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> Image1Property = new EntityValueProperty<CEtat, CEtatView, string>("Image1");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.Image2"/>
        /// </summary>
        /// <remarks>Fichier passé lors de la création d'un job avec l'option mode prod (-j -m) contenant le
        /// filigrane Image2. Utilisation Carmin/Jursys .
        /// 
        /// image 2 bilan</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> Image2Property = new EntityValueProperty<CEtat, CEtatView, string>("Image2");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.Image1Util"/>
        /// </summary>
        /// <remarks>Fichier passé lors de la création d'un job avec l'option mode prod (-j -m) contenant le
        /// filigrane Image1. Utilisation Cabinet Carmin/Jursys pour l'utilisation cabinet . Lorsque l'on choisi
        /// d'imprimer en écriture réduite sur le cabinet, le marquage spécifique ne sera pas imprimé mais sera
        /// enregistré de façon à ce que le contrôleur puisse imprimer des bilans à plat. De plus, si l'on veut
        /// imprimer un bilan invalidé depuis des écritures réduites portant un marquage et engageant le
        /// responsable, le marquage sera remis.
        /// 
        /// image 1 états util</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> Image1UtilProperty = new EntityValueProperty<CEtat, CEtatView, string>("Image1Util");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.Image2Util"/>
        /// </summary>
        /// <remarks>Fichier passé lors de la création d'un job avec l'option mode prod (-j -m) contenant le
        /// filigrane Image2. Utilisation Cabinet Carmin. Lorsque l'on choisi d'imprimer en écriture réduite sur le
        /// cabinet, le marquage spécifique ne sera pas imprimé mais sera enregistré de façon à ce que le
        /// contrôleur puisse imprimer des bilans à plat. De plus, si l'on veut imprimer un bilan invalidé depuis
        /// des écritures réduites portant un marquage et engageant le responsable, le marquage sera remis.
        /// 
        /// image 2 états utlisation cabinet</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> Image2UtilProperty = new EntityValueProperty<CEtat, CEtatView, string>("Image2Util");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.EstUtiliseLibelleParticulier"/>
        /// </summary>
        /// <remarks>détermine si des libellés particuliers doivent être utilisés sur l'état dans la mesure où
        /// la version permet de les définir pour votre dossier Utilisation réservée aux intégrés TL: Les libellés
        /// d'états peuvent être editer dans les libellés externes forme L10n:<==///Valeur possible de 0 à 9
        /// [0=Libellé Intégré / 1=Libellé Particulier].Calcul automatique à la saisie de l'information d'état</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, bool?> EstUtiliseLibelleParticulierProperty = new EntityValueProperty<CEtat, CEtatView, bool?>("EstUtiliseLibelleParticulier");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.EstUtiliseLibelleParticulierUtil"/>
        /// </summary>
        /// <remarks>détermine si des libellés particuliers doivent être utilisés sur l'état dans la mesure où
        /// la version permet de les définir pour votre cabinet</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, bool?> EstUtiliseLibelleParticulierUtilProperty = new EntityValueProperty<CEtat, CEtatView, bool?>("EstUtiliseLibelleParticulierUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.EstExtraComptable"/>
        /// </summary>
        /// <remarks>si cette option est positionnée, l'état fonctionne avec SuiteExtra probatoire.</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, bool?> EstExtraComptableProperty = new EntityValueProperty<CEtat, CEtatView, bool?>("EstExtraComptable");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.EstNecessiteVisa"/>
        /// </summary>
        /// <remarks>cette option génère un visa comptable foncé pour les journaux de type validation journal.
        /// Relevant de la compétence intégrée.Défini pour un état si le modele possede une zone zVISA</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, bool?> EstNecessiteVisaProperty = new EntityValueProperty<CEtat, CEtatView, bool?>("EstNecessiteVisa");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.FichierExcel"/>
        /// </summary>
        /// <remarks>Nom du fichier modèle qui contient les formules pour la création
        /// du fichier Excel Job</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> FichierExcelProperty = new EntityValueProperty<CEtat, CEtatView, string>("FichierExcel");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la dépendance <see cref="Entities.CEtat.FichierExcelUtil"/>
        /// </summary>
        /// <remarks>Nom du fichier modèle pour Excel pour le Cabinet</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityValueProperty<CEtat, CEtatView, string> FichierExcelUtilProperty = new EntityValueProperty<CEtat, CEtatView, string>("FichierExcelUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la liste d'entité <see cref="Entities.CEtat.ListeRegimeFiscal"/>
        /// </summary>
        /// <remarks>Liste des regimes fiscaux possibles pour l'etat donné
        /// list digit du regime fiscal</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeRegimeFiscalProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeRegimeFiscal");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la liste d'entité <see cref="Entities.CEtat.ListeFormeSocietaire"/>
        /// </summary>
        /// <remarks>Permet de préciser le type de forme sociétaire dans lequel
        /// votre client exerce l'activité (SNC, Association ...)</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeFormeSocietaireProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeFormeSocietaire");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la liste d'entité <see cref="Entities.CEtat.ListeFormeJuridique"/>
        /// </summary>
        /// <remarks>Forme juridique du dossier client. (SARL, SA, ...)
        /// list forme juridique</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeFormeJuridiqueProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeFormeJuridique");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la liste d'entité <see cref="Entities.CEtat.ListeActivite"/>
        /// </summary>
        /// <remarks>Fiche qui permet de définir l'activité principal de votre client (secteur, activite,
        /// structure (INS) /forme juridique. Attribuée dans fiche événement. En fonction de l'
        /// information saisie dans la codification, il est possible d'attribuer les états propre au client.
        /// Filtrage par module pour assujettit les élements de nomenclature à un module spécifique.
        /// liste activité</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeActiviteProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeActivite");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la liste d'entité <see cref="Entities.CEtat.ListeCategorieService"/>
        /// </summary>
        /// <remarks>Liste des categories de services possibles pour l'etat donné
        /// liste des categorie de service</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeCategorieServiceProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeCategorieService");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la liste d'entité <see cref="Entities.CEtat.ListeCategorieRevenuUtil" />
        /// </summary>
        /// <remarks>Liste des categories de revenu possibles pour l'etat donné
        /// 
        /// list des categorie de revenu</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeCategorieRevenuUtilProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeCategorieRevenuUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la liste d'entité <see cref="Entities.CEtat.ListeRegimeFiscalUtil"/>
        /// </summary>
        /// <remarks>Liste des regimes fiscaux possibles pour l'etat donné
        /// 
        /// list digit du regime fiscal</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeRegimeFiscalUtilProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeRegimeFiscalUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la liste d'entité <see cref="Entities.CEtat.ListeFormeSocietaireUtil"/>
        /// </summary>
        /// <remarks>Permet de préciser le type de forme sociétaire dans lequel
        /// votre client exerce l'activité (SNC, Association ...)
        /// 
        /// list cabinet digit forme societaire</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeFormeSocietaireUtilProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeFormeSocietaireUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la liste d'entité <see cref="Entities.CEtat.ListeFormeJuridiqueUtil"/>
        /// </summary>
        /// <remarks>Forme juridique du dossier client. (SARL, SA, ...)
        /// 
        /// liste cabinet forme juridique</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeFormeJuridiqueUtilProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeFormeJuridiqueUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la liste d'entité <see cref="Entities.CEtat.ListeActiviteUtil"/>
        /// </summary>
        /// <remarks>Fiche qui permet de définir l'activité principal de votre client (secteur, activite,
        /// structure (INS) /forme juridique. Attribuée dans fiche événement. En fonction de l'
        /// information saisie dans la codification, il est possible d'attribuer les états propre au client.
        /// Filtrage par module pour assujettit les élements de nomenclature à un module spécifique.
        /// liste activité</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeActiviteUtilProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeActiviteUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriete de la liste d'entité <see cref="Entities.CEtat.ListeCategorieServiceUtil"/>
        /// </summary>
        /// <remarks>Liste des categories de services possibles pour l'etat donné
        /// 
        /// liste des categorie de service</remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        #pragma warning disable S1104 // Fields should not have public accessibility
        public static readonly EntityListPrimitiveProperty<CEtat, CEtatView, string> ListeCategorieServiceUtilProperty = new EntityListPrimitiveProperty<CEtat, CEtatView, string>("ListeCategorieServiceUtil");
        #pragma warning restore S1104 // Fields should not have public accessibility

        /// <summary>
        /// Propriété calculée "ProprieteLibelle"
        /// </summary>
        [DependOn("Propriete")]
        public string ProprieteLibelle
        {
            #region Code Métier

            get
            {
                switch (Propriete)
                {
                    case TypePropriete.IS:
                        return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypePropriete.IS", CultureInfo.CurrentUICulture);
                    case TypePropriete.UT:
                        return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypePropriete.UT", CultureInfo.CurrentUICulture);
                    default:
                        return "";
                }
            }

            #endregion
        }
        /// <summary>
        /// Propriété calculée "TypeEtatLibelle"
        /// </summary>
        [DependOn("TypeEtat")]
        public string TypeEtatLibelle
        {
            #region Code Métier

                get { return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Editions.MoteurImpression.TypeEtat." + TypeEtat, CultureInfo.CurrentUICulture); }

            #endregion
        }

        /// <summary>
        /// Liste des categories de revenu possibles pour l'etat donné
        /// list des categorie de revenu
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeCategorieRevenu
        {
            get { return GetValue(ListeCategorieRevenuProperty); }
            set { SetValue(ListeCategorieRevenuProperty, value); }
        }

        /// <summary>
        /// Nombre qui défini le choix des classes d'écritures quand l'état est utilisable pour une impression
        /// du type acompte. 3 chaînes de 25 caractères [X].
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ClasseEcriture
        {
            get { return GetValue(ClasseEcritureProperty); }
            set { SetValue(ClasseEcritureProperty, value); }
        }
        /// <summary>
        /// Nombre qui défini le choix des classes d'écritures quand l'état est utilisable pour une impression
        /// du type acompte. Utilisation Cabinet. 3 chaînes de 25 caractères [X].
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ClasseEcritureUtil
        {
            get { return GetValue(ClasseEcritureUtilProperty); }
            set { SetValue(ClasseEcritureUtilProperty, value); }
        }

        /// <summary>
        /// Recherche l'état en cherchant à l'intérieur de l'emplacement de base (Utilisation Intégré)
        /// après avoir cherché dans l'emplacement individuel. Si le fichier est trouvé en base, il est copié dans
        /// l'emplacement individuel. Le code métier est /Sop/TypeAccessProg/CodeDossier/TypePropriete/
        /// Code[Propriétaire:Qualité]|mmmm/Code.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }
        /// <summary>
        /// remarque concernant l'utilisation de l'etat. Indication sur la description du contenu du
        /// document (destinaire ...).Utilisation réservée aux intégrés dans la description de l'état
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get { return GetValue(CommentaireProperty); }
            set { SetValue(CommentaireProperty, value); }
        }

        /// <summary>
        /// cette condition définit les sélections de mouvements e base devant être prise en
        /// compte par l'etat. structure imposée pour le contenu de cette informaiton
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Condition
        {
            get { return GetValue(ConditionProperty); }
            set { SetValue(ConditionProperty, value); }
        }
        /// <summary>
        /// cette condition définit les sélections de mouvements à base devant etre prise en
        /// compte par l'etat. structure imposée pour le contenu de cette information
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ConditionUtil
        {
            get { return GetValue(ConditionUtilProperty); }
            set { SetValue(ConditionUtilProperty, value); }
        }

        /// <summary>
        /// Défini le nombre d'exemplaires supplémentaires à stocker dans la GED avec un fichier pdf lors
        /// d'une copie GED.Utilisation Cabinet. 0 à ou l'on stocke les editions des autres dossiers 1..9 nombre de
        /// doubles à sotcker dans la GED a partir du dossier du cabinet.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public short? CopieGEDPDFUtil
        {
            get { return GetValue(CopieGEDPDFUtilProperty); }
            set { SetValue(CopieGEDPDFUtilProperty, value); }
        }

        /// <summary>
        /// Date de la dernière modification apportée à l'etat.
        /// date de la dernière modif de l'état
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification
        {
            get { return GetValue(DateModificationProperty); }
            set { SetValue(DateModificationProperty, value); }
        }

        /// <summary>
        /// préciser dans quel module l etat est disponible
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DroitModule
        {
            get { return GetValue(DroitModuleProperty); }
            set { SetValue(DroitModuleProperty, value); }
        }

        /// <summary>
        /// Cette option associée à une édition permet de choisir si on l'inclut ou non dans les traîtements
        /// de regroupement.Utilisation Cabinet.
        /// 
        /// CEtat actif
        /// true: Etat actif
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstActif
        {
            get { return GetValue(EstActifProperty); }
            set { SetValue(EstActifProperty, value); }
        }

        /// <summary>
        /// Numéro du dossier servant de source pour le WinAtelier.
        /// 0 par defaut
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public short? GenerationAtelierId
        {
            get { return GetValue(GenerationAtelierIdProperty); }
            set { SetValue(GenerationAtelierIdProperty, value); }
        }

        /// <summary>
        /// Option permettant de générer les fichiers de dispatching pour l'atalier (le fichier Excel ou le
        /// Fichier Ecartports. La restitution s'effectue suivant le sélecteur de la ligne de commande (.exe
        /// /szRechercher=Poste|Dossier|Fichier) en mode interactif ou tâche planifiée.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstAtelierPossible
        {
            get { return GetValue(EstAtelierPossibleProperty); }
            set { SetValue(EstAtelierPossibleProperty, value); }
        }

        /// <summary>
        /// Indique si la feuille est protégée en lecture/écriture à l'ouverture avec Excel ou
        /// seulement en lecture. En lecture seule, l'utilisateur peut basculer en lecture/écriture en utilisant le
        /// menu Fichier/Demander l'accès en écriture.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstFichierExcelNonModifUtil
        {
            get { return GetValue(EstFichierExcelNonModifUtilProperty); }
            set { SetValue(EstFichierExcelNonModifUtilProperty, value); }
        }

        /// <summary>
        /// Bilan déployé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormeStructBD
        {
            get { return GetValue(FormeStructBDProperty); }
            set { SetValue(FormeStructBDProperty, value); }
        }

        /// <summary>
        /// Bilan déployé
        /// 
        /// utilise uniquement pour l'édition Winatelier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormeStructBDu
        {
            get { return GetValue(FormeStructBDuProperty); }
            set { SetValue(FormeStructBDuProperty, value); }
        }

        /// <summary>
        /// Bilan par Postes
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormeStructBP
        {
            get { return GetValue(FormeStructBPProperty); }
            set { SetValue(FormeStructBPProperty, value); }
        }

        /// <summary>
        /// Bilan par Postes
        /// 
        /// utilise uniquement pour l'édition Winatelier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormeStructBPu
        {
            get { return GetValue(FormeStructBPuProperty); }
            set { SetValue(FormeStructBPuProperty, value); }
        }

        /// <summary>
        /// Hiérarchie déployé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormeStructHD
        {
            get { return GetValue(FormeStructHDProperty); }
            set { SetValue(FormeStructHDProperty, value); }
        }

        /// <summary>
        /// Hiérarchie déployé
        /// 
        /// utilise uniquement pour l'édition Winatelier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormeStructHDu
        {
            get { return GetValue(FormeStructHDuProperty); }
            set { SetValue(FormeStructHDuProperty, value); }
        }

        /// <summary>
        /// Balance par Postes
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormeStructHP
        {
            get { return GetValue(FormeStructHPProperty); }
            set { SetValue(FormeStructHPProperty, value); }
        }

        /// <summary>
        /// Hiérarchie par Postes
        /// 
        /// utilise uniquement pour l'édition Winatelier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormeStructHPu
        {
            get { return GetValue(FormeStructHPuProperty); }
            set { SetValue(FormeStructHPuProperty, value); }
        }

        /// <summary>
        /// Description de l'état dans sa langue d'origine, si celui-ci n'utilise pas les libellés
        /// standards (voir levée de résolution).Utilisation réservée au intégrés: la description est visualisée
        /// dans la liste proposée pour les impressions et exports comptables. Caractère de type majuscules
        /// conservées
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// Intitulé de l'état sur le Sommaire
        /// intitule état sur sommaire
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleSommaire
        {
            get { return GetValue(LibelleSommaireProperty); }
            set { SetValue(LibelleSommaireProperty, value); }
        }

        /// <summary>
        /// Intitulé de l'état sur le Sommaire pour le Cabinet
        /// intitule état sur sommaire
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleSommaireUtil
        {
            get { return GetValue(LibelleSommaireUtilProperty); }
            set { SetValue(LibelleSommaireUtilProperty, value); }
        }

        /// <summary>
        /// Indique le dossier sur lequel est provisoirement disponible un document de la forme mmmm.
        /// Indique l'emplacement du document.[Regex("[0-9]{4}|\$\$\$\$)]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Millesime
        {
            get { return GetValue(MillesimeProperty); }
            set { SetValue(MillesimeProperty, value); }
        }

        /// <summary>
        /// Nombre d'exercices à restituer. 0 permet d'obtenir tous ces exercices.
        /// 
        /// défaut 0
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public short? NbAnnee
        {
            get { return GetValue(NbAnneeProperty); }
            set { SetValue(NbAnneeProperty, value); }
        }

        /// <summary>
        /// Cas d'un document provisoire. Valeurs admises [ S | U ]. Indique le premier caractère du code
        /// métier. Utilisation exclusive intégrée.Indique dans le cas d'un document récupérable de la ged s'il
        /// s'agit d'un document propriétaire utilisateur.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypePropriete Propriete
        {
            get { return GetValue(ProprieteProperty); }
            set { SetValue(ProprieteProperty, value); }
        }

        /// <summary>
        /// identification du document/etat dans la codification eFragua /!.&lt;==Pour plus
        /// d'informations, veuillez contacter la direction juridique
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Qualite
        {
            get { return GetValue(QualiteProperty); }
            set { SetValue(QualiteProperty, value); }
        }

        /// <summary>
        /// Qualite de l'etat
        /// 
        /// defini le secteur d'activité (libellés)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string QualiteUtil
        {
            get { return GetValue(QualiteUtilProperty); }
            set { SetValue(QualiteUtilProperty, value); }
        }

        /// <summary>
        /// Permet de rajouter des copies pdf supplémentaires avec un nom différent
        /// dans la GED toujours dans le dossier du cabinet
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string RepertoireGEDPDFUtil
        {
            get { return GetValue(RepertoireGEDPDFUtilProperty); }
            set { SetValue(RepertoireGEDPDFUtilProperty, value); }
        }

        /// <summary>
        /// Nature de l'état.Code utilisé pour identifier les informations environnantes nécessaire à la
        /// bonne exécution des traîtements liés à la valorisation de l'état: libellés standards utilisés, gestion
        /// des profils, de dispatching à l'intérieur d'un lot ... Les codes attribués aux états sont générique et
        /// ne peuvent être modifiés par des tiers.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeEtat TypeEtat
        {
            get { return GetValue(TypeEtatProperty); }
            set { SetValue(TypeEtatProperty, value); }
        }

        /// <summary>
        /// Fichier passé lors de la création d'un job avec l'option mode prod (-j -m) contenant le
        /// filigrane Image1. Utilisation Carmin/Jursys .
        /// 
        /// image 1 bilan
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image1
        {
            get { return GetValue(Image1Property); }
            set { SetValue(Image1Property, value); }
        }

        /// <summary>
        /// Fichier passé lors de la création d'un job avec l'option mode prod (-j -m) contenant le
        /// filigrane Image2. Utilisation Carmin/Jursys .
        /// 
        /// image 2 bilan
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image2
        {
            get { return GetValue(Image2Property); }
            set { SetValue(Image2Property, value); }
        }

        /// <summary>
        /// Fichier passé lors de la création d'un job avec l'option mode prod (-j -m) contenant le
        /// filigrane Image1. Utilisation Cabinet Carmin/Jursys pour l'utilisation cabinet . Lorsque l'on choisi
        /// d'imprimer en écriture réduite sur le cabinet, le marquage spécifique ne sera pas imprimé mais sera
        /// enregistré de façon à ce que le contrôleur puisse imprimer des bilans à plat. De plus, si l'on veut
        /// imprimer un bilan invalidé depuis des écritures réduites portant un marquage et engageant le
        /// responsable, le marquage sera remis.
        /// 
        /// image 1 états util
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image1Util
        {
            get { return GetValue(Image1UtilProperty); }
            set { SetValue(Image1UtilProperty, value); }
        }

        /// <summary>
        /// Fichier passé lors de la création d'un job avec l'option mode prod (-j -m) contenant le
        /// filigrane Image2. Utilisation Cabinet Carmin. Lorsque l'on choisi d'imprimer en écriture réduite sur le
        /// cabinet, le marquage spécifique ne sera pas imprimé mais sera enregistré de façon à ce que le
        /// contrôleur puisse imprimer des bilans à plat. De plus, si l'on veut imprimer un bilan invalidé depuis
        /// des écritures réduites portant un marquage et engageant le responsable, le marquage sera remis.
        /// 
        /// image 2 états utlisation cabinet
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Image2Util
        {
            get { return GetValue(Image2UtilProperty); }
            set { SetValue(Image2UtilProperty, value); }
        }

        /// <summary>
        /// détermine si des libellés particuliers doivent être utilisés sur l'état dans la mesure où
        /// la version permet de les définir pour votre dossier Utilisation réservée aux intégrés TL: Les libellés
        /// d'états peuvent être editer dans les libellés externes forme L10n:<==///Valeur possible de 0 à 9
        /// [0=Libellé Intégré / 1=Libellé Particulier].Calcul automatique à la saisie de l'information d'état
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstUtiliseLibelleParticulier
        {
            get { return GetValue(EstUtiliseLibelleParticulierProperty); }
            set { SetValue(EstUtiliseLibelleParticulierProperty, value); }
        }

        /// <summary>
        /// détermine si des libellés particuliers doivent être utilisés sur l'état dans la mesure où
        /// la version permet de les définir pour votre cabinet
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstUtiliseLibelleParticulierUtil
        {
            get { return GetValue(EstUtiliseLibelleParticulierUtilProperty); }
            set { SetValue(EstUtiliseLibelleParticulierUtilProperty, value); }
        }

        /// <summary>
        /// si cette option est positionnée, l'état fonctionne avec SuiteExtra probatoire.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstExtraComptable
        {
            get { return GetValue(EstExtraComptableProperty); }
            set { SetValue(EstExtraComptableProperty, value); }
        }

        /// <summary>
        /// cette option génère un visa comptable foncé pour les journaux de type validation journal.
        /// Relevant de la compétence intégrée.Défini pour un état si le modele possede une zone zVISA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstNecessiteVisa
        {
            get { return GetValue(EstNecessiteVisaProperty); }
            set { SetValue(EstNecessiteVisaProperty, value); }
        }

        /// <summary>
        /// Nom du fichier modèle qui contient les formules pour la création
        /// du fichier Excel Job
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FichierExcel
        {
            get { return GetValue(FichierExcelProperty); }
            set { SetValue(FichierExcelProperty, value); }
        }

        /// <summary>
        /// Nom du fichier modèle pour Excel pour le Cabinet
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FichierExcelUtil
        {
            get { return GetValue(FichierExcelUtilProperty); }
            set { SetValue(FichierExcelUtilProperty, value); }
        }
        /// <summary>
        /// Liste des regimes fiscaux possibles pour l'etat donné
        /// list digit du regime fiscal
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeRegimeFiscal
        {
            get { return GetValue(ListeRegimeFiscalProperty); }
            set { SetValue(ListeRegimeFiscalProperty, value); }
        }

        /// <summary>
        /// Permet de préciser le type de forme sociétaire dans lequel
        /// votre client exerce l'activité (SNC, Association ...)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeFormeSocietaire
        {
            get { return GetValue(ListeFormeSocietaireProperty); }
            set { SetValue(ListeFormeSocietaireProperty, value); }
        }

        /// <summary>
        /// Forme juridique du dossier client. (SARL, SA, ...)
        /// list forme juridique
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeFormeJuridique
        {
            get { return GetValue(ListeFormeJuridiqueProperty); }
            set { SetValue(ListeFormeJuridiqueProperty, value); }
        }

        /// <summary>
        /// Fiche qui permet de définir l'activité principal de votre client (secteur, activite,
        /// structure (INS) /forme juridique. Attribuée dans fiche événement. En fonction de l'
        /// information saisie dans la codification, il est possible d'attribuer les états propre au client.
        /// Filtrage par module pour assujettit les élements de nomenclature à un module spécifique.
        /// liste activité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeActivite
        {
            get { return GetValue(ListeActiviteProperty); }
            set { SetValue(ListeActiviteProperty, value); }
        }

        /// <summary>
        /// Liste des categories de services possibles pour l'etat donné
        /// liste des categorie de service
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeCategorieService
        {
            get { return GetValue(ListeCategorieServiceProperty); }
            set { SetValue(ListeCategorieServiceProperty, value); }
        }

        /// <summary>
        /// Liste des categories de revenu possibles pour l'etat donné
        /// 
        /// list des categorie de revenu
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeCategorieRevenuUtil
        {
            get { return GetValue(ListeCategorieRevenuUtilProperty); }
            set { SetValue(ListeCategorieRevenuUtilProperty, value); }
        }

        /// <summary>
        /// Liste des regimes fiscaux possibles pour l'etat donné
        /// 
        /// list digit du regime fiscal
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeRegimeFiscalUtil
        {
            get { return GetValue(ListeRegimeFiscalUtilProperty); }
            set { SetValue(ListeRegimeFiscalUtilProperty, value); }
        }

        /// <summary>
        /// Permet de préciser le type de forme sociétaire dans lequel
        /// votre client exerce l'activité (SNC, Association ...)
        /// 
        /// list cabinet digit forme societaire
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeFormeSocietaireUtil
        {
            get { return GetValue(ListeFormeSocietaireUtilProperty); }
            set { SetValue(ListeFormeSocietaireUtilProperty, value); }
        }

        /// <summary>
        /// Forme juridique du dossier client. (SARL, SA, ...)
        /// 
        /// liste cabinet forme juridique
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeFormeJuridiqueUtil
        {
            get { return GetValue(ListeFormeJuridiqueUtilProperty); }
            set { SetValue(ListeFormeJuridiqueUtilProperty, value); }
        }

        /// <summary>
        /// Fiche qui permet de définir l'activité principal de votre client (secteur, activite,
        /// structure (INS) /forme juridique. Attribuée dans fiche événement. En fonction de l'
        /// information saisie dans la codification, il est possible d'attribuer les états propre au client.
        /// Filtrage par module pour assujettit les élements de nomenclature à un module spécifique.
        /// liste activité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeActiviteUtil
        {
            get { return GetValue(ListeActiviteUtilProperty); }
            set { SetValue(ListeActiviteUtilProperty, value); }
        }

        /// <summary>
        /// Liste des categories de services possibles pour l'etat donné
        /// 
        /// liste des categorie de service
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeCategorieServiceUtil
        {
            get { return GetValue(ListeCategorieServiceUtilProperty); }
            set { SetValue(ListeCategorieServiceUtilProperty, value); }
        }
    }
}
