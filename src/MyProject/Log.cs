using BepInEx.Logging;

namespace MyCoolPlugin3
{
    /* Usage Documentation
     * Log.Info("Hello, this is a message!"); - Send a message to the log.
     * Log.Verbose("Hello, this is a message!"); - Verbose messages are not written in this build.
     * Log.Debug("Hello, this is a message!"); - Send a debug message to the log.
     * Log.Error("Hello, this is a message!"); - Send an error message to the log.
     */
    internal static class Log
    {
        static readonly ManualLogSource _logger;
        static Log()
        {
            // Make a logger specific to your mod
            _logger = new ManualLogSource("MyGTFOPlugin");
            // Registering the source makes its messages reach BepInEx log listeners.
            BepInEx.Logging.Logger.Sources.Add(_logger);
        }

        /// <summary>
        /// A null message throws here, since ToString is called on it.
        /// </summary>
        static string Format(object msg) => msg.ToString();
        public static void Info(object data) => _logger.LogMessage(Format(data));
        /// <summary>
        /// Discards its input, so Verbose calls cost nothing beyond evaluating the argument.
        /// </summary>
        public static void Verbose(object data)
        {
        }
        public static void Debug(object data)
        {
            _logger.LogDebug(Format(data));
        }

        public static void Error(object data) => _logger.LogError(Format(data));
    }
}
