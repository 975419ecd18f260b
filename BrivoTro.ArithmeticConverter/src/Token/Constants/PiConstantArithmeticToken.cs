using System;
using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token.Constants
{
    
    
    /// <summary>
    ///     Token for reading the pi constant.
    /// </summary>
	public class PiConstantArithmeticToken : ConstantArithmeticToken
	{
        /// <summary>
        ///     Text for pi.
        /// </summary>
		private const string Pi = "pi";

        /// <summary>
        ///     Gets the match data.
        /// </summary>
        /// <param name="expression"> The expression. </param>
        /// <param name="position"> The position. </param>
        /// <returns> The match data. </returns>
		protected override MatchData GetMatchData(string expression, int position)
		{
			// Case-insensitive, so "PI" and "Pi" match too. Only the first two characters are
			// checked, and any text after them is left to later tokens.
			if (!expression.Substring(position).StartsWith(Pi, StringComparison.OrdinalIgnoreCase))
				return new MatchData(false, 0, null);

			// Consumes exactly the two characters of "pi".
			return new MatchData(true, Pi.Length, new ConstantArithmeticOperator(Math.PI));
		}
	}
}
