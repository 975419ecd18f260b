/*
 * Matches an unsigned decimal literal at the position. "3.5+1" at 0 gives length 3, and ".5" and
 * "3." also match, but a sign or exponent is not part of the match.
 */
using System.Text.RegularExpressions;
using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token.Constants
{
    public class DoubleConstantArithmeticToken : ConstantArithmeticToken
    {
        private const string DecimalRegEx = @"^(\d+\.?\d*|\d*\.?\d+)";

        protected override MatchData GetMatchData(string expression, int position)
        {
            var match = Regex.Match(expression.Substring(position), DecimalRegEx);
            if (!match.Success)
                return new MatchData(false, 0, null);

            return new MatchData(true, match.Length, new ConstantArithmeticOperator(match.Value));
        }
    }
}
