/*
 * Builds a tree of IArithmeticOperator nodes from an expression string by precedence climbing.
 * Tokens found when the type loads are offered the text at the current position. A matching token
 * consumes characters, advances the shared position and may recurse into Parse for its operand,
 * which accepts only tokens ranked above its own level. Finished trees are cached per string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrivoTro.ArithmeticConverter.Token;

namespace BrivoTro.ArithmeticConverter
{
    public class ArithmeticExpressionParser
    {
        /// <summary>
        /// Shared by all parser instances and ordered highest precedence first, so the first token
        /// that applies at a position wins.
        /// </summary>
        private static readonly List<IArithmeticToken> Tokens;
        static ArithmeticExpressionParser()
        {
            var types = from t in AppDomain.CurrentDomain.GetAssemblies().SelectMany(s => s.GetTypes())
                        where typeof(IArithmeticToken).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract
                        select t;
            // Each token class needs a public parameterless constructor; otherwise GetConstructor
            // yields null and type initialisation fails.
            Tokens = types.Select(t => (IArithmeticToken)t.GetConstructor(Type.EmptyTypes).Invoke(new object[] { })).ToList();
            Tokens.Sort();
        }

        public IArithmeticOperator Parse(string parseExpression)
        {
            // The cache is static, so a string parsed once returns the same tree to every later
            // caller.
            if (Cache.ContainsKey(parseExpression))
                return Cache[parseExpression];
            var position = 0;
            IArithmeticOperator arithmeticOperator = Parse(parseExpression, ref position, (int)ArithmeticTokenPrecedence.LowestPrecendence);
            Cache.Add(parseExpression, arithmeticOperator);
            return arithmeticOperator;
        }

        private static readonly Dictionary<string, IArithmeticOperator> Cache = new Dictionary<string, IArithmeticOperator>();


        public IArithmeticOperator Parse(string parseExpression, ref int position, int lowestPrecendence)
        {
            var needsClosed = false;
            return Parse(parseExpression, ref position, lowestPrecendence, ref needsClosed);
        }

        public IArithmeticOperator Parse(string parseExpression, ref int position, int precedence, ref bool needsClosed)
        {
            IArithmeticOperator arithmeticOperator = null;
            while (position < parseExpression.Length)
            {
                SkipWhiteSpace(parseExpression, ref position);
                if (position >= parseExpression.Length)
                    break;

                var matched = false;
                // Only tokens ranked above this level may continue. For "1-2-3", the second '-'
                // cannot extend the right operand of the first, so the outer loop takes it and the
                // result is (1-2)-3.
                var filteredTokens = Tokens.Where(t => t.Precedence() > precedence);
                foreach (var token in filteredTokens)
                {
                    if (!token.Apply(this, parseExpression, ref arithmeticOperator, ref position, ref needsClosed))
                        continue;
                    matched = true;
                    break;
                }

                if(needsClosed)
                    return arithmeticOperator;

                if (matched)
                    continue;

                // Unparsed text is an error only at the top level. Deeper levels return what they
                // built and leave position on the unmatched character for the caller's loop.
                if (precedence == (int)ArithmeticTokenPrecedence.LowestPrecendence)
                    throw new ArgumentException(string.Format("Failed to parse expression {0}", parseExpression));
                return arithmeticOperator;
            }

            return arithmeticOperator;
        }

        private static void SkipWhiteSpace(string expression, ref int position)
        {
            while (position < expression.Length && Char.IsWhiteSpace(expression[position]))
                position++;
        }
    }
}
