/*
 * Checks that RunWithExceptionLogging catches an exception thrown by the action and writes its
 * type and message to the default log file in the given directory.
 */
using System;
using System.IO;
using BlackBox.Utilities.ExceptionHandling;
using Xunit;

namespace BlackBox.Utilities.Tests
{
    public class TopLevelExceptionHandlerTests
    {
        [Fact]
        public void ExceptionIsLoggedToTheFileInTheGivenDirectory()
        {
            string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            TopLevelExceptionHandler.RunWithExceptionLogging(() => { throw new InvalidOperationException("unit broke"); }, logDirectory: directory);

            string log = File.ReadAllText(Path.Combine(directory, TopLevelExceptionHandler.DefaultLogFileName));
            // The directory is removed before asserting, so it goes even when the check fails.
            Directory.Delete(directory, true);
            Assert.Contains("InvalidOperationException: unit broke", log);
        }
    }
}
