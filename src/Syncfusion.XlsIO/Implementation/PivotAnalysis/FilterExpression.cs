/*
 * Reads and computes small expressions over field values in a single pass, for filtering pivot
 * records and for computed fields. FilterExpression holds a name and a text, and each
 * ComputedValue call builds a private Parser over that text and a resolver that turns names into
 * values. The parser works by recursive descent, from OR (lowest) down through AND, NOT,
 * comparison, + and -, * / %, unary signs and primaries, and computes each operator as soon as
 * both sides are read. FilterHelper runs a list of such filters against one record's resolver.
 * ExpressionPropertyDescriptor exposes an expression as a read-only property of each record,
 * looking up names among the record's own properties first and then among those of the engine held
 * in the static CalculationExtensions.Engine, so its results depend on which engine is set at that
 * moment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// A named expression over field values, such as <c>Amount &gt; 100 AND Region = 'East'</c>: a filter of
    /// the records, a computed field or a formula. It knows numbers, 'text' or "text", true, false, null, field
    /// names (a name with spaces in [brackets]), + - * / %, = == != &lt;&gt; &lt; &gt; &lt;= &gt;=, AND OR NOT
    /// (or &amp;&amp; || !) and parentheses.
    /// </summary>
    public class FilterExpression
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FilterExpression"/> class.
        /// </summary>
        public FilterExpression(string name, string expression)
        {
            Name = name;
            Expression = expression;
        }

        /// <summary>Gets or sets the name of the expression.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the text of the expression.</summary>
        public string Expression { get; set; }

        /// <summary>
        /// Computes the expression with the given values of the names it uses. The result is a double, a
        /// bool (comparisons, AND, OR, NOT), a string or null.
        /// </summary>
        public object ComputedValue(Dictionary<string, double> values)
        {
            // Names resolve lazily, when the parser reaches them. Both sides of AND and OR are
            // always parsed, so an unknown name throws ArgumentException even when the other side
            // already decides the result. A null dictionary makes every name unknown.
            return ComputedValue(delegate(string name)
            {
                double value;
                if (values != null)
                {
                    if (values.TryGetValue(name, out value))
                        return value;
                    // The exact key is tried first, then a case-insensitive scan; with {"Amount":
                    // 5}, "amount" finds 5 by the scan. If several keys differ only by case, the
                    // first one met in enumeration order wins.
                    foreach (KeyValuePair<string, double> pair in values)
                    {
                        if (string.Equals(pair.Key, name, StringComparison.OrdinalIgnoreCase))
                            return pair.Value;
                    }
                }

                throw new ArgumentException("Unknown name '" + name + "' in expression '" + Expression + "'.");
            });
        }

        /// <summary>
        /// Computes the expression; names are looked up through the resolver.
        /// </summary>
        internal object ComputedValue(Func<string, object> resolve)
        {
            // A null text becomes empty, which the parser rejects with a FormatException
            // ("unexpected end") rather than yielding null.
            return new Parser(Expression ?? string.Empty, resolve).Parse();
        }

        /// <summary>
        /// Answers whether a result counts as true: true, or a number other than 0.
        /// </summary>
        internal static bool IsTrue(object result)
        {
            if (result is bool)
                return (bool)result;
            double number;
            // Anything other than a bool counts as true only if SummaryBase.TryGetNumber reads it
            // as a number other than 0; 1 and -2.5 are true, while 0 and null are false.
            return SummaryBase.TryGetNumber(result, out number) && number != 0;
        }

        /// <summary>
        /// Reads and computes an expression in one pass (recursive descent).
        /// </summary>
        private class Parser
        {
            private readonly string text;
            private readonly Func<string, object> resolve;
            /// <summary>
            /// The index of the next unread character. Every parse step shares it and only moves it
            /// forward, so a Parser is good for one Parse call.
            /// </summary>
            private int position;

            public Parser(string text, Func<string, object> resolve)
            {
                this.text = text;
                this.resolve = resolve;
            }

            public object Parse()
            {
                object result = ParseOr();
                SkipSpaces();
                // Only whitespace may follow the top-level expression; "1 2" reads 1 and then
                // fails at the 2. A chained comparison fails the same way.
                if (position < text.Length)
                    throw Error("unexpected '" + text[position] + "'");
                return result;
            }

            private object ParseOr()
            {
                object left = ParseAnd();
                // Because ParseOr calls ParseAnd for each operand, AND binds tighter: "a OR b AND
                // c" is "a OR (b AND c)". After the first operator the running result is a bool.
                while (TakeWord("OR") || Take("||"))
                {
                    object right = ParseAnd();
                    left = IsTrue(left) || IsTrue(right);
                }

                return left;
            }

            private object ParseAnd()
            {
                object left = ParseNot();
                while (TakeWord("AND") || Take("&&"))
                {
                    object right = ParseNot();
                    left = IsTrue(left) && IsTrue(right);
                }

                return left;
            }

            private object ParseNot()
            {
                // A "!" counts as NOT only when it does not start "!=", so "a != b" stays a
                // comparison. NOT recurses, so "NOT NOT x" works. NOT binds looser than
                // comparisons, so "NOT a = 1" is "NOT (a = 1)".
                if (TakeWord("NOT") || (Peek("!") && !Peek("!=") && Take("!")))
                    return !IsTrue(ParseNot());
                return ParseComparison();
            }

            private object ParseComparison()
            {
                object left = ParseAdditive();
                // Two-character operators come before their one-character prefixes, so "<=" is
                // never read as "<" followed by "=". Only one comparison is taken per level, so "a
                // < b < c" fails in Parse at the second "<".
                string[] operators = { "==", "!=", "<>", "<=", ">=", "=", "<", ">" };
                foreach (string op in operators)
                {
                    if (Take(op))
                    {
                        object right = ParseAdditive();
                        // Compare returns a sign. For "Amount > 100" with Amount 150, order is 1
                        // and the result is true.
                        int order = Compare(left, right);
                        switch (op)
                        {
                            case "==":
                            case "=":
                                return order == 0;
                            case "!=":
                            case "<>":
                                return order != 0;
                            case "<=":
                                return order <= 0;
                            case ">=":
                                return order >= 0;
                            case "<":
                                return order < 0;
                            default:
                                return order > 0;
                        }
                    }
                }

                return left;
            }

            private object ParseAdditive()
            {
                object left = ParseMultiplicative();
                while (true)
                {
                    if (Take("+"))
                    {
                        object right = ParseMultiplicative();
                        // If either side is text, + concatenates: 'A' + 1 gives "A1", and a null
                        // side adds nothing. Otherwise both sides go through Number, so true + 1
                        // gives 2.
                        if (left is string || right is string)
                            left = Convert.ToString(left, CultureInfo.CurrentCulture) + Convert.ToString(right, CultureInfo.CurrentCulture);
                        else
                            left = Number(left) + Number(right);
                    }
                    else if (Take("-"))
                    {
                        // The loop makes minus left-associative: 10 - 2 - 3 gives 5, not 11.
                        left = Number(left) - Number(ParseMultiplicative());
                    }
                    else
                    {
                        return left;
                    }
                }
            }

            private object ParseMultiplicative()
            {
                object left = ParseUnary();
                while (true)
                {
                    // These are double operations, so dividing by 0 gives infinity or NaN instead
                    // of throwing, and % is the floating remainder (7 % 2.5 gives 2).
                    if (Take("*"))
                        left = Number(left) * Number(ParseUnary());
                    else if (Take("/"))
                        left = Number(left) / Number(ParseUnary());
                    else if (Take("%"))
                        left = Number(left) % Number(ParseUnary());
                    else
                        return left;
                }
            }

            private object ParseUnary()
            {
                // A sign is checked before a primary, and ParseMultiplicative calls this method,
                // so "2*-3" gives -6 and "- -3" gives 3. Number literals themselves never carry a
                // sign.
                if (Take("-"))
                    return -Number(ParseUnary());
                if (Take("+"))
                    return Number(ParseUnary());
                return ParsePrimary();
            }

            private object ParsePrimary()
            {
                SkipSpaces();
                if (position >= text.Length)
                    throw Error("unexpected end");
                char c = text[position];
                if (c == '(')
                {
                    position++;
                    object inner = ParseOr();
                    if (!Take(")"))
                        throw Error("missing ')'");
                    return inner;
                }

                // Text runs to the next quote of the same kind, with no escapes, so "it's" can be
                // written in double quotes but not in single ones.
                if (c == '\'' || c == '"')
                {
                    int end = text.IndexOf(c, position + 1);
                    if (end < 0)
                        throw Error("unterminated text");
                    string literal = text.Substring(position + 1, end - position - 1);
                    position = end + 1;
                    return literal;
                }

                // A number starts with a digit, or with a dot followed by a digit (".5"). The scan
                // takes digits and dots, plus an optional exponent. Parsing uses the invariant
                // culture, so '.' is always the decimal point, and "1.2.3" throws a plain
                // FormatException from double.Parse.
                if (char.IsDigit(c) || (c == '.' && position + 1 < text.Length && char.IsDigit(text[position + 1])))
                {
                    int start = position;
                    while (position < text.Length && (char.IsDigit(text[position]) || text[position] == '.'))
                        position++;
                    if (position < text.Length && (text[position] == 'e' || text[position] == 'E'))
                    {
                        position++;
                        if (position < text.Length && (text[position] == '+' || text[position] == '-'))
                            position++;
                        while (position < text.Length && char.IsDigit(text[position]))
                            position++;
                    }

                    return double.Parse(text.Substring(start, position - start), NumberStyles.Float, CultureInfo.InvariantCulture);
                }

                // The bracketed text goes to the resolver unchanged, spaces included, and is never
                // checked against keywords, so [true] names a field.
                if (c == '[')
                {
                    int end = text.IndexOf(']', position + 1);
                    if (end < 0)
                        throw Error("missing ']'");
                    string bracketName = text.Substring(position + 1, end - position - 1);
                    position = end + 1;
                    return Value(resolve(bracketName));
                }

                // A bare name may contain letters, digits, '_' and '.'. true, false and null are
                // matched ignoring case before any lookup, so a field named True needs brackets.
                if (char.IsLetter(c) || c == '_')
                {
                    int start = position;
                    while (position < text.Length && (char.IsLetterOrDigit(text[position]) || text[position] == '_' || text[position] == '.'))
                        position++;
                    string name = text.Substring(start, position - start);
                    if (string.Equals(name, "true", StringComparison.OrdinalIgnoreCase))
                        return true;
                    if (string.Equals(name, "false", StringComparison.OrdinalIgnoreCase))
                        return false;
                    if (string.Equals(name, "null", StringComparison.OrdinalIgnoreCase))
                        return null;
                    return Value(resolve(name));
                }

                throw Error("unexpected '" + c + "'");
            }

            /// <summary>
            /// Normalizes resolved values so that operands are only ever null, bool, string,
            /// DateTime or double. DBNull becomes null, numbers become double and any other object
            /// becomes its text.
            /// </summary>
            private static object Value(object value)
            {
                if (value == null || value is DBNull)
                    return null;
                if (value is bool || value is string || value is DateTime)
                    return value;
                double number;
                if (SummaryBase.TryGetNumber(value, out number))
                    return number;
                return value.ToString();
            }

            /// <summary>
            /// Null counts as 0, a bool as 1 or 0, and a DateTime as its OLE Automation date. Text
            /// is parsed in the current culture, so '12' * 2 gives 24, and 'abc' * 2 throws a
            /// FormatException.
            /// </summary>
            private double Number(object value)
            {
                if (value == null)
                    return 0;
                if (value is bool)
                    return (bool)value ? 1 : 0;
                if (value is DateTime)
                    return ((DateTime)value).ToOADate();
                double number;
                if (SummaryBase.TryGetNumber(value, out number))
                    return number;
                if (double.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out number))
                    return number;
                throw Error("'" + value + "' is no number");
            }

            /// <summary>
            /// Null sorts below every value, and two nulls are equal. When text meets a DateTime,
            /// the text is parsed as a date if it can be. Otherwise any text side makes the
            /// comparison an ordinal, case-insensitive text one, so Region = 'east' matches "East",
            /// but 10 &lt; '9' is true because "10" sorts before "9".
            /// </summary>
            private static int Compare(object left, object right)
            {
                if (left == null || right == null)
                    return left == null ? (right == null ? 0 : -1) : 1;
                if (left is string || right is string)
                {
                    if (left is DateTime || right is DateTime)
                    {
                        DateTime date;
                        string other = (left as string) ?? (string)right;
                        if (DateTime.TryParse(other, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                            return left is DateTime ? ((DateTime)left).CompareTo(date) : date.CompareTo((DateTime)right);
                    }

                    return string.Compare(Convert.ToString(left, CultureInfo.CurrentCulture), Convert.ToString(right, CultureInfo.CurrentCulture), StringComparison.OrdinalIgnoreCase);
                }

                if (left is DateTime && right is DateTime)
                    return ((DateTime)left).CompareTo((DateTime)right);
                // Here neither side is text or null. A bool becomes 1 or 0 and a DateTime its OLE
                // Automation date, so a date compares with a number numerically.
                double l = left is bool ? ((bool)left ? 1 : 0) : left is DateTime ? ((DateTime)left).ToOADate() : Convert.ToDouble(left, CultureInfo.InvariantCulture);
                double r = right is bool ? ((bool)right ? 1 : 0) : right is DateTime ? ((DateTime)right).ToOADate() : Convert.ToDouble(right, CultureInfo.InvariantCulture);
                return l.CompareTo(r);
            }

            private void SkipSpaces()
            {
                while (position < text.Length && char.IsWhiteSpace(text[position]))
                    position++;
            }

            /// <summary>
            /// Skips whitespace first, so every Take tolerates spaces before its token. A match
            /// needs every character of the token at the current position.
            /// </summary>
            private bool Peek(string token)
            {
                SkipSpaces();
                return string.CompareOrdinal(text, position, token, 0, token.Length) == 0;
            }

            private bool Take(string token)
            {
                if (!Peek(token))
                    return false;
                position += token.Length;
                return true;
            }

            /// <summary>
            /// Keywords match ignoring case and must end at a word boundary, so "ORDER" or a field
            /// named Notes is not read as OR or NOT.
            /// </summary>
            private bool TakeWord(string word)
            {
                SkipSpaces();
                if (position + word.Length > text.Length || string.Compare(text, position, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0)
                    return false;
                int end = position + word.Length;
                if (end < text.Length && (char.IsLetterOrDigit(text[end]) || text[end] == '_'))
                    return false;
                position = end;
                return true;
            }

            /// <summary>
            /// This method builds the exception but does not throw it, so callers write "throw
            /// Error(...)". The message carries the full text and the current position.
            /// </summary>
            private Exception Error(string message)
            {
                return new FormatException("Expression '" + text + "': " + message + " at " + position + ".");
            }
        }
    }

    /// <summary>
    /// Holds the filters of a PivotEngine and tells whether a record passes them.
    /// </summary>
    internal class FilterHelper
    {
        /// <summary>
        /// All filters must pass, so an empty list lets every record through.
        /// </summary>
        internal List<FilterExpression> filterExpressions = new List<FilterExpression>();

        /// <summary>
        /// Answers whether the record passes every filter; field values are read through the resolver.
        /// </summary>
        internal bool IsVisible(Func<string, object> resolve)
        {
            foreach (FilterExpression filter in filterExpressions)
            {
                // Null filters and filters with empty text are skipped. A filter that is just a
                // field name, such as "Amount", passes records whose amount is a number other than
                // 0.
                if (filter != null && !string.IsNullOrEmpty(filter.Expression) && !FilterExpression.IsTrue(filter.ComputedValue(resolve)))
                    return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Kinds of field the PivotEngine allows.
    /// </summary>
    public enum FieldTypes
    {
        /// <summary>A field of the source.</summary>
        Default,
        /// <summary>A field computed from an expression over the other fields.</summary>
        Expression
    }

    /// <summary>
    /// A field allowed in the PivotTable: a source field, or a field computed from an expression.
    /// </summary>
    public class FieldInfo
    {
        /// <summary>Gets or sets the name of the field.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the kind of field.</summary>
        public FieldTypes FieldType { get; set; }

        /// <summary>Gets or sets the expression of a computed field.</summary>
        public string Expression { get; set; }

        /// <summary>Gets or sets the format of the field.</summary>
        public string Format { get; set; }
    }

    /// <summary>
    /// Reads a computed field: the value of its expression over the other fields of a record.
    /// </summary>
    public class ExpressionPropertyDescriptor : PropertyDescriptor
    {
        private readonly FilterExpression expression;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressionPropertyDescriptor"/> class.
        /// </summary>
        internal ExpressionPropertyDescriptor(string name, Attribute[] attributes, string expression, string format, FilterHelper filters)
            : base(name, attributes)
        {
            // The field's name doubles as the expression's name. Format is only stored here, for
            // callers that display the value.
            this.expression = new FilterExpression(name, expression);
            this.Format = format;
        }

        /// <summary>Gets the expression text.</summary>
        public string Expression
        {
            get { return expression.Expression; }
        }

        /// <summary>Gets the format of the field.</summary>
        public string Format { get; private set; }

        public override Type ComponentType
        {
            // The value's type depends on the expression (double, bool, string, DateTime or null),
            // so both types are object.
            get { return typeof(object); }
        }

        public override bool IsReadOnly
        {
            get { return true; }
        }

        public override Type PropertyType
        {
            get { return typeof(object); }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        /// <summary>
        /// Computes the expression over the fields of the record; other computed fields of the engine
        /// (<see cref="CalculationExtensions.Engine"/>) may be used by name.
        /// </summary>
        public override object GetValue(object component)
        {
            return expression.ComputedValue(delegate(string name)
            {
                // The record's own properties are searched first, ignoring case. The engine's
                // fields are searched only for names other than this field's own, so a field never
                // looks itself up through the engine.
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(component).Find(name, true);
                if (descriptor == null && CalculationExtensions.Engine != null && !string.Equals(name, Name, StringComparison.OrdinalIgnoreCase))
                    descriptor = CalculationExtensions.Engine.ItemProperties.Find(name, true);
                if (descriptor == null)
                    throw new ArgumentException("Unknown field '" + name + "' in expression '" + Expression + "'.");
                // An engine descriptor is read from the same record, so another computed field is
                // computed in turn for this record.
                return descriptor.GetValue(component);
            });
        }

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            // Writes are refused, in line with IsReadOnly.
            throw new NotSupportedException("A computed field is read only.");
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        public override bool Equals(object obj)
        {
            ExpressionPropertyDescriptor other = obj as ExpressionPropertyDescriptor;
            // Two descriptors are equal when they have the same name and the same expression text,
            // and names are compared case-sensitively.
            return other != null && other.Name == Name && other.Expression == Expression;
        }

        public override int GetHashCode()
        {
            // The hash uses only the name, which stays consistent with Equals because equal
            // descriptors share a name. A null name hashes like an empty one.
            return (Name ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>
    /// Ties computed fields to the PivotEngine that reads them.
    /// </summary>
    public static class CalculationExtensions
    {
        /// <summary>
        /// Gets or sets the engine whose fields computed fields may refer to; set when the engine reads its fields.
        /// </summary>
        public static PivotEngine Engine { get; set; }
    }
}
