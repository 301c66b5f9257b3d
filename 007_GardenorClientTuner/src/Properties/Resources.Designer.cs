namespace Gardenor.Client.Tuner.Properties
{
    using System;

    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardenor.Client.Tuner.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all resource lookups using
        /// this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Looks up a localized string similar to The fitted camera parameters are written to the frame..
        /// </summary>
        internal static string ApplyDone
        {
            get
            {
                return ResourceManager.GetString("ApplyDone", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Tuning cancelled; the camera parameters on the frame are unchanged..
        /// </summary>
        internal static string CancelDone
        {
            get
            {
                return ResourceManager.GetString("CancelDone", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Collecting: trace the numbered paths in order, lifting the finger for a second between them..
        /// </summary>
        internal static string Collecting
        {
            get
            {
                return ResourceManager.GetString("Collecting", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to The camera parameters on the frame are reset to their defaults..
        /// </summary>
        internal static string ResetDone
        {
            get
            {
                return ResourceManager.GetString("ResetDone", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Select the touch frame, press Start and trace each shape along its path in order....
        /// </summary>
        internal static string Notice
        {
            get
            {
                return ResourceManager.GetString("Notice", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Ready..
        /// </summary>
        internal static string Ready
        {
            get
            {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
    }
}
