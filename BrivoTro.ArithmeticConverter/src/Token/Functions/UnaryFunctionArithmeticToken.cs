/*
 * Base for named functions of one argument. When no operand has been built yet, it looks for one
 * of the subclass's names at the position, consumes it, parses the argument that follows and wraps
 * it with GetOperator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token.Functions
{
    public abstract class UnaryFunctionArithmeticToken : BaseArithmeticToken
    {
        protected abstract IEnumerable<string> FunctionNames { get; }

        /// <summary>
        /// Characters allowed right after a name; "sinh" is not read as "sin" because 'h' is not in
        /// this list.
        /// </summary>
        private static readonly List<char> FunctionNameSuffixes = new List<char>{' ', '{', '|', '('};

        public override int Precedence()
        {
            return (int)ArithmeticTokenPrecedence.ParsingUnaryFunctionArithmeticToken;
        }

        public override bool Apply(ArithmeticExpressionParser parser, string expression,
                                   ref IArithmeticOperator arithmeticOperator,
                                   ref int position)
        {
            if (arithmeticOperator != null)
                return false;

            foreach (var functionName in FunctionNames)
            {
                // Names are compared ignoring case and tried in FunctionNames order, and the first
                // that fits is used.
                if (!expression.Substring(position).StartsWith(functionName, StringComparison.OrdinalIgnoreCase))
                    continue;
                // A name ending exactly at the end of the expression has no argument and does not match.
                if (position + functionName.Length >= expression.Length ||
                    !FunctionNameSuffixes.Contains(expression[position + functionName.Length]))
                    continue;
                position += functionName.Length;
                // For "abs 5", position moves to 3 and the argument parse skips the space and
                // returns 5.
                arithmeticOperator = GetOperator(parser.Parse(expression, ref position, (int)ArithmeticTokenPrecedence.UnaryFunctionArithmeticToken));
                return true;
            }

            return false;
        }

        protected abstract UnaryFunctionArithmeticOperator GetOperator(IArithmeticOperator arithmeticOperator);
    }
}
