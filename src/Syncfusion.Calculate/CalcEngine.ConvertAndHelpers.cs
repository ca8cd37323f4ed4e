/*
 * Formula helpers for the calculation engine: a unit conversion that scales a number by table
 * factors, net present value, matrix inversion through cofactors, normal, chi-squared and
 * correlation statistics, Chebyshev recurrence steps, and text tests that classify range
 * references. ComputeConversion and ComputeNpv both take the raw argument text, split it with
 * quoted commas kept together, and resolve each argument through GetValueFromArg before returning
 * the result as text. Matrix inversion runs Cofactor, which takes the Determinant of each minor,
 * and then Inverse, which transposes the cofactors and divides them by the Determinant of the
 * whole matrix. Engine state used here includes the lookup cache lookupTables and its caching
 * mode, the cached sorted sheet names, the native format list and the reloadable error string
 * list.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Linq;
#endregion

namespace Syncfusion.Calculate
{
    public partial class CalcEngine : IDisposable
    {
        /// <summary>
        /// Performs unit and currency conversions in calculations.
        /// </summary>
        /// <param name="argList">Argument list</param>
        /// <returns>Unit or currency conversions.</returns>
        public string ComputeConversion(string argList)
        {
            //Declaring local variables
            string unitvalue = null;
            string fromunit = null;
            string toUnit = null;
            // factor2 holds the to-unit's factor string and, like unitvalue, stays null when no
            // row matches; the null check after both scans depends on that.
            string factor2 = null;
            // args[0] is the number, args[1] the from-unit and args[2] the to-unit, so fewer than
            // three arguments makes the indexing below throw.
            string[] args = SplitArgsPreservingQuotedCommas(argList);

            //Retriving the arguments from the function
            string numexpr = GetValueFromArg(args[0]);
            // Quote marks are stripped so a quoted number still parses; this number is later read
            // with double.Parse in the current culture, unlike the table factors.
            numexpr = numexpr.Replace(TIC, "");
            //Getting from unit to convert
            fromunit = GetValueFromArg(args[1]);

            //Getting To unit to convert
            toUnit = GetValueFromArg(args[2]);
            // Symbols are compared by exact, case-sensitive string equality, so the quotes must be
            // gone first; a symbol such as km is not split into prefix and unit and matches only a
            // row with exactly that symbol.
            fromunit = fromunit.Replace(TIC, ""); toUnit = toUnit.Replace(TIC, ""); //To assign the unit values in the form of array
            // Each row holds a name, the symbol users type, a category and, as a string, the
            // factor that turns one of that unit into its category's base unit (a base unit has
            // factor 1). Rows of category Measurement carry prefix multipliers and match only on
            // their own.
            string[,] unit = new string[,]{ 
                    {"a.u. of action", "Ä§", "action", "1.05457168181818E-34" },
                    {"a.u. of charge", "e", "electric_charge", "1.60217653141414E-19" },
                    {"a.u. of energy", "Eh", "energy", "4.35974417757576E-18" },
                    {"a.u. of length", "aâ‚€", "length", "5.29177210818182E-11" },
                    {"a.u. of mass", "mâ‚", "mass", "9.10938261616162E-31" },
                    {"a.u. of time", "Ä§/Eh", "time", "2.41888432650516E-17" },
                    {"admiralty knot", "admkn", "speed", "0.514773333" },
                    {"ampere", "A", "electric_current", "1" },
                    {"ampere per meter", "A/m", "magnetic_field_intensity", "1" },
                    {"Ã¥ngstrÃ¶m", "Ã…", "length", "1E-10" },
                    {"are", "ar", "area", "100" },
                    {"astronomical unit", "ua", "length", "1.49597870691667E+11" },
                    {"bar", "bar", "pressure", "100000" },
                    {"barn", "b", "area", "1E-28" },
                    {"becquerel", "Bq", "radioactivity", "1" },
                    {"bit", "bit", "information", "1" },
                    {"btu", "BTU", "energy", "1055.05585262" },
                    {"byte", "byte", "information", "8" },
                    {"candela", "cd", "luminous_intensity", "1" },
                    {"candela per square metre", "cd/mÂ²", "luminance", "1" },
                    {"coulomb", "C", "electric_charge", "1" },
                    {"cubic Ã¥ngstrÃ¶m", "ang3", "volume", "1E-30" },
                    {"cubic foot", "ft3", "volume", "0.028316846592" },
                    {"cubic inch", "in3", "volume", "0.000016387064" },
                    {"cubic light-year", "ly3", "volume", "8.46786664623715E+47" },
                    {"cubic metre", "mÂ³", "volume", "1" },
                    {"cubic mile", "mi3", "volume", "4168181825.44058" },
                    {"cubic nautical mile", "Nmi3", "volume", "6352182208" },
                    {"cubic Pica", "Pica3", "volume", "4.39039566186557E-11" },
                    {"cubic yard", "yd3", "volume", "0.764554857984" },
                    {"cup", "cup", "volume", "0.0002365882365" },
                    {"dalton", "Da", "mass", "1.66053886282828E-27" },
                    {"day", "d", "time", "86400" },
                    {"degree", "Â°", "angle", "0.0174532925199433" },
                    {"degrees Rankine", "Rank", "temperature", "0.555555555555556" },
                    {"dyne", "dyn", "force", "0.00001" },
                    {"electronvolt", "eV", "energy", "1.60217656514141E-19" },
                    {"ell", "ell", "length", "1.143" },
                    {"erg", "erg", "energy", "1E-07" },
                    {"farad", "F", "electric_capacitance", "1" },
                    {"fluid ounce", "oz", "volume", "0.0000295735295625" },
                    {"foot", "ft", "length", "0.3048" },
                    {"foot-pound", "flb", "energy", "1.3558179483314" },
                    {"gal", "Gal", "acceleration", "0.01" },
                    {"gallon", "gal", "volume", "0.003785411784" },
                    {"gauss", "G", "magnetic_flux_density", "1" },
                    {"grain", "grain", "mass", "0.0000647989" },
                    {"gram", "g", "mass", "0.001" },
                    {"gray", "Gy", "absorbed_dose", "1" },
                    {"gross registered ton", "GRT", "volume", "2.8316846592" },
                    {"hectare", "ha", "area", "10000" },
                    {"henry", "H", "inductance", "1" },
                    {"hertz", "Hz", "frequency", "1" },
                    {"horsepower", "HP", "power", "745.69987158227" },
                    {"horsepower-hour", "HPh", "energy", "2684519.538" },
                    {"hour", "h", "time", "3600" },
                    {"imperial gallon (U.K.)", "uk_gal", "volume", "0.00454609" },
                    {"imperial hundredweight", "lcwt", "mass", "50.802345" },
                    {"imperial quart (U.K)", "uk_qt", "volume", "0.0011365225" },
                    {"imperial ton", "brton", "mass", "1016.046909" },
                    {"inch", "in", "length", "0.0254" },
                    {"international acre", "uk_acre", "area", "4046.8564224" },
                    {"IT calorie", "cal", "energy", "4.1868" },
                    {"joule", "J", "energy", "1" },
                    {"katal", "kat", "catalytic_activity", "1" },
                    {"kelvin", "K", "temperature", "1" },
                    {"kilogram", "kg", "mass", "1" },
                    {"knot", "kn", "speed", "0.514444444444444" },
                    {"light-year", "ly", "length", "9460730472580800" },
                    {"litre", "L", "volume", "0.001" },
                    {"lumen", "lm", "luminous_flux", "1" },
                    {"lux", "lx", "illuminance", "1" },
                    {"maxwell", "Mx", "magnetic_flux", "1E-08" },
                    {"measurement ton", "MTON", "volume", "1.13267386368" },
                    {"meter per hour", "m/h", "speed", "0.00027777777777778" },
                    {"meter per second", "m/s", "speed", "1" },
                    {"meter per second squared", "mâ‹…sâ\u0081»Â²", "acceleration", "1" },
                    {"parsec", "pc", "length", "30856775814671900" },
                    {"meter squared per second", "mÂ²/s", "kinematic_viscosity", "1" },
                    {"metre", "m", "length", "1" },
                    {"miles per hour", "mph", "speed", "0.44704" },
                    {"millimetre of mercury", "mmHg", "pressure", "133.322" },
                    {"minute", "â€²", "angle", "0.000290888208665722" },
                    {"minute", "min", "time", "60" },
                    {"modern teaspoon", "tspm", "volume", "0.000005" },
                    {"mole", "mol", "amount_of_substance", "1" },
                    {"morgen", "Morgen", "area", "2500" },
                    {"n.u. of action", "Ä§", "action", "1.05457168181818E-34" },
                    {"n.u. of mass", "mâ‚‘", "mass", "9.10938261616162E-31" },
                    {"n.u. of speed", "câ‚€", "speed", "299792458" },
                    {"n.u. of time", "Ä§/(meâ‹…câ‚€Â²)", "time", "1.28808866778687E-21" },
                    {"nautical mile", "M", "length", "1852" },
                    {"newton", "N", "force", "1" },
                    {"Å“rsted", "Oe ", "magnetic_field_intensity", "79.5774715459477" },
                    {"ohm", "Î©", "electric_resistance", "1" },
                    {"ounce mass", "ozm", "mass", "0.028349523125" },
                    {"pascal", "Pa", "pressure", "1" },
                    {"pascal second", "Paâ‹…s", "dynamic_viscosity", "1" },
                    {"pferdestÃ¤rke", "PS", "power", "735.49875" },
                    {"phot", "ph", "illuminance", "0.0001" },
                    {"pica (1/6 inch)", "pica", "length", "0.00423333333333333" },
                    {"pica (1/72 inch)", "Pica", "length", "0.00035277777777778" },
                    {"poise", "P", "dynamic_viscosity", "0.1" },
                    {"pond", "pond", "force", "0.00980665" },
                    {"pound force", "lbf", "force", "4.4482216152605" },
                    {"pound mass", "lbm", "mass", "0.45359237" },
                    {"quart", "qt", "volume", "0.000946352946" },
                    {"radian", "rad", "angle", "1" },
                    {"second", "â€³", "angle", "0.00000484813681109536" },
                    {"second", "s", "time", "1" },
                    {"short hundredweight", "cwt", "mass", "45.359237" },
                    {"siemens", "S", "electrical_conductance", "1" },
                    {"sievert", "Sv", "equivalent_dose", "1" },
                    {"slug", "sg", "mass", "14.59390294" },
                    {"square Ã¥ngstrÃ¶m", "ang2", "area", "1E-20" },
                    {"square foot", "ft2", "area", "0.09290304" },
                    {"square inch", "in2", "area", "0.00064516" },
                    {"square light-year", "ly2", "area", "8.95054210748189E+31" },
                    {"square meter", "mÂ²", "area", "1" },
                    {"square mile", "mi2", "area", "2589988.110336" },
                    {"square nautical mile", "Nmi2", "area", "3429904" },
                    {"square Pica", "Pica2", "area", "1.24452160493827E-07" },
                    {"square yard", "yd2", "area", "0.83612736" },
                    {"statute mile", "mi", "length", "1609.344" },
                    {"steradian", "sr", "solid_angle", "1" },
                    {"stilb", "sb", "luminance", "0.0001" },
                    {"stokes", "St", "kinematic_viscosity", "0.0001" },
                    {"stone", "stone", "mass", "6.35029318" },
                    {"tablespoon", "tbs", "volume", "0.0000147868" },
                    {"teaspoon", "tsp", "volume", "0.00000492892" },
                    {"tesla", "T", "magnetic_flux_density", "1" },
                    {"thermodynamic calorie", "c", "energy", "4.184" },
                    {"ton", "ton", "mass", "907.18474" },
                    {"tonne", "t", "mass", "1000" },
                    {"U.K. pint", "uk_pt", "volume", "0.00056826125" },
                    {"U.S. bushel", "bushel", "volume", "0.03523907" },
                    {"U.S. oil barrel", "barrel", "volume", "0.158987295" },
                    {"U.S. pint", "pt", "volume", "0.000473176473" },
                    {"U.S. survey mile", "survey_mi", "length", "1609.347219" },
                    {"U.S. survey/statute acre", "us_acre", "area", "4046.87261" },
                    {"volt", "V", "voltage", "1" },
                    {"watt", "W", "power", "1" },
                    {"watt-hour", "Wh", "energy", "3600" },
                    {"weber", "Wb", "magnetic_flux", "1" },
                    {"yard", "yd", "length", "0.9144" },
                    {"year", "yr", "time", "31557600" },
                    {"yotta", "Y", "Measurement", "1E+24" },
                    {"zetta", "Z", "Measurement", "1E+21" },
                    {"exa", "E", "Measurement", "1E+18" },
                    {"peta", "P", "Measurement", "1E+15" },
                    {"tera", "T", "Measurement", "1E+12" },
                    {"giga", "G", "Measurement", "1E+09" },
                    {"mega", "M", "Measurement", "1E+06" },
                    {"kilo", "k", "Measurement", "1E+03" },
                    {"hecto", "h", "Measurement", "1E+02" },
                    {"dekao", "e", "Measurement", "1E+01" },
                    {"deci", "d", "Measurement", "1E-01" },
                    {"centi", "c", "Measurement", "1E-02" },
                    {"micro", "u", "Measurement", "1E-06" },
                    {"nano", "n", "Measurement", "1E-09" },
                    {"pico", "p", "Measurement", "1E-12" },
                    {"femto", "f", "Measurement", "1E-15" },
                    {"atto", "a", "Measurement", "1E-18" },
                    {"zepto", "z", "Measurement", "1E-21" },
                    {"yocto", "y", "Measurement", "1E-24" }
                };
            // Scans every row and keeps the first match, so when a symbol appears twice (for
            // example "T" for tesla and tera, "G" for gauss and giga, "M" for nautical mile and
            // mega, "P" for poise and peta) the earlier unit row wins. The bound 165 must be kept
            // equal to the number of rows in the table.
            for (int j = 0; j < 165; j++)
            {
                
                // The unitvalue == null test keeps the first factor once found; the loop still
                // runs to the end instead of breaking.
                if (unitvalue == null && unit[j, 1] == fromunit)
                {
                    unitvalue = unit[j, 3];
                }
            }
            // Same first-match rule as the from-unit scan. The category column is never compared,
            // so units of different kinds (say length and time) still convert by their factors.
            for (int k = 0; k < 165; k++)
            {
                // For example toUnit "in" stops on the inch row and sets factor2 to "0.0254".
                if (factor2 == null && unit[k, 1] == toUnit)
                {
                    factor2 = unit[k, 3];
                }
            }
            if (unitvalue == null || factor2 == null)
            {
                // An unknown symbol on either side yields the first entry of ErrorStrings instead
                // of throwing.
                return ErrorStrings[0].ToString();
            }
            else
            {
                //To convert fahrenheit, celsius and kelvin
                if (fromunit == "F" && toUnit == "C")
                {
                    // F and C both pass the table scans, matching the farad and coulomb rows, so
                    // the temperature pairs must be caught here by symbol before the factor path;
                    // 212 F gives (212 − 32) · 5/9 = 100.
                    double result = (double.Parse(numexpr) - 32) * (0.5555555555555556);
                    return result.ToString();
                }
                else if (fromunit == "C" && toUnit == "F")
                {
                    // Reverse of the branch above: 100 C gives 100 · 1.8 + 32 = 212. Both results
                    // are formatted with the current culture.
                    double result = (double.Parse(numexpr) * 1.8 + 32);
                    return result.ToString();
                }
                else
                {
                    //To perform unit conversions
                        double result = (double.Parse(numexpr) * double.Parse(unitvalue, CultureInfo.InvariantCulture)) / double.Parse(factor2, CultureInfo.InvariantCulture);
                        // The value is scaled to base units and then into the target unit. For
                        // example, 2 ft to in gives 2*0.3048/0.0254 = 24. The factor strings are
                        // parsed with the invariant culture so they read as written.
                        return result.ToString();
                }
            }
        }
       /// <summary>
        ///   Starts the Chebyshev recurrence with the first expansion coefficient.
        /// </summary>
        /// <param name="c">Expansion coefficient</param>
        /// <param name="b0">b0</param>
        /// <param name="b1">b1</param>
        /// <param name="b2">b2</param>
        private static void besselmfirstcheb(double c, ref double b0, ref double b1, ref double b2)
        {
            // Seeds the recurrence: b0 takes the first coefficient and the older terms are zeroed,
            // so the first besselmnextcheb step starts from b1 = c, b2 = 0.
            b0 = c;
            b1 = 0.0;
            b2 = 0.0;
        }

        /// <summary>
        ///   Advances the Chebyshev recurrence by the next expansion coefficient.
        /// </summary>
        /// <param name="x">xvalue</param>
        /// <param name="c">Expansion coefficient</param>
        /// <param name="b0">b0</param>
        /// <param name="b1">b1</param>
        /// <param name="b2">b2</param>
        private static void besselmnextcheb(double x, double c, ref double b0, ref double b1, ref double b2)
        {
            // Shifts the window before computing the new term; with b0 = c0 after the first call,
            // one step with c1 gives b0 = x·c0 + c1.
            b2 = b1;
            b1 = b0;
            b0 = x * b1 - b2 + c;
        }

        /// <summary>
        /// Same start as besselmfirstcheb, seeding a separate recurrence that is advanced by
        /// besselm1nextcheb with the same three-term state.
        /// </summary>
        private static void besselm1firstcheb(double c, ref double b0, ref double b1, ref double b2)
        {
            b0 = c;
            b1 = 0.0;
            b2 = 0.0;
        }

        /// <summary>
        /// Same step as besselmnextcheb: b2 and b1 move down one place, then b0 = x·b1 − b2 + c.
        /// </summary>
        private static void besselm1nextcheb(double x, double c, ref double b0, ref double b1, ref double b2)
        {
            b2 = b1;
            b1 = b0;
            b0 = x * b1 - b2 + c;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use dates in calculations.
        /// </summary>        
        public bool UseDatesInCalculations
        {
            get { return useDatesInCalcs; }
            set { useDatesInCalcs = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to rethrow parse exceptions raised while evaluating a formula.
        /// </summary>        
        public bool RethrowParseExceptions
        {
            get { return rethrowExceptions; }
            set { rethrowExceptions = value; }
        }

        private List<string> NativeFormats
        {
            get
            {
                // Built on first read and then reused, so every caller gets the same list instance
                // and any change made through it stays on the engine.
                if (this.nativeFormats == null)
                {
                    this.nativeFormats = new List<string>() {
                        "[DBNUM1]",
                        "[DBNUM2]",
                        "[DBNUM3]",
                        "[DBNUM4]"
                    };
                }
                return this.nativeFormats;
            }
        }
        private List<Object> SortedSheetNames
        {
            get
            {
                // The sorted list is cached and built again whenever it no longer holds the
                // family's sheet names as they are now: a sheet registered, unregistered or
                // renamed through any engine of the family.
                var sheetFamily = GetSheetFamilyItem(grid);
                // A count check alone would miss a rename, so the Keys.Any test also rebuilds when
                // a current name is absent from the cached list. When the family or its map is
                // null, the previous list, possibly null, is returned unchanged.
                if (sheetFamily != null && sheetFamily.SheetNameToToken != null && (this.sortedSheetNames == null
                    || this.sortedSheetNames.Count != sheetFamily.SheetNameToToken.Count
                    || sheetFamily.SheetNameToToken.Keys.Any(name => !this.sortedSheetNames.Contains(name))))
                {
                    var sheetNames = new string[sheetFamily.SheetNameToToken.Keys.Count];
                    // The keys are copied into a fresh array so the cached list is separate from
                    // the dictionary, and that list is then sorted with LenComparer.
                    sheetFamily.SheetNameToToken.Keys.CopyTo(sheetNames, 0);
                    sortedSheetNames = new List<Object>(sheetNames);
                    sortedSheetNames.Sort(new CalcEngine.LenComparer());
                }
                return sortedSheetNames;
            }
        }
        internal bool IsOptimizedMatchesEnabled()
        {
            // A bit test on the flags value: true when any bit of OptimizeForMatches is set in
            // enableLookupTableCaching, whatever the other bits are.
            return (this.enableLookupTableCaching & LookupCachingMode.OptimizeForMatches) != 0;
        }

        internal bool IsVLookupCachingEnabled()
        {
            // True when the mode shares any bit with Both or with VLOOKUP; IsHLookupCachingEnabled
            // mirrors this for HLOOKUP, and IsLookupCachingEnabled is true whenever either of them
            // would be.
            return ((this.enableLookupTableCaching & LookupCachingMode.Both) != 0 ||
                ((this.enableLookupTableCaching & LookupCachingMode.VLOOKUP) != 0));
        }

        internal bool IsHLookupCachingEnabled()
        {
            return ((this.enableLookupTableCaching & LookupCachingMode.Both) != 0 ||
                (this.enableLookupTableCaching & LookupCachingMode.HLOOKUP) != 0);
        }

        internal bool IsLookupCachingEnabled()
        {
            return ((this.enableLookupTableCaching & LookupCachingMode.Both) != 0 ||
                (this.enableLookupTableCaching & LookupCachingMode.VLOOKUP) != 0 ||
                (this.enableLookupTableCaching & LookupCachingMode.HLOOKUP) != 0);
        }

        /// <summary>
        /// The setter stores the mode as given and clears nothing; the Is...Enabled checks read the
        /// field on every call, so a change shows in the next check.
        /// </summary>
        public LookupCachingMode EnableLookupTableCaching
        {
            get { return enableLookupTableCaching; }
            set { enableLookupTableCaching = value; }
        }

        /// <summary>
        /// Clears lookup cache for all worksheets
        /// </summary>
        public void LookupCachingClearAll()
        {            
            // Creates the dictionary if it is missing, so lookupTables is never null after this
            // call, and then empties it.
            if (this.lookupTables == null)
            {
                this.lookupTables = new Dictionary<string, CalcEngine.LookUps>();
            }
            
            this.lookupTables.Clear();
        }        
        
        /// <summary>
        /// Clears lookup cache for given worksheet
        /// </summary>
        public void LookupCachingClearSheet(ICalcData grd)
        {
            // With no cache yet there is nothing to remove; an empty dictionary is created so
            // later code can use it directly.
            if (this.lookupTables == null)
            {
                this.lookupTables = new Dictionary<string, CalcEngine.LookUps>();
                return;
            }
            // Cache keys for a sheet end with an underscore and the grid's hash code, for example
            // _42 for a grid whose GetHashCode returns 42.
            string keyPattern = string.Format("_{0}", grd.GetHashCode());
            // Matching keys are gathered first and removed in a second loop, since removing from a
            // Dictionary while enumerating its Keys throws InvalidOperationException.
            List<string> toRemove = new List<string>();
            foreach (string key in this.lookupTables.Keys)
            {
                if (key.EndsWith(keyPattern)) toRemove.Add(key);
            }
            foreach (string key in toRemove)
            {
                this.lookupTables.Remove(key);
            }
        }

        /// <summary>
        /// Markes the parse argument separator in quotes.
        /// </summary>
        /// <param name="args">Argument list</param>
        void MarkParseArgumentSeparatorInQuotes(ref string args)
        {
            // With no separator in the text there is nothing to mark, and the string is left
            // untouched.
            if (args.IndexOf(CalcEngine.ParseArgumentSeparator) == -1) return;

            // marks the comma in quotes
            bool inQuotes = false;
            // use string builder to mark 
            System.Text.StringBuilder newArgs = new System.Text.StringBuilder(args.Length);
            for (int i = 0; i < args.Length; i++)
            {
                // Each quote character flips the state and is kept; after an unmatched quote,
                // every later separator is treated as quoted and marked.
                if (args[i] == TIC[0])
                {
                    inQuotes = !inQuotes;
                    newArgs.Append(args[i]);
                }
                else if (args[i] == CalcEngine.ParseArgumentSeparator && inQuotes)
                {
                    // marks the comma in quotes
                    newArgs.Append(MarkerParseChar);
                }
                else
                {
                    newArgs.Append(args[i]);
                }
            }
            // With ',' as the separator, a,"b,c" becomes a,"b<MarkerParseChar>c": only the comma
            // inside the quotes is replaced, so the separators that remain fall only between
            // arguments.
            args = newArgs.ToString();
        }

        /// <summary>
        /// Reloads the error strings.
        /// </summary>
        public void ReloadErrorStrings()
        {
            // The list is created if missing and refilled in place, so any holder of the same list
            // instance sees the reloaded strings.
            if (this.formulaErrorStrings == null)
                this.formulaErrorStrings = new List<Object>();
            formulaErrorStrings.Clear();
            formulaErrorStrings.AddRange(FormulaErrorStrings);
        }


        /// <summary>
        /// Gets the sheet token from reference.
        /// </summary>
        /// <param name="r">The string r.</param>
        private string GetSheetTokenFromReference(string r)
        {
            String sheetToken = String.Empty;
            // References of two characters or fewer, or not starting with '!', have no sheet token
            // and yield String.Empty.
            if (r.Length > 2)
            {
                if (r[0] == '!')
                {
                    int i = 1;
                    sheetToken = '!'.ToString();
                    // Collects characters up to the next '!' and closes the token with one, so
                    // "!2!A1" gives "!2!". With no second '!', the whole text plus a trailing '!'
                    // is returned.
                    for (; i < r.Length && r[i] != '!'; i++)
                    {
                        sheetToken = sheetToken + r[i].ToString();
                    }
                    sheetToken += "!";
                }
            }
            return sheetToken;
        }

        public int GetSheetID(ICalcData grd)
        {
            // Returns 0 when modelToSheetID is null or when its entry for the engine's grid field,
            // not grd, is null.
            if (modelToSheetID == null || modelToSheetID[grid] == null) return 0;

            var sheetFamily = GetSheetFamilyItem(grd);
            if (sheetFamily != null && sheetFamily.SheetNameToParentObject != null && sheetFamily.SheetNameToParentObject.Count > 0)
            {
                // The token of grd, such as "!3!", is stripped of '!' and parsed as a number,
                // giving sheet ID 3. A family without parent objects, or a token that is not a
                // number, falls through to -1.
                string key = sheetFamily.ParentObjectToToken[grd] as string;
                key = key.Replace("!", string.Empty);
                double s;
                if (double.TryParse(key, System.Globalization.NumberStyles.Any, null, out s))
                {
                    return (int)s;
                }
            }

            //In other case, return default value
            return -1;
        }     
       
        private double Determinant(double[,] a, int k)
              {
            
            // Expands along row 0: for each column u, the minor b drops row 0 and column u, and s
            // alternates the sign of each term. For [[a,b],[c,d]] this gives a·d − b·c. The
            // recursion visits k! paths, so the cost grows factorially with the order.
            double s = 1, det = 0;
            int i, j, n;
            // b is allocated k×k, but only its top-left (k−1)×(k−1) part is filled and passed on
            // with order k−1.
            double[,] b = new double[k, k];

                  // A 1×1 matrix is its own determinant and ends the recursion; for k = 0 the loop
                  // below never runs and 0 is returned.
                  if (k == 1)
                  {
                      return (a[0, 0]);
                  }

                  else
                  {
                      det = 0;
                      for (int u = 0; u < k; u++)
                      {
                          // n and j are the write row and column in the minor; j wraps to 0 after
                          // column k−2, the last column of a (k−1)-wide minor, and n moves down a
                          // row.
                          n = 0;
                          j = 0;
                          for (i = 0; i < k; i++)
                          {
                              for (int v = 0; v < k; v++)
                              {
                                  // Zeroing b[i, v] touches row i, which is only written on the
                                  // next pass of i because rows are filled one behind at n = i −
                                  // 1, so no filled entry is lost.
                                  b[i, v] = 0;
                                  if ((i != 0) && (v != u))
                                  {
                                      b[n, j] = a[i, v];

                                      if (j < (k - 2))
                                          j++;
                                      else
                                      {
                                          j = 0;
                                          n++;
                                      }
                                  }
                              }
                          }
                          det = det + s * (a[0, u] * (Determinant(b, k - 1)));
                          s = -1 * s;
                      }
                  }

                  return (det);
              }

        private double NormalProbabilityDensity(double x, double mean, double standardDeviation)
        {
            double z;
            z = (x - mean) / standardDeviation;
            // Gaussian density: at x = mean, z is 0 and the value is 1/(σ√(2π)), about 0.3989 for
            // σ = 1. A σ of 0 gives a non-finite double rather than an exception.
            return ((1 / (standardDeviation * Math.Sqrt(2 * Math.PI))) * (Math.Exp(-0.5 * z * z)));
        }

        /// <summary>
        /// Calculates cofactor of the input matrix
        /// </summary>
        /// <param name="num">Input Matrix</param>
        /// <param name="f">Order of the Matrix</param>
        /// <param name="inverse">Inverse Matrix</param>
              private Boolean Cofactor(double[,] num, int f,out double[,] inverse)
              {
                  // r equals f; the minor b is allocated r×r but filled only as (f−1)×(f−1), the
                  // order then passed to Determinant.
                  int r = int.Parse(f.ToString());
                  double[,] b=new double[r,r];
                  double[,] cofac=new double[r,r];
                inverse = new double[r,r];
                  int p, q, m, n, i, j;
                  for (q=0;q<f;q++)
                  {
                      for (p = 0; p < f; p++)
                      {
                          m = 0;
                          n = 0;
                          for (i = 0; i < f; i++)
                          {
                              for (j = 0; j < f; j++)
                              {
                                  // Copies every entry outside row q and column p, row by row,
                                  // with n wrapping after column f−2 just as in Determinant.
                                  if (i != q && j != p)
                                  {
                                      b[m, n] = num[i, j];
                                      if (n < (f - 2))
                                          n++;
                                      else
                                      {
                                          n = 0;
                                          m++;
                                      }
                                  }
                              }
                          }


                          // Each cofactor is (−1)^(q+p) times the determinant of its minor; for
                          // [[1,2],[3,4]] the cofactors are [[4,−3],[−2,1]].
                          cofac[q, p] = double.Parse(Math.Pow(-1, (q + p)).ToString()) * (Determinant(b,f-1));
                      }
                  }
                  //Finding Transpose of cofac
                return Inverse(num,cofac,f,out inverse);
              }

        /// <summary>
        /// Calculates inverse of the input matrix
        /// </summary>
        /// <param name="num">Input matrix</param>
        /// <param name="fac">Cofactor matrix</param>
        /// <param name="r">order of the matrix</param>
              private bool Inverse(double[,] num,double[,] fac,int r, out double[,] inverse)
              {
                  int i, j;
                  int count = int.Parse(r.ToString());
                  double[,] b=new double[count,count];
                  inverse = new double[count,count];
                  try
                  {
                      for (i = 0; i < r; i++)
                      {
                          for (j = 0; j < r; j++)
                          {
                              // b is the transpose of the cofactor matrix; continuing the 2×2
                              // example, it is [[4,−2],[−3,1]].
                              b[i, j] = fac[j, i];
                          }
                      }
                      // The determinant of num is computed again from scratch, at the same
                      // factorial cost as each minor.
                      double d = Determinant(num, r);
                      
                      for (i = 0; i < r; i++)
                      {
                          for (j = 0; j < r; j++)
                          {
                              // Dividing the example adjugate by det −2 gives [[−2,1],[1.5,−0.5]].
                              // A zero determinant raises nothing here, since double division
                              // yields infinities or NaN, so true is still returned.
                              inverse[i, j] = b[i, j] / d;
                          }
                      }
                      return true;
                  }
                  catch
                  {
                      // Any exception inside the loops, such as an index outside the arrays,
                      // becomes false, with inverse left as allocated.
                      return false;
                  }

              }

        /// <summary>
        /// Determines whether the expression is date or not.
        /// </summary>
        /// <param name="o">
        /// The expression.
        /// </param>
        /// <param name="date">
        /// Date out value.
        /// </param>
        /// <returns>
        /// A <see cref="bool"/> value indicating the validity of the expression as date.
        /// </returns>
        bool IsDate(object o, out DateTime date)
        {
            // date is preset so it holds a value even if parsing fails. Text is parsed with the
            // current culture, and dates before dateTime1900 count as non-dates.
            date = dateTime1900;
            return DateTime.TryParse(o.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date) && date >= dateTime1900;
        }

        /// <summary>
        /// Check whether the given arg is valid range.
        /// </summary>
        /// <param name="range">Range to check</param>
        /// <returns>True if valid range</returns>
        internal bool IsRange(string range)
        {
            bool isRange = false;
            int index = range.IndexOf(':');
            double start = 0, end = 0;
         
            // First pass handles the cell-to-cell form and needs at least two characters on each
            // side of the colon. Tracing A1:B2: walking left from the colon passes digit 1 and
            // letter A and reaches the start, so the left side is valid; on the right, letter B
            // and digit 2 run to the end, so isRange becomes true.
            if ((index > 1) && (index < range.Length - 2))
            {
                int i0 = index - 1;
                if (char.IsDigit(range[i0]))
                {
                    bool seemsValid = false;
                    --i0;
                    // Walks left over the row digits, then over the column letters and an optional
                    // '$'.
                    for (; i0 > 0 && char.IsDigit(range[i0]); i0--)
                    {
                        //Skip the prev characters, if its an digit
                    }

                    if (char.IsLetter(range[i0]))
                    {
                        --i0;
                        for (; i0 >= 0 && char.IsLetter(range[i0]); --i0)
                        {
                            //Skip the prev characters, if its a letter
                        }

                        if (i0 > -1 && range[i0] == '$')
                        {
                            --i0;
                        }

                        // The cell reference must begin the string or follow a '!' that closes a
                        // sheet prefix.
                        if (i0 < 0 || i0 == 0)
                        {
                            seemsValid = true;
                        }
                        else if (range[i0] == '!')
                        {
                            
                            // i0 steps past the '!'. If the character there is CHARTIC, the prefix
                            // is a quoted name and is valid only when the last CHARTIC before that
                            // closing one sits at index 0.
                            if (i0-- > 1 && range[i0] == CHARTIC)
                            {
                                seemsValid = (range.Substring(0, i0 - 1).LastIndexOf(CHARTIC) == 0);
                            }
                            else if (i0 > 0 && char.IsDigit(range[i0]))
                            {
                                // With a digit before the '!', a prefix containing both '[' and
                                // ']' must have its last '!' at index 3; otherwise the last '!'
                                // must be at index 0, as in !2!A1:B2.
                                if (range.Substring(0, i0).Contains("[") && range.Substring(0, i0).Contains("]"))
                                    seemsValid = (range.Substring(0, i0).LastIndexOf('!') == 3);
                                else
                                    seemsValid = (range.Substring(0, i0).LastIndexOf('!') == 0);
                            }

                        }
                    }

                    if (seemsValid)
                    {
                        // The right side may repeat a !…! sheet token, which is skipped up to and
                        // past its closing '!'.
                        int i1 = index + 1;
                        if (range[i1] == '!')
                        {
                            ++i1;
                            for (; i1 < range.Length && range[i1] != '!'; i1++)
                            {
                                //loop through and look for the second exclamation mark
                            }

                            if (i1 < range.Length)
                            {
                                i1++;
                            }
                        }

                        // A quoted sheet name after the colon is skipped to just past the next
                        // '!'.
                        if (i1 < range.Length - 6 && range[i1] == CHARTIC)
                        {
                            i1 = range.IndexOf('!', i1 + 1);
                            if (i1 < range.Length - 2)
                            {
                                i1++;
                            }
                        }

                        if (i1 < range.Length - 2 && range[i1] == "$"[0])
                        {
                            ++i1;
                        }

                        // The right side must be letters then digits ending exactly at the end of
                        // the string; any trailing text leaves isRange false.
                        if (char.IsLetter(range[i1]))
                        {
                            for (++i1; i1 < range.Length - 1 && char.IsLetter(range[i1]); ++i1)
                            {
                            }

                            if (char.IsDigit(range[i1]))
                            {
                                for (++i1; i1 < range.Length && char.IsDigit(range[i1]); ++i1)
                                {
                                }
                                isRange = i1 == range.Length;
                            }
                        }
                    }
                }
                
            }

            // Second pass, run only when the first did not match, for whole rows or columns: 1:5
            // parses both sides as numbers and returns true at once, and A:C is accepted when
            // letters fill each side.
            if ((index >= 1) && (index < range.Length - 1) && !(isRange))
            {
                if (char.IsDigit(range[index-1]))
                {
                    int beginIndex = 0;
                    // A leading !n! token is skipped and index is reduced by its length so that
                    // Substring takes just the row number; for !2!1:5, beginIndex is 3 and index
                    // becomes 1, giving "1" and "5".
                    if (range[beginIndex] == '!')
                    {
                        beginIndex = beginIndex + 1;
                        for (; beginIndex < range.Length && range[beginIndex] != '!'; ++beginIndex)
                            ;
                        if (beginIndex < range.Length)
                        {
                            ++beginIndex;
                        }
                        index -= beginIndex;
                    }
                    // Both halves are parsed with the current culture's number rules; a row range
                    // returns true here rather than through isRange.
                    if (double.TryParse(range.Substring(beginIndex, index), out start) && double.TryParse(range.Substring(range.IndexOf(":") + 1), out end))
                    {
                        return true;
                    }
                }
                else if (char.IsLetter(range[index - 1]))
                {
                    // Walks left over the column letters, which must start the string or follow a
                    // '!' with no earlier '!' before it except one at index 0, as in !2!A:C.
                    int i0 = index - 1;
                    bool seemsValid = false;
                    for (; i0 >= 0 && char.IsLetter(range[i0]); --i0)
                    {
                    }

                    if (i0 < 0)
                    {
                        seemsValid = true;
                    }
                    else if (range[i0] == '!')
                    {
                        --i0;
                        for (; i0 >= 0 && range[i0] != '!'; i0--)
                            ;
                        if (i0 <= 0) seemsValid = true;
                    }

                    if (seemsValid)
                    {
                        i0 = index + 1;

                        for (; i0 <= range.Length - 1 && char.IsLetter(range[i0]); ++i0)
                        {
                            //Loop through while the character is present at given position
                        }
                        // The right side must be letters only, up to the end, so A:C3 is rejected
                        // here.
                        isRange = i0 == range.Length;
                    }
                    
                }
            }

            return isRange;
        }
       

       

        /// <summary>
        /// Checks whether the range corresponds to an entire column or row.
        /// </summary>
        internal bool ISColumn(string range)
        {
            bool isColumn = false;
            // Quotes are removed only to find the sheet prefix; when one is found, that prefix and
            // every '$' are stripped from range before the check.
            string sheetPrefix = SheetToken(range.Replace(TIC, string.Empty));
            if (!string.IsNullOrEmpty(sheetPrefix))
                range = range.Replace(sheetPrefix, string.Empty).Replace("$", string.Empty);
            int index = range.IndexOf(':');

            if (index > -1)
            {
                //To check first part of column range
                int i0 = index - 1;
                bool seemsValid = false;
                // The letters before the colon must reach the start, though i0 ending at 0 is also
                // accepted, so a single non-letter first character still passes.
                for (; i0 >= 0 && char.IsLetter(range[i0]); i0--)
                {
                    //loop through until a letter is found at position "i0"
                }
                if ((i0 < 0) || (i0 == 0))
                {
                    seemsValid = true;
                }

                if (seemsValid)
                {
                    //To check second part of column range
                    i0 = index + 1;

                    // The letters after the colon must run to the end: A:C gives true, while A1:C3
                    // gives false because the leftward walk stops at the digit at index 1.
                    if (char.IsLetter(range[i0]))
                    {
                        for (++i0; i0 < range.Length && char.IsLetter(range[i0]); i0++)
                        {
                            //loop through until a letter is found at position "i0"
                        }
                    }
                    isColumn = i0 == range.Length;
                }
            }
            return isColumn;
        }



        /// <summary>
        /// Chi-Squared probability density function 
        /// </summary>
        /// <param name="x">Value at which the density is evaluated</param>
        /// <param name="k">Degrees of freedom</param>
        /// <returns>Probability density</returns>
        public double ChiSquaredProbabilityDensityFunction(double x, int k)
        {
            // Density x^(k/2−1)·e^(−x/2) / (2^(k/2)·Γ(k/2)), taking the gamma value from
            // GammaFunction. For k = 2 the power of x is 0, so the result is
            // e^(−x/2)/(2·GammaFunction(1)).
            double result;
            double gam = GammaFunction(0.5 * k);
            double kvalue = 1 / (Math.Pow(2, 0.5 * k) * gam);
            result = kvalue * Math.Pow(x, 0.5 * k - 1) * Math.Exp(-0.5 * x);

            return result;
        }

        /// <summary>
        /// Standard deviation for the given range
        /// </summary>
        /// <param name="range">An array of values</param>
        /// <returns>Standard deviation</returns>
        private double StdevdotP(double[] range)
        {
            // Population standard deviation: the squared deviations are divided by n, not n − 1.
            // For {2,4,4,4,5,5,7,9} the mean is 5, the squares sum to 32, 32/8 = 4 and the result
            // is 2. An empty array divides 0 by 0 and returns NaN.
            double average = 0.0;
            int n1 = range.GetLength(0);
            double difference = 0;
            double Amplification = 0;
            int deviationCount = 0;
            for (int i = 0; i < n1; i++)
            {
                average += range[i];
            }
            average /= n1;
            for (int i = 0; i < n1; i++)
            {
                difference += Math.Pow((range[i] - average), 2);
                // deviationCount ends equal to n1, since every element is counted.
                deviationCount++;
            }
            Amplification = difference / deviationCount;
            return Math.Sqrt(Amplification);
        }

        /// <summary>
        /// Calculates the Normal Cumulative Distribution Function Inverse
        /// </summary>
        /// <param name="p">Probability</param>
        /// <param name="mean">Mean</param>
        /// <param name="standardDeviation">Standard deviation</param>
        /// <returns>double NormalCumulativeDistributionFunctionInverse</returns>
        private double NormalCumulativeDistributionFunctionInverse(double p, double mean, double standardDeviation)
        {
            double z = 0.0;
            double val = StandardNormalCumulativeDistributionInverse(p);
            // Scales the standard result as z = σ·Φ⁻¹(p) + μ, so p = 0.5 returns the mean, and σ =
            // 2, μ = 10 with p ≈ 0.8413 gives about 12.
            z = (standardDeviation * val) + mean;
            return z;
        }

        /// <summary>
        /// Calculates the inverse of the standard normal cumulative distribution.
        /// </summary>
        /// <param name="p">The probability.</param>
        public double StandardNormalCumulativeDistributionInverse(double p)
        {
            // Input outside [0, 1] throws; the exact ends map to the infinities, and 0.5 maps to 0
            // without evaluating the approximation.
            if (p < 0 || p > 1)
            {
                throw new ArgumentException("Probability must be between 0 and 1");
            }
            if (p == 0)
            {
                return double.NegativeInfinity;
            }
            if (p == 1)
            {
                return double.PositiveInfinity;
            }
            if (p == 0.5)
            {
                return 0;
            }

            double q;
            double r;

            // Piecewise rational approximation: the lower tail below 0.02425 uses q = √(−2 ln p),
            // and the result there is negative.
            if (0 < p && p < 0.02425)
            {
                q = Math.Sqrt(-2 * Math.Log(p));
                r = (((((-0.007784894002430293 * q + -0.3223964580411365) * q + -2.400758277161838) * q + -2.549732539343734) * q + 4.374664141464968) * q + 2.938163982698783) / ((((0.007784695709041462 * q + 0.3224671290700398) * q + 2.445134137142996) * q + 3.754408661907416) * q + 1);
                return r;
            }
            // Central region: q = p − 0.5 appears as a final odd factor, so the result's sign
            // follows p − 0.5 and is negative for p below 0.5.
            if (0.02425 <= p && p <= 0.97575)
            {
                q = p - 0.5;
                double qq = q * q;
                r = (((((-39.69683028665376 * qq + 220.9460984245205) * qq + -275.9285104469687) * qq + 138.357751867269) * qq + -30.66479806614716) * qq + 2.506628277459239) * q / (((((-54.47609879822406 * qq + 161.5858368580409) * qq + -155.6989798598866) * qq + 66.80131188771972) * qq + -13.28068155288572) * qq + 1);
                return r;
            }

            // p > 0.97575
            q = Math.Sqrt(-2 * Math.Log(1 - p));
            // The upper tail applies the lower-tail formula to 1 − p with the sign flipped, by the
            // symmetry Φ⁻¹(p) = −Φ⁻¹(1 − p).
            r = -(((((-0.007784894002430293 * q + -0.3223964580411365) * q + -2.400758277161838) * q + -2.549732539343734) * q + 4.374664141464968) * q + 2.938163982698783) / ((((0.007784695709041462 * q + 0.3224671290700398) * q + 2.445134137142996) * q + 3.754408661907416) * q + 1);
            return r;
        }

        double pearson(double[] x, double[] y, int n)
        {
            double yt, xt, sxyn = 0.0, syy, sxx;
            double avgX = 0.00;
            double avgY = 0.00;
            // count starts at n and drops for each pair where either value is NaN; Double.Equals
            // treats NaN as equal to NaN, so those pairs are skipped in both loops.
            int count = n;
            for (int j = 0; j < n; j++)
            {
                if (!x[j].Equals(Double.NaN) && !y[j].Equals(Double.NaN))
                {
                    avgX += x[j];
                    avgY += y[j];
                }
                else
                    count--;
            }
            // If every pair is skipped, count is 0 and both averages become NaN.
            avgX /= count;
            avgY /= count;
            syy = sxx = 0.0;
            sxyn = 0;
            for (int j = 0; j < n; j++)
            {
                if (!x[j].Equals(Double.NaN) && !y[j].Equals(Double.NaN))
                {
                    xt = x[j] - avgX;
                    yt = y[j] - avgY;
                    sxyn = sxyn + xt * yt;
                    sxx = sxx + xt * xt;
                    syy = syy + yt * yt;
                }
            }
            // r = Σ(dx·dy)/√(Σdx²·Σdy²). For x = {1,2,3} and y = {2,4,6} the sums are 4, 2 and 8,
            // so r = 4/√16 = 1. A constant series makes the denominator 0 and the result NaN.
            return (sxyn) / Math.Sqrt(sxx * syy);
        }

    /// <summary>
    /// Calculates Net present value
    /// </summary>
    /// <param name="argList">Argument list</param>
    /// <returns>Net present value</returns>
    public string ComputeNpv(string argList)
    {
        string[] args = SplitArgsPreservingQuotedCommas(argList);
        // argsCount covers the rate plus the values, so at least one value is required.
        int argsCount = args.GetLength(0);
        // throw if no args passed or if string passed is empty
        if (argsCount < 2 || string.IsNullOrEmpty(argList))
        {
            // With RethrowLibraryComputationExceptions set, the error is thrown as an
            // ArgumentException; otherwise its text is returned.
            if (RethrowLibraryComputationExceptions) throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
            return FormulaErrorStrings[wrong_number_arguments];
        }

        args[0] = GetValueFromArg(args[0]);
        bool boolVal;
        // A TRUE or FALSE rate becomes 1 or 0. If the text still does not parse, TryParse leaves
        // rate at 0 and the values are summed without discounting.
        args[0] = bool.TryParse(args[0], out boolVal) ? Convert.ToInt16(boolVal).ToString(): args[0];
        double rate;
        double.TryParse(args[0], System.Globalization.NumberStyles.Any, null, out rate);
        // denominator holds (1 + rate)^t for the latest counted value, and each numeric value
        // raises t by one. With rate 0.1 and values 110 and 121: 110/1.1 + 121/1.21 = 100 + 100 =
        // 200.
        double result = 0
            , denominator = 1, numValue;
        for (int i = 1; i < argsCount; i++)
        {
            string curArg = args[i];
            if (curArg.IndexOf(':') > -1)
            {
                // A range given as quoted text is rejected with ErrorStrings[1].
                if (curArg.StartsWith(TIC))
                {
                    if (RethrowLibraryComputationExceptions) throw new System.ArgumentException(FormulaErrorStrings[bad_formula]);
                    return ErrorStrings[1].ToString();
                }
                string[] cells = GetCellsFromArgs(curArg);

                foreach (string cell in cells)
                {
                    string strvalue = FormulaErrorStringCheck(cell, FormulaArgumentType.Numbers);
                    // An error value in any cell stops the computation and is returned as it is.
                    if (ErrorStrings.Contains(strvalue)) return strvalue;
                    string value = GetValueFromArg(cell);
                    value = bool.TryParse(value, out boolVal) ? Convert.ToInt16(boolVal).ToString(): value;
                    // Text that is not a number is skipped and uses up no period, so later values
                    // are discounted as if it were absent.
                    if (double.TryParse(value, System.Globalization.NumberStyles.Any, null, out numValue))
                    {
                        denominator *= 1 + rate;
                        result += numValue / denominator;
                    }
                }
            }
            else
            {
                string strvalue = FormulaErrorStringCheck(curArg, FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(strvalue)) return strvalue;

                string curArgValue = GetValueFromArg(curArg);
                curArgValue = bool.TryParse(curArgValue, out boolVal) ? Convert.ToInt16(boolVal).ToString() : curArgValue;
                if (double.TryParse(curArgValue, System.Globalization.NumberStyles.Any, null, out numValue))
                {
                    denominator *= 1 + rate;
                    result += numValue / denominator;
                }
            }
        }
        // The total is formatted with the current culture.
        return result.ToString();
    }
    }
}
