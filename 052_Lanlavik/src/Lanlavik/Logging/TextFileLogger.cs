using System;
using System.IO;
using Serilog;
using Serilog.Core;
using Serilog.Events;

namespace Lanlavik.Logging
{
    /// <summary>
    /// Définit le comportement de logger dans un fichier texte
    /// </summary>
    public sealed class TextFileLogger : ILogger
    {
        /// <summary>
        /// One Serilog logger per instance, owning its file until Dispose is called.
        /// </summary>
        private readonly Logger _serilogLogger;

        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="TextFileLogger" />
        /// </summary>
        /// <param name="name">Nom du fichier de logs</param>
        /// <param name="path">Chemin du fichier de logs</param>
        public TextFileLogger(string name, string path)
        {
            _serilogLogger = CreateLogger(name, path);
        }

        /// <summary>
        /// Retourne le chemin complet du fichier de logs
        /// </summary>
        /// <param name="path">Chemin du fichier de logs</param>
        /// <param name="name">Nom du fichier de logs</param>
        /// <returns>Le chemin complet du fichier de logs</returns>
        private static string GetPath(string path, string name)
        {
            // The random Guid gives each logger its own file, e.g.
            // "<path>/logs/Import_<guid>.log", so instances never share a file.
            return Path.Combine(path, "logs", $"{name}_{Guid.NewGuid()}.log");
        }

        /// <summary>
        /// Crée et configure le <see cref="Logger"/> de Serilog.
        /// </summary>
        /// <param name="name">Nom du fichier de logs</param>
        /// <param name="path">Chemin du fichier de logs</param>
        /// <returns>Le <see cref="Logger"/> de Serilog</returns>
        private Logger CreateLogger(string name, string path)
        {
            // Everything is written at Verbose. Each file is capped at 1 GiB (1073741824 bytes)
            // and at most 31 files are kept. Messages use literal formatting (lj), so strings are
            // written without quotes.
            return new LoggerConfiguration()
                .MinimumLevel.Verbose()
                .WriteTo.File(GetPath(path, name),
                    LogEventLevel.Verbose,
                    "[{Timestamp:dd/MM/yyyy - HH:mm:ss}] {Message:lj}{NewLine}",
                    fileSizeLimitBytes: 1073741824,
                    retainedFileCountLimit: 31)
                .CreateLogger();
        }

        /// <summary>
        /// Ecrit une information dans le log
        /// </summary>
        /// <param name="message">L'information à logger</param>
        /// <param name="parameters">Liste des paramètres nécessaires au logging</param>
        public void Write(string message, params object[] parameters)
        {
            // Parameters fill the message template's named holes in order.
            _serilogLogger.Write(LogEventLevel.Verbose, message, parameters);
        }

        /// <summary>
        /// Ferme le flux d'écriture du log et se dispose
        /// </summary>
        public void Dispose()
        {
            // Flushes and closes the file; writing after this loses the events.
            _serilogLogger.Dispose();
        }
    }
}
