namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes
{
    /// <summary>
    /// Colonnes resultats affectation analytique de Stocks Appro
    /// </summary>
    public static class CstNomColonneResultatAffAnaStockAppro
    {
        /// <summary>
        /// Colonne type mouvement stock Appro
        /// </summary>
        public static readonly string TypeMvtStockApproId = "TypeMvtStockApproId";
    }

    /// <summary>
    /// Colonnes resultats affectation analytique
    /// </summary>
    public static class CstNomColonneResultatAffAna
    {
        /// <summary>
        /// Colonne identifiant du mouvement
        /// </summary>
        public static readonly string MouvementId = "MouvementId";
        /// <summary>
        /// Colonne identifiant de l'axe
        /// </summary>
        public static readonly string AxeId = "AnaAxeId";
        /// <summary>
        /// Colonne identifiant de l'activité
        /// </summary>
        public static readonly string ActiviteId = "AnaActiviteId";
        /// <summary>
        /// Colonne indicatif si ventilation de type prorata
        /// </summary>
        public static readonly string EstRepartitionProrata = "EstRepartitionProrata";
        /// <summary>
        /// Colonne numero de l'affectation
        /// </summary>
        public static readonly string Ordre = "Ordre";
        /// <summary>
        /// Colonne pourcentage de l'affectation
        /// </summary>
        public static readonly string Pourcentage = "Prc";
        /// <summary>
        /// Colonne identifiant de la quantite affectee
        /// </summary>
        public static readonly string QuantiteId = "AnaQteId";
        /// <summary>
        /// Colonne identifiant radical activite
        /// </summary>
        public static readonly string RadicalActivite = "RadActi";
        /// <summary>
        /// Colonne identifiant radical du code decoupe
        /// </summary>
        public static readonly string RadicalDecoupe = "RadDecoupe";
    }

    /// <summary>
    /// Colonnes résultat des mouvements libres de stock appro
    /// </summary>
    public static class CstNomColonneResultatMvtLibreStockAppro
    {
        /// <summary>
        /// Colonne exerciceid du mouvement
        /// </summary>
        public static readonly string ExerciceId = "ExerciceId";
        /// <summary>
        /// Colonne périodeId du mouvement
        /// </summary>
        public static readonly string PeriodeId = "PeriodeId";
        /// <summary>
        /// Colonne identifiant du mouvement
        /// </summary>
        public static readonly string MouvementId = "MouvementId";
        /// <summary>
        /// Colonne compte
        /// </summary>
        public static readonly string CompteId = "CompteId";
        /// <summary>
        /// Colonne pourcentage sur mouvement éligible a être en magasin
        /// </summary>
        public static readonly string PrcEnMagasin = "PrcEnMagasin";
        /// <summary>
        /// Colonne pourcentage sur mouvement éligible a être en cours
        /// </summary>
        public static readonly string PrcEnCours = "PrcEnCours";
        /// <summary>
        /// Colonne pourcentage sur mouvement éligible a être consommé
        /// </summary>
        public static readonly string PrcConsomme = "PrcConsomme";

        /// <summary>
        /// Colonne date mouvement
        /// </summary>
        public static readonly string DateMvt = "DateMvt";
        /// <summary>
        /// Colonne libellé mouvement
        /// </summary>
        public static readonly string Libelle = "Libelle";
        /// <summary>
        /// Colonne montant mouvement
        /// </summary>
        public static readonly string Montant = "Montant";
        /// <summary>
        /// Colonne quantité 1 mouvement
        /// </summary>
        public static readonly string Qte1 = "Qte1";
        /// <summary>
        /// Colonne quantité 2 mouvement
        /// </summary>
        public static readonly string Qte2 = "Qte2";
        /// <summary>
        /// Colonne mouvement généré par gestion de stocks
        /// </summary>
        public static readonly string EstGenereStocks = "EstGenereStocks";
    }

    /// <summary>
    /// Colonnes résultat des mouvements sur stock appro
    /// </summary>
    public static class CstNomColonneResultatMvtStockAppro
    {
        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        public static readonly string MouvementId = "MouvementId";
        /// <summary>
        /// Pourcentage en magasin
        /// </summary>
        public static readonly string PrcEnMagasin = "PrcEnMagasin";
        /// <summary>
        /// Pourcentage en cours
        /// </summary>
        public static readonly string PrcEnCours = "PrcEnCours";
        /// <summary>
        /// Pourcentage consommé
        /// </summary>
        public static readonly string PrcConsomme = "PrcConsomme";
    }

    /// <summary>
    /// The values act as stored zone keys. Each one starts with a two-digit sequence, 01 to 17,
    /// followed by a short code. A new zone should take the next free number, 18. Changing an
    /// existing value changes its key, so any setting already saved under the old key would no
    /// longer match. Every value is a different string, so no two zones share a key. These are
    /// static readonly fields rather than const, so assemblies that reference them read the current
    /// value at run time instead of a copy fixed at compile time.
    /// </summary>
    public static class CstVueFiltreGL
    {
        /// <summary>
        /// Sélection des comptes soldés
        /// </summary>
        public static readonly string ZoneSvgFiltreCompteSolde = "01CPTSOLDE";
        /// <summary>
        /// Sélection des comptes mouvementés
        /// </summary>
        public static readonly string ZoneSvgCompteMouvemente = "02CPTMTE";
        /// <summary>
        /// Sélection des comptes lettrables
        /// </summary>
        public static readonly string ZoneSvgCompteLettrable = "03CPTLETTR";
        /// <summary>
        /// Sélection des comptes ayant un visa active
        /// </summary>
        public static readonly string ZoneSvgSituationCompteVisa = "04CPTVISA";
        /// <summary>
        /// Affichage des mouvements comptes liés
        /// </summary>
        public static readonly string ZoneSvgAfficherMouvementsComptesLies = "05CPTLIES";
        /// <summary>
        /// Sélection Classe d'écriture
        /// </summary>
        public static readonly string ZoneSvgSelectionClasseEcriture = "06CLASSEECRI";
        /// <summary>
        /// Sélection Etat lettrage
        /// </summary>
        public static readonly string ZoneSvgSelectionEtatLettrage = "07ETATLETTRAGE";
        /// <summary>
        /// Sélection Etat pointage
        /// </summary>
        public static readonly string ZoneSvgSelectionEtatPointage = "08ETATPOINTAGE";
        /// <summary>
        /// Reprise solde antérieur
        /// </summary>
        public static readonly string ZoneSvgRepriseSoldeAnterieur = "09SOLDEANTERIEUR";
        /// <summary>
        /// Commentaire sur ecriture
        /// </summary>
        public static readonly string ZoneSvgEstAfficheCommentaireEcriture = "10COMMENTECRI";
        /// <summary>
        /// Gestion des commentaires sur compte
        /// </summary>
        public static readonly string ZoneSvgEstAfficheCommentaireCompte = "11COMMENTCPT";
        /// <summary>
        /// Inclusion analytique extra-comptable
        /// </summary>
        public static readonly string ZoneSvgInclusionAnalytique = "12AEXTRACPT";
        /// <summary>
        /// Regroupement par activite
        /// </summary>
        public static readonly string ZoneSvgRegrouperParActivite = "13REGACT";
        /// <summary>
        /// Sélection des mouvements avec ou sans affectation
        /// </summary>
        public static readonly string ZoneSvgSelectionEtatAffectationAnalytique = "14ETATAFFACT";
        /// <summary>
        /// Affichage des comptes paramètres de stock appro
        /// </summary>
        public static readonly string ZoneSvgEtatCompteStockAppros = "15ETATCPTAPPROS";
        /// <summary>
        /// Activation gestion des stock appro
        /// </summary>
        public static readonly string ZoneSvgEstGestionStockApproActivee = "16ETATGESSTKAPPR";
        /// <summary>
        /// Ventilation par activité
        /// </summary>
        public static readonly string ZoneSvgVentilerParActivite = "17ECLACT";
    }
}
