using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BlackBox.Utilities
{
    /// <summary>
    /// Parses command line arguments of the form <c>-s value</c> or <c>--SavePath value</c> against a fixed
    /// set of options; each option gives a short and a long name as <c>"s|SavePath"</c>.
    /// </summary>
    public class CommandLineOptions
    {
        /// <summary>
        /// One option: its names, its help text and the action that receives its value
        /// (an empty string when the option is given without a value).
        /// </summary>
        public class Option
        {
            public string Parameter { get; set; }
            public string Description { get; set; }
            public Action<string> Action { get; set; }

            internal IEnumerable<string> Names
            {
                get { return Parameter.Split('|'); }
            }
        }

        private readonly List<Option> options;

        public CommandLineOptions(IEnumerable<Option> options)
        {
            this.options = options.ToList();
        }

        /// <summary>
        /// Runs the action of each option found in the arguments. A value is the next argument when it
        /// does not start with '-'.
        /// </summary>
        /// <exception cref="ArgumentException">An argument is not an option, or names no known option.</exception>
        public void Process(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i];
                if (!arg.StartsWith("-"))
                {
                    throw new ArgumentException(string.Format("'{0}' is not an option.", arg));
                }

                string name = arg.TrimStart('-');
                Option option = options.FirstOrDefault(o => o.Names.Any(n => string.Compare(n, name, true) == 0));
                if (name.Length == 0 || option == null)
                {
                    throw new ArgumentException(string.Format("Unknown option '{0}'.", arg));
                }

                string value = string.Empty;
                if (i + 1 < args.Length && !args[i + 1].StartsWith("-"))
                {
                    value = args[++i];
                }

                option.Action(value);
            }
        }

        /// <summary>
        /// One line per option: its names and its description.
        /// </summary>
        public string WriteDescriptions()
        {
            StringBuilder text = new StringBuilder();
            foreach (Option option in options)
            {
                string[] names = option.Names.ToArray();
                string usage = "-" + names[0];
                if (names.Length > 1)
                {
                    usage += ", --" + names[1];
                }

                text.AppendFormat("{0}\t{1}", usage, option.Description);
                text.AppendLine();
            }

            return text.ToString();
        }
    }
}
