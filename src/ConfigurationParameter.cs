    /*
     * Plain data holder pairing an untyped value with its library and parameter names.
     */
    namespace BravaRex.Common
    {
        public class ConfigurationParameter
        {
            public string LibraryName { get; set; }

            public string ParameterName { get; set; }

            /// <summary>
            /// Typed as object, so callers must cast it.
            /// </summary>
            public object ParameterValue { get; set; }
        }
    }
