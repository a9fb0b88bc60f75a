/*
 * Identifies performance counters in three groups: machine-wide, per process and SQL Server. Each
 * member has a fixed value and a French Description explaining the counter, readable through
 * DescriptionAttribute. Values are contiguous from 0 in every group, so an array indexed by one of
 * these enums covers all of its members.
 */
using System.ComponentModel;

namespace Lanlavik.Diagnostics
{
    /// <summary>
    /// Machine-wide counters: free physical memory in bytes, the hard page fault rate, and active
    /// and total Terminal Server sessions.
    /// </summary>
    public enum PerformanceGlobalCounter
    {
        [Description("Les octets disponibles correspondent à la taille de la mémoire physique disponible pour les processus s'exécutant sur l'ordinateur, en octets.")]
        AvailableBytes = 0,
        [Description("Les pages/s sont la vitesse à laquelle les pages sont lues à partir du disque ou écrites sur le disque afin de résoudre des défauts de page matériels.")]
        PagesPersec = 1,
        [Description("Nombre de sessions actives (Service Terminal Server).")]
        ActiveSessions = 2,
        [Description("Nombre total de sessions (Service Terminal Server).")]
        TotalSessions = 3
    }

    public enum PerformanceProcessusCounter
    {
        /// <summary>
        /// Share of elapsed time that the selected disk spends serving reads or writes, as a
        /// percentage.
        /// </summary>
        [Description("Le % Temps du disque est le pourcentage du temps écoulé passé par le lecteur de disque sélectionné à exécuter des requêtes de lecture ou d'écriture.")]
        PercentDiskTime = 0,
        /// <summary>
        /// CurrentDiskQueueLength is a snapshot taken at sampling time, while AvgDiskQueueLength is
        /// an average over the sample interval, so the two can differ on a disk with bursts of
        /// requests.
        /// </summary>
        [Description("La longueur de la file d'attente du disque actuel est le nombre de requêtes en attente du disque au moment où le sondage de performance est effectué.")]
        CurrentDiskQueueLength = 1,
        [Description("Long. moy. de file d'attente du disque est le nombre moyen de demandes de lecture et d'écriture placées en file d'attente pour le disque sélectionné pendant l'intervalle échantillon.")]
        AvgDiskQueueLength = 2,
        [Description("Les écritures disque/s sont le taux d'opérations d'écriture sur le disque.")]
        DiskWritesPersec = 3,
        [Description("Les lectures disque/s sont le taux d'opérations de lecture sur le disque.")]
        DiskReadsPersec = 4,
        /// <summary>
        /// Counts faults raised by this process's threads on pages that are outside its working
        /// set.
        /// </summary>
        [Description("Les défauts de page/s sont le taux de défauts de page générés par les threads s'exécutant dans ce processus. Un défaut de page intervient lorsqu'un processus fait référence à une page de mémoire virtuelle qui ne se trouve pas dans son jeu de pages de travail en mémoire centrale.")]
        PageFaultsPersec = 5,
        /// <summary>
        /// WorkingSet is the current byte count and WorkingSetPeak the largest one reached.
        /// </summary>
        [Description("Le jeu de travail est le nombre actuel d'octets qu'il y a dans le jeu de travail de ce processus. Le jeu de pages de travail est le jeu de pages mémoire touchées récemment par les threads de ce processus.")]
        WorkingSet = 6,
        [Description("Le jeu maxi de travail est le nombre maximal d'octets qu'il y a eu dans le jeu de travail de ce processus à un moment donné.")]
        WorkingSetPeak = 7,
        /// <summary>
        /// PercentProcessusTime is a percentage, while ProcessusTime further down is CPU time in
        /// milliseconds.
        /// </summary>
        [Description("Le % Temps CPU qu'occupe un processus.")]
        PercentProcessusTime = 8,
        [Description("Long. moy. de file d'attente écriture disque est le nombre moyen de demandes d'écriture placées en file d'attente pour le disque sélectionné pendant l'intervalle échantillon.")]
        AvgDiskWriteQueueLength = 9,
        [Description("Long. moy. de file d'attente lecture disque est le nombre moyen de demandes de lecture placées en file d'attente pour le disque sélectionné pendant l'intervalle échantillon.")]
        AvgDiskReadQueueLength = 10,
        /// <summary>
        /// Dividing this by OutputBytes gives the compression rate: 300 compressed bytes out of
        /// 1000 output bytes gives 0.3.
        /// </summary>
        [Description("Nombre d'octets en sortie après compression. Ce nombre, comparé avec Nb total d'octets en sortie est le taux de compression.")]
        OutputCompressedBytes = 11,
        [Description("Nombre d'octets en sortie")]
        OutputBytes = 12,
        [Description("Taille totale, en octets, de toutes les demandes.")]
        TotalInRequestBytes = 13,
        [Description("Taille totale, en octets, des réponses envoyées à un client. Ne comprend pas les en-têtes de réponse HTTP standard.")]
        TotalOutRequestBytes = 14,
        [Description("Nombre de demandes qui ont été exécutées avec succès.")]
        RequestSucceeded = 15,
        [Description("Le Temps CPU qu'occupe un processus en ms.")]
        ProcessusTime = 16,
        /// <summary>
        /// The XP and Server members of each send and receive pair carry identical descriptions, so
        /// only the member name or value tells them apart.
        /// </summary>
        [Description("Octets envoyés/sec est la vitesse d'émission des octets de données vers le service Web.")]
        WebServiceOctetOutXP = 17,
        [Description("Octets reçus/sec est la vitesse de réception des octets de données par le service Web.")]
        WebServiceOctetInXP = 18,
        [Description("Octets envoyés/sec est la vitesse d'émission des octets de données vers le service Web.")]
        WebServiceOctetOutServer = 19,
        [Description("Octets reçus/sec est la vitesse de réception des octets de données par le service Web.")]
        WebServiceOctetInServer = 20,
        /// <summary>
        /// Totals since the web service started, unlike the per-second rates above.
        /// </summary>
        [Description("Total d'octets reçus est le nombre d'octets de données qui ont été reçus par le service Web (depuis le démarrage du service).")]
        WebServiceTotalOctetInServer = 21,
        [Description("Nombre total d'octets reçus ou envoyés par le service Web (depuis le démarrage du service).")]
        WebServiceTotalOctetInOutServer = 22,
        /// <summary>
        /// Network bytes per adapter, framing characters included.
        /// </summary>
        [Description("Les octets reçus sont les octets reçus via chaque carte réseau, y compris les caractères de trame.")]
        NetOctetInServer = 23,
        [Description("Les octets envoyés sont les octets envoyés via chaque carte réseau, y compris les caractères de trame.")]
        NetOctetOutServer = 24,
        [Description("temps processeur consomé sur un processeur.")]
        CpuTime = 25,
        /// <summary>
        /// Requests completed per second for an ASP.NET application.
        /// </summary>
        [Description("Nombre de demandes exécutées par seconde sur une application Asp.net")]
        RequestsPerSec = 26,
        [Description("Les octets privés sont le nombre actuel d'octets que ce processus a alloué et qui ne peuvent pas être partagées avec d'autres processus.")]
        OctetPrivate = 27,
        /// <summary>
        /// Processor idle time as a percentage of the sampling interval.
        /// </summary>
        [Description("% Durée d'inactivité est le pourcentage de temps pendant lequel le processeur est inactif lors de l'intervalle d'échantillonnage")]
        PercentProcessorInactivity = 28
    }

    public enum PerformanceSqlServerCounter
    {
        /// <summary>
        /// SQL Server buffer and memory counters plus a batch request count; Pagelifeexpectancy is
        /// in seconds and the two memory counters are in kilobytes, as their names say.
        /// </summary>
        [Description("Pourcentage de pages trouvées dans le pool de mémoires tampons sans devoir effectuer de lecture à partir du disque.")]
        Buffercachehitratio = 0,
        [Description("Nombre de pages dans le pool de mémoires tampons (bases de données, libres et occultées incluses).")]
        Totalpages = 1,
        [Description("Quantité totale de mémoire dynamique consommée actuellement par le serveur.")]
        TotalServerMemoryKB = 2,
        [Description("Durée pendant laquelle une page résidera dans le pool de mémoires tampons sans références (en secondes).")]
        Pagelifeexpectancy = 3,
        /// <summary>
        /// Compared with TotalServerMemoryKB, this is the memory the server wants rather than the
        /// memory it currently uses.
        /// </summary>
        [Description("Quantité totale de mémoire dynamique que le serveur souhaite consommer.")]
        TargetServerMemoryKB = 4,
        [Description("Nombre de requêtes de lots SQL reçues par le serveur")]
        BatchRequests = 5
    }
}
