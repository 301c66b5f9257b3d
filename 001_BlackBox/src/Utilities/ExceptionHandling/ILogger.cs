/*
 * Declares a single-method contract for writing a text message to a log.
 */
namespace BlackBox.Utilities.ExceptionHandling
{
    internal interface ILogger
    {
        void Log(string message);
    }
}
