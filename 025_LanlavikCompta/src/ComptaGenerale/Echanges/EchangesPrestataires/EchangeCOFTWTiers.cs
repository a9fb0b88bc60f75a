/*
 * Describes the fixed-width layout of a tiers line exchanged with COFW. Each field property
 * returns a DescriptionChampCOFTW that pairs a named, typed DataColumn with a zero-based start
 * index and a length, plus flags for alignment, space trimming, mandatory value and functional
 * identifier. The positioned fields tile the line without gaps or overlaps from index 6 to 774,
 * because each field's IndiceDeDepart plus Longueur is the next field's start. Every getter builds
 * a new descriptor and column on each call, so changing a returned object does not affect later
 * reads. NomTable, NomEntite and CompteId carry no position, and Mail and Web have zero start and
 * zero length.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Tiers (table des tiers dans COFW)
    /// </summary>
    public class EchangeCOFTWTiers : EchangeCOFTWBase
    {
        /// <summary>
        /// le nom de la table de base.
        /// </summary>
        public virtual String NomTable { get { return "Tiers"; } }

        /// <summary>
        /// Le nom tel qu'il est dans la table EntiteXXX
        /// la clé immuable externe
        /// </summary>
        public virtual string NomEntite { get { return "EntiteTiers"; } }
        /// <summary>
        /// Clé externe vers le compte
        /// </summary>
        public virtual DataColumn CompteId { get { return new DataColumn("CompteId", typeof(Guid)); } }

        /// <summary>
        /// le code tiers (lié au compte)
        /// </summary>
        public virtual DescriptionChampCOFTW Identifiant1
        {
            // This is the first positioned field, 30 characters from index 6, so it ends where
            // Identifiant2 starts at 36. It is optional and not a functional identifier, unlike
            // the three bank fields further down.
            get { return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Identifiant1", typeof(string)),
                    IndiceDeDepart = 6,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel=false
                }; }
        }

        // Identifiant2 Non mappé dans COGE
        /// <summary>
        /// Identifiant2 (37-66)
        /// </summary>
        public virtual DescriptionChampCOFTW Identifiant2
        {
            // Like every field getter here, this builds a new descriptor and DataColumn on each
            // access, so two reads of Identifiant2 never return the same instance.
            get
            {
                // Start 36 is one less than the 37 in the summary: the summaries count positions
                // from 1 while IndiceDeDepart counts from 0, and 36 + 30 = 66 is the last
                // position.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Identifiant2", typeof(string)),
                    IndiceDeDepart = 36,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Adresse1 Non mappé dans COGE
        /// <summary>
        /// Adresse1 (67-96)
        /// </summary>
        public virtual DescriptionChampCOFTW Adresse1
        {
            get
            {
                // Covers zero-based 66 to 95. Changing its start or its 30-character length would
                // shift every later field, because each start equals the previous start plus its
                // length.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Adresse1", typeof(string)),
                    IndiceDeDepart = 66,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Adresse2 Non mappé dans COGE
        /// <summary>
        /// Adresse2 (97-126)
        /// </summary>
        public virtual DescriptionChampCOFTW Adresse2
        {
            get
            {
                // Starts at 96 = 66 + 30, immediately after Adresse1, with the same 30-character
                // width.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Adresse2", typeof(string)),
                    IndiceDeDepart = 96,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Pays Non mappé dans COGE
        /// <summary>
        /// Pays (127-131)
        /// </summary>
        public virtual DescriptionChampCOFTW Pays
        {
            get
            {
                // Five-character string at 126. It differs in width from the three-character
                // CodePays of EchangeCOFTWTiersBQ.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche=false,
                    InfosChamp = new DataColumn("Pays", typeof(string)),
                    IndiceDeDepart = 126,
                    Longueur = 5,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // CodePostal Non mappé dans COGE
        /// <summary>
        /// CodePostal (132-139)
        /// </summary>
        public virtual DescriptionChampCOFTW CodePostal
        {
            get
            {
                // Eight characters from 131 to 138, typed string like the other address fields, so
                // Commune begins at 139.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("CodePostal", typeof(string)),
                    IndiceDeDepart = 131,
                    Longueur = 8,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Commune Non mappé dans COGE
        /// <summary>
        /// Commune (140-169)
        /// </summary>
        public virtual DescriptionChampCOFTW Commune
        {
            get
            {
                // 30 characters from 139 to 168, closing the run of address fields that began with
                // Adresse1 at 66.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche=false,
                    InfosChamp = new DataColumn("Commune", typeof(string)),
                    IndiceDeDepart = 139,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Telephone Non mappé dans COGE
        /// <summary>
        /// Telephone (170-186)
        /// </summary>
        public virtual DescriptionChampCOFTW Telephone
        {
            get
            {
                // 17 characters at 169, the same width as Fax and as Telephone2, which sits much
                // later at 312.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche=false,
                    InfosChamp = new DataColumn("Telephone", typeof(string)),
                    IndiceDeDepart = 169,
                    Longueur = 17,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Fax Non mappé dans COGE
        /// <summary>
        /// Fax  (187-203)
        /// </summary>
        public virtual DescriptionChampCOFTW Fax
        {
            get
            {
                // Starts at 186 = 169 + 17 and ends at 202, so NumeroTVA begins at 203.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Fax", typeof(string)),
                    IndiceDeDepart = 186,
                    Longueur = 17,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // NumeroTVA Non mappé dans COGE
        /// <summary>
        /// NumeroTVA (204-217)
        /// </summary>
        public virtual DescriptionChampCOFTW NumeroTVA
        {
            get
            {
                // This is the first descriptor here that leaves AlignementGauche unset, so it
                // keeps the type's own default instead of the explicit false of its neighbours.
                // The same holds for Domiciliation through RoleTiers, and for Mail and Web.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("NumeroTVA", typeof(string)),
                    IndiceDeDepart = 203,
                    Longueur = 14,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // NumeroIdentiteFiscale Non mappé dans COGE
        /// <summary>
        /// NumeroIdentiteFiscale (218-227)
        /// </summary>
        public virtual DescriptionChampCOFTW NumeroIdentiteFiscale
        {
            get
            {
                // Ten characters at 217, ending at 226 so the bank block begins at 227.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("NumeroIdentiteFiscale", typeof(string)),
                    IndiceDeDepart = 217,
                    Longueur = 10,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Guichet Non mappé dans COGE
        /// <summary>
        /// Guichet (228-232)
        /// </summary>
        public virtual DescriptionChampCOFTW Guichet
        {
            get
            {
                // This is one of only three fields in this class flagged
                // EstIdentifiantFonctionnel, together with Etablissement and NumeroCompteBancaire.
                // All three still have ValeurObligatoire false.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Guichet", typeof(string)),
                    IndiceDeDepart = 227,
                    Longueur = 5,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        // Etablissement Non mappé dans COGE
        /// <summary>
        /// Etablissement (233-237)
        /// </summary>
        public virtual DescriptionChampCOFTW Etablissement
        {
            get
            {
                // Comes after Guichet here (232 after 227), the reverse of EchangeCOFTWTiersBQ,
                // where Etablissement is at 6 and Guichet at 11. Code reading both layouts cannot
                // assume the same order.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Etablissement", typeof(string)),
                    IndiceDeDepart = 232,
                    Longueur = 5,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        // NumeroCompteBancaire Non mappé dans COGE
        /// <summary>
        /// NumeroCompteBancaire (238-257)
        /// </summary>
        public virtual DescriptionChampCOFTW NumeroCompteBancaire
        {
            get
            {
                // 20 characters from 237 to 256, the same width as in EchangeCOFTWTiersBQ. With
                // Guichet and Etablissement it forms the flagged block 227 to 256.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("NumeroCompteBancaire", typeof(string)),
                    IndiceDeDepart = 237,
                    Longueur = 20,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        // ReleveIdentiteBancaire Non mappé dans COGE
        /// <summary>
        /// ReleveIdentiteBancaire (258-259)
        /// </summary>
        public virtual DescriptionChampCOFTW ReleveIdentiteBancaire
        {
            get
            {
                // Two characters at 257. It is not flagged as functional identifier, unlike the
                // three bank fields just before it.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("ReleveIdentiteBancaire", typeof(string)),
                    IndiceDeDepart = 257,
                    Longueur = 2,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // ZoneLibre1 Non mappé dans COGE
        /// <summary>
        /// ZoneLibre1 (260-289)
        /// </summary>
        public virtual DescriptionChampCOFTW ZoneLibre1
        {
            get
            {
                // 30-character string at 259. The three free zones differ in type: string here,
                // decimal for ZoneLibre2 and DateTime for ZoneLibre3.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("ZoneLibre1", typeof(string)),
                    IndiceDeDepart = 259,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // ZoneLibre2 Non mappé dans COGE
        /// <summary>
        /// ZoneLibre2 (290-304)
        /// </summary>
        public virtual DescriptionChampCOFTW ZoneLibre2
        {
            get
            {
                // Typed decimal over 15 characters from 289 to 303. It is the only decimal column
                // in this class.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("ZoneLibre2", typeof(decimal)),
                    IndiceDeDepart = 289,
                    Longueur = 15,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // ZoneLibre3 Non mappé dans COGE
        /// <summary>
        /// ZoneLibre3 (305-312)
        /// </summary>
        public virtual DescriptionChampCOFTW ZoneLibre3
        {
            get
            {
                // The only DateTime column in this class, taken from 8 characters at 304 to 311.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("ZoneLibre3", typeof(DateTime)),
                    IndiceDeDepart = 304,
                    Longueur = 8,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Telephone2 Non mappé dans COGE
        /// <summary>
        /// Telephone2 (313-329)
        /// </summary>
        public virtual DescriptionChampCOFTW Telephone2
        {
            get
            {
                // Starts at 312 = 304 + 8, right after ZoneLibre3, not next to the first Telephone
                // at 169.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Telephone2", typeof(string)),
                    IndiceDeDepart = 312,
                    Longueur = 17,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // PresenceEmail Non mappé dans COGE
        /// <summary>
        /// PresenceEmail (330)
        /// </summary>
        public virtual DescriptionChampCOFTW PresenceEmail
        {
            get
            {
                // One character typed int at 329. With PresenceWeb it is one of the only two int
                // columns in this class.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("PresenceEmail", typeof(int)),
                    IndiceDeDepart = 329,
                    Longueur = 1,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // PresenceWeb Non mappé dans COGE
        /// <summary>
        /// PresenceWeb (331)
        /// </summary>
        public virtual DescriptionChampCOFTW PresenceWeb
        {
            get
            {
                // Covers only zero-based position 330, so Domiciliation starts right after it at
                // 331.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("PresenceWeb", typeof(int)),
                    IndiceDeDepart = 330,
                    Longueur = 1,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Domiciliation Non mappé dans COGE
        /// <summary>
        /// Domiciliation (332-361)
        /// </summary>
        public virtual DescriptionChampCOFTW Domiciliation
        {
            get
            {
                // 30 characters from 331, whereas the Domiciliation of EchangeCOFTWTiersBQ is 100
                // characters wide; longer text does not fit this span.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("Domiciliation", typeof(string)),
                    IndiceDeDepart = 331,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Siret Non mappé dans COGE
        /// <summary>
        /// Siret (362-381)
        /// </summary>
        public virtual DescriptionChampCOFTW Siret
        {
            get
            {
                // 20 characters from 361 to 380, typed string.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("Siret", typeof(string)),
                    IndiceDeDepart = 361,
                    Longueur = 20,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Region Non mappé dans COGE
        /// <summary>
        /// Region (382-411)
        /// </summary>
        public virtual DescriptionChampCOFTW Region
        {
            get
            {
                // 30 characters from 381 to 410, ending where Adresse3 begins.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("Region", typeof(string)),
                    IndiceDeDepart = 381,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Adresse3 Non mappé dans COGE
        /// <summary>
        /// Adresse3 (412-441)
        /// </summary>
        public virtual DescriptionChampCOFTW Adresse3
        {
            get
            {
                // Placed at 411, after Region, rather than next to Adresse1 and Adresse2 at 66 and
                // 96.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("Adresse3", typeof(string)),
                    IndiceDeDepart = 411,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Interlocuteur Non mappé dans COGE
        /// <summary>
        /// Interlocuteur (442-471)
        /// </summary>
        public virtual DescriptionChampCOFTW Interlocuteur
        {
            get
            {
                // 30 characters at 441 to 470. InterlocuteurPrenom is not adjacent to it but sits
                // at 630.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("Interlocuteur", typeof(string)),
                    IndiceDeDepart = 441,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Representant Non mappé dans COGE
        /// <summary>
        /// Representant (472-478)
        /// </summary>
        public virtual DescriptionChampCOFTW Representant
        {
            get
            {
                // Seven characters at 471, the same width as Secteur, which follows at 478.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("Representant", typeof(string)),
                    IndiceDeDepart = 471,
                    Longueur = 7,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Secteur Non mappé dans COGE
        /// <summary>
        /// Secteur (479-485)
        /// </summary>
        public virtual DescriptionChampCOFTW Secteur
        {
            get
            {
                // Seven characters ending at 484, so CodeBIC begins at 485.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("Secteur", typeof(string)),
                    IndiceDeDepart = 478,
                    Longueur = 7,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // CodeBIC Non mappé dans COGE
        /// <summary>
        /// CodeBIC (486-496)
        /// </summary>
        public virtual DescriptionChampCOFTW CodeBIC
        {
            get
            {
                // 11 characters at 485, the same width as CodeBIC in EchangeCOFTWTiersBQ, where it
                // sits at 138.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("CodeBIC", typeof(string)),
                    IndiceDeDepart = 485,
                    Longueur = 11,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // IBAN Non mappé dans COGE
        /// <summary>
        /// IBAN (497-530)
        /// </summary>
        public virtual DescriptionChampCOFTW IBAN
        {
            get
            {
                // 34 characters from 496 to 529, the same width as the IBAN of
                // EchangeCOFTWTiersBQ, which starts at 149.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("IBAN", typeof(string)),
                    IndiceDeDepart = 496,
                    Longueur = 34,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // TitulaireCompte Non mappé dans COGE
        /// <summary>
        /// TitulaireCompte (531-610)
        /// </summary>
        public virtual DescriptionChampCOFTW TitulaireCompte
        {
            get
            {
                // 80 characters from 530 to 609. With NomCommercial it is one of the two widest
                // fields in this class.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("TitulaireCompte", typeof(string)),
                    IndiceDeDepart = 530,
                    Longueur = 80,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // CodeTiers Non mappé dans COGE
        /// <summary>
        /// CodeTiers (611-620)
        /// </summary>
        public virtual DescriptionChampCOFTW CodeTiers
        {
            get
            {
                // Ten characters at 610. It is a separate descriptor from Identifiant1 and carries
                // no functional identifier flag.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("CodeTiers", typeof(string)),
                    IndiceDeDepart = 610,
                    Longueur = 10,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // RoleTiers Non mappé dans COGE
        /// <summary>
        /// RoleTiers (621-622)
        /// </summary>
        public virtual DescriptionChampCOFTW RoleTiers
        {
            get
            {
                // Two characters at 620. It is the last of the consecutive descriptors that leave
                // AlignementGauche unset.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("RoleTiers", typeof(string)),
                    IndiceDeDepart = 620,
                    Longueur = 2,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // NatureTiers Non mappé dans COGE
        /// <summary>
        /// NatureTiers (623-624)
        /// </summary>
        public virtual DescriptionChampCOFTW NatureTiers
        {
            get
            {
                // Two characters at 622, ending at 623 so Insee begins at 624.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("NatureTiers", typeof(string)),
                    IndiceDeDepart = 622,
                    Longueur = 2,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Insee Non mappé dans COGE
        /// <summary>
        /// Insee (625-630)
        /// </summary>
        public virtual DescriptionChampCOFTW Insee
        {
            get
            {
                // Six characters from 624 to 629, typed string.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Insee", typeof(string)),
                    IndiceDeDepart = 624,
                    Longueur = 6,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // InterlocuteurPrenom Non mappé dans COGE
        /// <summary>
        /// InterlocuteurPrenom (631-660)
        /// </summary>
        public virtual DescriptionChampCOFTW InterlocuteurPrenom
        {
            get
            {
                // 30 characters from 630, the same width as Interlocuteur.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("InterlocuteurPrenom", typeof(string)),
                    IndiceDeDepart = 630,
                    Longueur = 30,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // NomCommercial Non mappé dans COGE
        /// <summary>
        /// NomCommercial (661-740)
        /// </summary>
        public virtual DescriptionChampCOFTW NomCommercial
        {
            get
            {
                // 80 characters from 660 to 739.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("NomCommercial", typeof(string)),
                    IndiceDeDepart = 660,
                    Longueur = 80,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Profession Non mappé dans COGE
        /// <summary>
        /// Profession (741-775)
        /// </summary>
        public virtual DescriptionChampCOFTW Profession
        {
            get
            {
                // This is the last positioned field: 35 characters from 740 to 774, where the
                // positions described by this class end.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Profession", typeof(string)),
                    IndiceDeDepart = 740,
                    Longueur = 35,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        /// <summary>
        /// Mail non mappé dans COGE
        /// </summary>
        public virtual DescriptionChampCOFTW Mail
        {
            // Mail and Web are the only descriptors in this class that set none of
            // SupprimerEspace, ValeurObligatoire and EstIdentifiantFonctionnel.
            get
            {
                // Start and length are both 0, so unlike every other descriptor here it covers no
                // span of the fixed-width line.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("Mail", typeof(string)),
                    IndiceDeDepart = 0,
                    Longueur = 0
                };
            }
        }

        /// <summary>
        /// Web non mappé dans COGE
        /// </summary>
        public virtual DescriptionChampCOFTW Web
        {
            get
            {
                // Same zero-width shape as Mail; only the column name and its string type differ
                // from a bare descriptor.
                return new DescriptionChampCOFTW()
                {
                    InfosChamp = new DataColumn("Web", typeof(string)),
                    IndiceDeDepart = 0,
                    Longueur = 0
                };
            }
        }
    }

}
