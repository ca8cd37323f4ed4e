namespace Syncfusion.Calculate
{
    using System;

    /// <summary>
    /// Chooses which lookup functions keep the values of their lookup table between calls.
    /// </summary>
    [Flags]
    public enum LookupCachingMode
    {
        /// <summary>
        /// No caching.
        /// </summary>
        None = 0,

        /// <summary>
        /// VLOOKUP tables are cached.
        /// </summary>
        VLOOKUP = 1,

        /// <summary>
        /// HLOOKUP tables are cached.
        /// </summary>
        HLOOKUP = 2,

        /// <summary>
        /// Both VLOOKUP and HLOOKUP tables are cached.
        /// </summary>
        Both = 4,

        /// <summary>
        /// Exact matches are looked up through a dictionary of the cached values.
        /// </summary>
        OptimizeForMatches = 8
    }
}
