using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRALOR.Messages
{
    /// <summary>
    /// This class represents a first level attribute to assign one or several language names (ISO 639-1) to field values of an
    /// enumeration class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LanguageName_ISO639_1Attribute : Attribute
    {
        private IEnumerable<string> names;

        /// <summary>
        /// Initializes a new instance of the LanguageName_ISO639_1Attribute class.
        /// </summary>
        /// <param name="names">One or several names (ISO 639-1). The names of the underlying array are used in order of
        /// appearance. Thus, the first name is the preferred name.</param>
        public LanguageName_ISO639_1Attribute(params string[] names)
        {
            if (names.Length < 1)
            {
                throw new ArgumentException("Must specify at least one name");
            }
            this.names = names;
        }

        /// <summary>
        /// Preferred language name (ISO 639-1)
        /// </summary>
        public string Name { get { return names.First(); } }

        /// <summary>
        /// All language names (ISO 639-1)
        /// </summary>
        public IEnumerable<string> Names { get { return names; } }
    }
}
