using System;

namespace BlackBox.Utilities.ExceptionHandling
{
    /// <summary>
    /// The ways worker code of the libraries is run, set once by the program at start so that their
    /// exceptions are logged like the program's own.
    /// </summary>
    public static class ExceptionHandlers
    {
        private static Action<Action> exceptionLogger = a => TopLevelExceptionHandler.RunWithExceptionLogging(a);
        private static Action<Action, Action<Exception>> exceptionHandler = (a, h) => TopLevelExceptionHandler.RunWithExceptionHandling(a, h);

        public static void SetExceptionLogger(Action<Action> logger)
        {
            exceptionLogger = logger;
        }

        public static void SetExceptionHandler(Action<Action, Action<Exception>> handler)
        {
            exceptionHandler = handler;
        }

        /// <summary>
        /// Runs the action through the logger set by <see cref="SetExceptionLogger"/>.
        /// </summary>
        public static void RunWithExceptionLogging(Action action)
        {
            exceptionLogger(action);
        }

        /// <summary>
        /// Runs the action through the handler set by <see cref="SetExceptionHandler"/>.
        /// </summary>
        public static void RunWithExceptionHandling(Action action, Action<Exception> handler)
        {
            exceptionHandler(action, handler);
        }
    }
}
