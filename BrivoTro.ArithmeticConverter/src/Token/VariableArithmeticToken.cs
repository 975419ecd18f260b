using System;
using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token
{
    
    
    /// <summary>
    ///     Situable for x, y, z, t, a -> d and {n} variables
    /// </summary>
	public class VariableArithmeticToken : BaseArithmeticToken
	{
        /// <summary>
        ///     The arithmetic token's precedence.
        /// </summary>
        /// <returns> The arithmetic token's precedence. </returns>
		public override int Precedence()
		{
			return (int)ArithmeticTokenPrecedence.VariableArithmeticToken;
		}

        /// <summary>
        ///     Applies the operation.
        /// </summary>
        /// <param name="parser"> The parser. </param>
        /// <param name="expression"> The expression. </param>
        /// <param name="arithmeticOperator"> [in,out] The arithmetic operator. </param>
        /// <param name="position"> [in,out] The position. </param>
        /// <returns> True if it succeeds, false if it fails. </returns>
		public override bool Apply(ArithmeticExpressionParser parser, string expression, ref IArithmeticOperator arithmeticOperator, ref int position)
		{
			// A variable can only start an operand, so when one is already held the character is
			// left unconsumed.
			if (arithmeticOperator != null)
				return false;

			switch (expression[position])
			{
				// Letters are paired and case-sensitive: a/x read bound value 0, b/y 1, c/z 2, d/t
				// 3. With values [5, 7], "y" evaluates to 7.
				case 'a':
				case 'x':
					arithmeticOperator = new VariableArithmeticOperator(0);
					++position;
					SkipWhiteSpace(expression, ref position);
					return true;

				case 'b':
				case 'y':
					arithmeticOperator = new VariableArithmeticOperator(1);
					++position;
					SkipWhiteSpace(expression, ref position);
					return true;

				case 'c':
				case 'z':
					arithmeticOperator = new VariableArithmeticOperator(2);
					++position;
					SkipWhiteSpace(expression, ref position);
					return true;

				case 'd':
				case 't':
					arithmeticOperator = new VariableArithmeticOperator(3);
					++position;
					SkipWhiteSpace(expression, ref position);
					return true;

				// "{n}" reaches any index, so "{4}" reads the fifth bound value.
				case '{':
					{
						// The pre-increment skips '{', so position now marks the first character
						// of the index text.
						var closeBracket = expression.IndexOf('}', ++position);
						if (closeBracket < 0)
						{
							// Moves position back to the '{' so the caller sees where the
							// unmatched brace starts.
							--position;
							throw new ArgumentException("Unmatched '{'");
						}

						// Catches "{}"; "{ }" gets past this check, and the operator constructor
						// then rejects the trimmed empty text.
						if (closeBracket == position)
							throw new ArgumentException("Missing parameter index after '{'");

						arithmeticOperator = new VariableArithmeticOperator(expression.Substring(position, closeBracket - position).Trim());
						position = closeBracket + 1;
						SkipWhiteSpace(expression, ref position);
						return true;
					}
			}

			return false;
		}

        /// <summary>
        ///     Skip white space.
        /// </summary>
        /// <param name="expression"> The expression. </param>
        /// <param name="position"> [in,out] The position. </param>
		private static void SkipWhiteSpace(string expression, ref int position)
		{
			while (position < expression.Length && Char.IsWhiteSpace(expression[position]))
				++position;
		}
	}
}
