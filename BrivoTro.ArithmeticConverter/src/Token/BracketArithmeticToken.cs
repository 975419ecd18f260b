using System;
using BrivoTro.ArithmeticConverter;

namespace BrivoTro.ArithmeticConverter.Token
{
/// <summary>
/// Handles '(' only when no operand is held yet, and ')' only once an operand has been parsed.
/// </summary>
public class BracketArithmeticToken : IArithmeticToken
{
	public int CompareTo(object obj)
	{
		if (!(obj is IArithmeticToken))
			throw new ArgumentException(string.Format("Unable to compare arithmetic token to {0}", obj));

		var token = obj as IArithmeticToken;
		// The other token's precedence is compared against this one's, so an ascending sort puts
		// higher precedence first.
		return token.Precedence().CompareTo(Precedence());
	}
    
	public int Precedence()
	{
		return (int)ArithmeticTokenPrecedence.BracketArithmeticToken;
	}
    
	public bool Apply(ArithmeticExpressionParser parser, string expression, ref IArithmeticOperator arithmeticOperator, ref int position, ref bool needsClosed)
	{
		if (arithmeticOperator != null)
		{
			// Need an operator or a unary operation to operate closed bracket on. (And check 
			// for closed bracket)
			if (expression[position] == ')')
			{
				// Closing? The ')' is left in place, so each level up to the bracket that it
				// closes meets it in turn and ends; that bracket then consumes it.
				needsClosed = true;
				return true;
			}
		}
		else
		{
			if (expression[position] == '(')
			{
				++position;
				SkipWhiteSpace(expression, ref position);
				arithmeticOperator = parser.Parse(expression, ref position, (int)ArithmeticTokenPrecedence.ZeroPrecedence, ref needsClosed);
				if (needsClosed)
				{
					++position;
					SkipWhiteSpace(expression, ref position);
				}
                // The flag raised by the inner ')' is cleared here, so it does not also end the
                // outer level.
                needsClosed = false;
				return true;
			}
		}

		return false;
	}

	private static void SkipWhiteSpace(string expression, ref int position)
	{
		while (position < expression.Length && Char.IsWhiteSpace(expression[position]))
			++position;
	}
}
}
