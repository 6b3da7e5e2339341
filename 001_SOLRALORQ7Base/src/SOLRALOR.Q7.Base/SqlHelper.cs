using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SOLRALOR.Q7.Base
{
    public static class SqlHelper
    {
        /// <summary>
        /// Decides an {if} condition by rewriting it to a single 0 or 1. Each identifier becomes 1
        /// if it is defined and not null, otherwise 0. Throws ArgumentException if anything else is
        /// left, which includes an empty expression.
        /// </summary>
        private static bool EvalBoolExpression(string expression, Dictionary<string, object> parameters, bool treatLowercase)
        {
            string exp = expression.Trim();
            bool foundParam;

            // Replace all parameter tokens with 1 (NOT NULL) or 0 (NULL)
            do
            {
                foundParam = false;
                int tokenFirst = -1;
                int tokenLen = 0;
                for (int i = 0; i < exp.Length; i++)
                {
                    char c = exp[i];
                    if (foundParam)
                    {
                        if (char.IsLetterOrDigit(c) || c.Equals('_'))
                        {
                            tokenLen++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (char.IsLetter(c))
                        {
                            tokenFirst = i;
                            tokenLen = 1;
                            foundParam = true;
                        }
                    }
                }

                if (foundParam)
                {
                    string tokenName = exp.Substring(tokenFirst, tokenLen);
                    if (treatLowercase)
                        tokenName = tokenName.ToLowerInvariant();

                    // Identifier is considered as parameter token. Check NOT NULL.
                    object val;
                    // A "*" key, if present, stands in for any name that is not found. A name
                    // found with neither its own key nor "*" counts as NULL.
                    if (!parameters.TryGetValue(tokenName, out val) && !parameters.TryGetValue("*", out val))
                        val = null;
                    else if (val is ParameterBase) // User-defined parameters
                    {
                        ParameterBase param = (ParameterBase)val;
                        if (param.IsNull)
                            val = null;
                    }

                    // The digits that replace a name are not letters, so rescanning from the start
                    // each pass always ends. For example, "a && !b" with a set and b null becomes
                    // "1&&!0".
                    exp = exp.Remove(tokenFirst, tokenLen).Insert(tokenFirst, val == null ? "0" : "1");
                }
            }
            while (foundParam);

            // Resolve logical expression
            exp = exp.Trim().Replace(" ", "").Replace("\r", "").Replace("\n", "").Replace("\t", "");
            var exps = new Dictionary<string, string>
            {
                { "(0)", "0" },
                { "(1)", "1" },
                { "!0", "1" },
                { "!1", "0" },
                { "0&&0", "0" },
                { "0&&1", "0" },
                { "1&&0", "0" },
                { "1&&1", "1" },
                { "0||0", "0" },
                { "0||1", "1" },
                { "1||0", "1" },
                { "1||1", "1" }
            };
            // Each pass replaces every occurrence of one matching pattern and then starts over.
            // Stops at one character or when no pattern matches.
            while (exp.Length > 1)
            {
                bool foundExpression = false;
                foreach (var pair in exps)
                {
                    if (exp.Contains(pair.Key))
                    {
                        exp = exp.Replace(pair.Key, pair.Value);
                        foundExpression = true;
                        break;
                    }
                }
                if (!foundExpression)
                    break;
            }

            // Anything other than a lone digit here, such as "2" or an unmatched bracket, is
            // rejected.
            if (exp == "0")
                return false;
            else if (exp == "1")
                return true;
            else
                throw new ArgumentException("Invalid expression: " + expression);
        }

        private static string ResolveParamValues(string text, bool forTestCommand, Dictionary<string, object> parameters, bool treatLowercase, string escapeSequence)
        {
            string start = "{" + escapeSequence + "value";
            int p = 0;
            while (p >= 0 && p < text.Length)
            {
                p = text.IndexOf(start, p);
                if (p >= 0)
                {
                    int close = text.IndexOf('}', p);
                    if (close < 0)
                        throw new ArgumentException("Curly bracket not closed in value expression");

                    string origParamName, paramName;
                    // The name starts after "{", the escape sequence and "value"
                    // (escapeSequence.Length + 6). With "$", "{$value Foo}" at p=0 yields "Foo"
                    // from index 7.
                    origParamName = paramName = text.Substring(p + escapeSequence.Length + 6, close - p - escapeSequence.Length - 6).Trim();
                    if (treatLowercase)
                        paramName = paramName.ToLowerInvariant();

                    object param;
                    if (!parameters.TryGetValue(paramName, out param) && !parameters.TryGetValue("*", out param))
                        throw new ArgumentException("Token undefined: " + origParamName);

                    // Values that are not a ParameterBase are inserted via ToString without
                    // quoting, and null becomes NULL.
                    string embeddedValue;
                    // User-defined parameters
                    if (param is ParameterBase)
                        embeddedValue = ((ParameterBase)param).GetCurrentValueAsSqlLiteral(!forTestCommand);
                    else // Already a direct value
                        embeddedValue = param == null ? "NULL" : param.ToString();

                    // Insert the current value into the final SQL command
                    text = text.Remove(p, close - p + 1).Insert(p, embeddedValue);

                    // Skips past the inserted text so a value containing the value token is not
                    // expanded again.
                    p += embeddedValue.Length;
                }
            }
            return text;
        }

        enum Condition { Unconditional, If, Else, Endif }
        /// <summary>
        /// RefIf links an Else or Endif tag to its If tag and is null otherwise. HasElse is only
        /// set on If tags.
        /// </summary>
        class Fragment
        {
            public Condition Condition { get; set; }
            public string Text { get; set; }
            public Fragment RefIf { get; set; }
            public bool HasElse { get; set; }
        }

        /// <summary>
        /// Resolve conditional constructs in SQL command.
        /// </summary>
        /// <param name="sql">SQL command to examine</param>
        /// <param name="forTestCommand">If false, this method is being called for a real SQL command. If true, 'sql' is actually only for testing by field programmer.</param>
        /// <param name="parameters">User-defined parameters</param>
        /// <param name="treatLowercase">True if the parameter and field dictionaries are provided in lower case, to improve conditional resolution speed. If true, provide parameter names and field names in lower case only.</param>
        /// <param name="escapeSequence">If required, provide this parameter to use '___?value X___' and '___!if ...___' in your SQL code, to avoid conflict with embedded language syntax within the SQL code. The default value for this parameter is '$'.</param>
        /// <returns>Resolved SQL command.</returns>
        public static string ResolveConditionals(string sql, bool forTestCommand, Dictionary<string, object> parameters, bool treatLowercase, string escapeSequence = "$")
        {
            // Lookups lowercase the name, so a key with upper case could never match.
            if (treatLowercase)
                if (parameters.Keys.Any(k => !k.Equals(k.ToLowerInvariant())))
                    throw new ArgumentException("When treatLowercase is true, all parameter key names must be provided in lower case");

            // Check syntax
            var fragments = new List<Fragment>();
            var scopes = new Stack<Fragment>();
            int p = 0;
            string start = "{" + escapeSequence + "if", elseCl = "{" + escapeSequence + "else}", endif = "{" + escapeSequence + "endif}";
            while (p < sql.Length)
            {
                // The earliest of the three tags decides the next fragment. A missing tag counts
                // as int.MaxValue so it never wins.
                int nextIf = sql.IndexOf(start, p), nextElse = sql.IndexOf(elseCl, p), nextEndif = sql.IndexOf(endif, p);
                if (nextIf < 0) nextIf = int.MaxValue;
                if (nextElse < 0) nextElse = int.MaxValue;
                if (nextEndif < 0) nextEndif = int.MaxValue;

                Condition condition;
                string exp = null;
                Fragment refIf = null;
                int tokenBeginning, nextP;
                if (nextIf < nextElse && nextIf < nextEndif)
                {
                    condition = Condition.If;
                    // The first '}' closes the tag, so a condition cannot contain '}'.
                    int ifClose = sql.IndexOf('}', nextIf);
                    if (ifClose < 0)
                        throw new ArgumentException("Curly bracket not closed in if-condition");
                    // With "$", "{$if a}" at 0 gives the expression from index 4 ("{$if" is
                    // escapeSequence.Length + 3).
                    exp = sql.Substring(nextIf + escapeSequence.Length + 3, ifClose - nextIf - escapeSequence.Length - 3).Trim(); // Take the boolean expression inside the curly bracket

                    tokenBeginning = nextIf;
                    nextP = ifClose + 1;
                }
                else if (nextElse < nextIf && nextElse < nextEndif)
                {
                    condition = Condition.Else;
                    tokenBeginning = nextElse;
                    // "{$else}" is escapeSequence.Length + 6 characters long.
                    nextP = nextElse + escapeSequence.Length + 6;

                    if (scopes.Count == 0)
                        throw new ArgumentException("else without if");
                    refIf = scopes.Peek();
                    if (refIf.HasElse)
                        throw new ArgumentException("multiple else after if");
                }
                else if (nextEndif < nextIf && nextEndif < nextElse)
                {
                    condition = Condition.Endif;
                    tokenBeginning = nextEndif;
                    // "{$endif}" is escapeSequence.Length + 7 characters long.
                    nextP = nextEndif + escapeSequence.Length + 7;

                    if (scopes.Count == 0)
                        throw new ArgumentException("endif without if");
                    refIf = scopes.Pop();
                }
                else
                {
                    // No tag is left, so the rest of the text becomes the last fragment.
                    condition = Condition.Unconditional;
                    tokenBeginning = sql.Length;
                    nextP = sql.Length;
                }

                // Adjacent tags produce no empty text fragment.
                if (tokenBeginning - p > 0)
                {
                    fragments.Add(new Fragment { Condition = Condition.Unconditional, Text = sql.Substring(p, tokenBeginning - p) });
                }

                if (condition != Condition.Unconditional)
                {
                    var tag = new Fragment { Condition = condition, Text = exp, RefIf = refIf };
                    fragments.Add(tag);
                    if (condition == Condition.If)
                        scopes.Push(tag);
                    else if (condition == Condition.Else)
                        tag.RefIf.HasElse = true;
                }

                p = nextP;
            }
            // Nesting is checked in full here. The skip loops below rely on every If having a
            // matching Endif.
            if (scopes.Count > 0)
                throw new ArgumentException("endif missing");

            // Resolve parameter values
            var sb = new StringBuilder();
            // Set only while jumping from a false If to its Else, so that Else is entered instead
            // of skipped.
            bool elseResolved = false;
            for (int i = 0; i < fragments.Count; i++)
            {
                var fragment = fragments[i];
                switch (fragment.Condition)
                {
                    case Condition.Unconditional:
                        sb.Append(ResolveParamValues(fragment.Text, forTestCommand, parameters, treatLowercase, escapeSequence));
                        break;
                    case Condition.If:
                        if (EvalBoolExpression(fragment.Text, parameters, treatLowercase))
                            break; // Just go on
                        else
                        {
                            // Tags of nested blocks point to inner Ifs and are passed over. The
                            // first match is this If's own Else or Endif.
                            do
                                i++;
                            while (fragments[i].RefIf != fragment);
                            // fragments[i].Condition is now necessarily Else or Endif
                            if (fragments[i].Condition == Condition.Else)
                            {
                                elseResolved = true;
                                // The for loop's i++ lands back on the Else. Its case clears the
                                // flag before any later Else is reached.
                                i--; // Examine the resolved else immediately
                            }
                        }
                        break;
                    // Reaching an Else without the flag means the If branch was emitted, so the
                    // Else body is skipped to its Endif. Endif tags emit nothing.
                    case Condition.Else:
                        if (elseResolved)
                            elseResolved = false;
                        else
                            do
                                i++;
                            while (fragments[i].RefIf != fragment.RefIf);
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Resolve conditional constructs in SQL command.
        /// </summary>
        /// <param name="sql">SQL command to examine</param>
        /// <param name="forTestCommand">If false, this method is being called for a real SQL command. If true, 'sql' is actually only for testing by field programmer.</param>
        /// <param name="parameters">User-defined parameters</param>
        /// <param name="escapeSequence">If required, provide this parameter to use '___?value X___' and '___!if ...___' in your SQL code, to avoid conflict with embedded language syntax within the SQL code. The default value for this parameter is '$'.</param>
        /// <returns>Resolved SQL command.</returns>
        public static string ResolveConditionals(string sql, bool forTestCommand, ParameterBase[] parameters, string escapeSequence = "$")
        {
            // Construct parameter lookup dictionary
            var parameterLookup = parameters.Cast<object>().ToDictionary(p => ((ParameterBase)p).Name.ToLowerInvariant());

            // Names are lowercased above, so treatLowercase is true. Two names differing only in
            // case make ToDictionary throw.
            return ResolveConditionals(sql, forTestCommand, parameterLookup, true, escapeSequence);
        }
    }
}
