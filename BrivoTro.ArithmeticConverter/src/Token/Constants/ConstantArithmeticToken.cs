/*
 * Base for literal tokens. A subclass reports through MatchData whether a literal starts at the
 * position, how long it is and which constant node it makes, and Apply consumes it.
 */
using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token.Constants
{
    public abstract class ConstantArithmeticToken : BaseArithmeticToken
    {
        public override int Precedence()
        {
            return (int)ArithmeticTokenPrecedence.ConstantArithmeticToken;
        }

        public override bool Apply(ArithmeticExpressionParser parser, string expression,
                                   ref IArithmeticOperator arithmeticOperator,
                                   ref int position)
        {
            // A literal can only start an operand; once an operand exists, the position is left
            // for operator tokens.
            if (arithmeticOperator != null)
                return false;
            var matchData = GetMatchData(expression, position);
            if (!matchData.Matches)
                return false;
            // Moves past exactly the matched characters, so the next loop step starts right after
            // the literal.
            position += matchData.Length;
            arithmeticOperator = matchData.ArithmeticOperator;

            return true;
        }

        protected abstract MatchData GetMatchData(string expression, int position);

        /// <summary>
        /// Result of one match attempt; when Matches is false, Apply ignores the length and the
        /// node.
        /// </summary>
        public class MatchData
        {
            public MatchData(bool matches, int length, ConstantArithmeticOperator arithmeticOperator)
            {
                Matches = matches;
                Length = length;
                ArithmeticOperator = arithmeticOperator;
            }

            public bool Matches { get; private set; }
            public int Length { get; private set; }
            public ConstantArithmeticOperator ArithmeticOperator { get; private set; }
        }
    }
}
