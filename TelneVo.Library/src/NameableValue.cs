using System.Collections.Generic;

namespace TelneVo.Library
{
    /// <summary>
    /// Defines an object that has a pair of a name and a value.
    /// </summary>
    public class NameableValue : INameable
    {
        #region Public Properties
        
        /// <summary>
        /// Gets the name of <see cref="NameableValue"/> object.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the value of <see cref="NameableValue"/> object.
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// Gets whether the <see cref="Name"/> is not an empty or null reference or not.
        /// </summary>
        public bool HasName
        {
            get { return this.Name.IsMeaningful(); }
        }
        
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of <see cref="NameableValue"/> using the specified <paramref name="name"/> and <paramref name="value"/>.
        /// </summary>
        /// <param name="name">The specified name.</param>
        /// <param name="value">The specified value.</param>
        public NameableValue(string name, string value)
        {
            Name = name;
            Value = value;
        }

        #endregion

        #region Public Methods
        
        /// <summary>
        /// Returns the instance that represents this <see cref="NameableValue"/> instance.
        /// </summary>
        /// <returns>The instance that represents this <see cref="NameableValue"/> instance.</returns>
        public override string ToString()
        {
            // An unnamed item prints only its value. Name "a" with value "1" prints "a = 1".
            if (!HasName)
            {
                return Value;
            }

            return MyString.New(Name, " = ", Value);
        }
        #endregion

        #region Public Static Methods
        
        /// <summary>
        /// Builds a sequence of oject of <see cref="NameableValue"/> from the specified expressions.
        /// </summary>
        /// <param name="exprs">The specified sequence of expression.</param>
        /// <returns>a sequence of oject of <see cref="NameableValue"/>.</returns>
        public static IEnumerable<NameableValue> Parse(IEnumerable<string> exprs)
        {
            // This is an iterator, so nothing is parsed until enumeration, and each enumeration
            // parses again. Every expression yields exactly one item, with whatever name and value
            // TryParseDefinition produced.
            if (exprs.NotEmpty())
            {
                foreach (var expr in exprs)
                {
                    string name, value;
                    SyntaxTool.TryParseDefinition(expr, out name, out value);

                    yield return new NameableValue(name, value);
                }
            }
        }

        /// <summary>
        /// Builds a sequence of object of <see cref="NameableValue"/> from the specified comma-seperated expressions.
        /// </summary>
        /// <param name="expr">The specified comma-seperated expression.</param>
        /// <returns>a sequence of object of <see cref="NameableValue"/>.</returns>
        public static IEnumerable<NameableValue> ParseCommaed(string expr)
        {
            if (expr.IsNotMeaningful())
            {
                // Returns a fresh empty array, so callers still get an enumerable.
                return new NameableValue[0];
            }

            return Parse(expr.NakedSplitByComma(StringExtension.NakedSplitOptions.All));
        }

        /// <summary>
        /// Builds a dictionary with key as name and value as value from the specified comma-seperated expressions.
        /// </summary>
        /// <param name="expr">The specified comma-seperated expression.</param>
        /// <returns>a dictionary with key as name and value as value.</returns>
        public static Dictionary<string, string> CommaedToDictionary(string expr)
        {
            // Unnamed items are dropped. Names that differ only in case collide and make
            // ToDictionary throw ArgumentException.
            return ParseCommaed(expr).NamedToDictionary();
        }

        #endregion
    }
}
