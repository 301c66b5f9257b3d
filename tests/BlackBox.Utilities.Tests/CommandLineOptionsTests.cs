/*
 * Checks CommandLineOptions with three options, each declared as "short|long" and storing its
 * value in a field of the test. Short names take one dash, long names two; an unknown name or a
 * bare value throws ArgumentException, and WriteDescriptions lists each option as its names, a tab
 * and its description.
 */
using System;
using BlackBox.Utilities;
using Xunit;

namespace BlackBox.Utilities.Tests
{
    public class CommandLineOptionsTests
    {
        private string savePath;
        private string help;
        private string autoStart;

        private CommandLineOptions Options()
        {
            return new CommandLineOptions(new[]
            {
                new CommandLineOptions.Option { Parameter = "s|SavePath", Description = "Save folder.", Action = v => savePath = v },
                new CommandLineOptions.Option { Parameter = "h|Help", Description = "Help text.", Action = v => help = v },
                new CommandLineOptions.Option { Parameter = "a|AutoStart", Description = "Auto start.", Action = v => autoStart = v }
            });
        }

        [Fact]
        public void ShortAndLongNamesTakeTheirValues()
        {
            Options().Process(new[] { "-s", "/tmp/nwz", "--AutoStart", "true", "-h" });

            Assert.Equal("/tmp/nwz", savePath);
            Assert.Equal("true", autoStart);
            // -h has no value after it, so only that its action ran is checked, not what it
            // received.
            Assert.NotNull(help);
        }

        [Fact]
        public void UnknownOrMalformedArgumentsThrow()
        {
            Assert.Throws<ArgumentException>(() => Options().Process(new[] { "-x" }));
            // A value with no option before it is refused.
            Assert.Throws<ArgumentException>(() => Options().Process(new[] { "true" }));
        }

        [Fact]
        public void DescriptionsListEveryOption()
        {
            string text = Options().WriteDescriptions();

            Assert.Contains("-s, --SavePath\tSave folder.", text);
            Assert.Contains("-h, --Help\tHelp text.", text);
            Assert.Contains("-a, --AutoStart\tAuto start.", text);
        }
    }
}
