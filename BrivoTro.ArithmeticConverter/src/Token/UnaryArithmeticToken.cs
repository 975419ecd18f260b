/*
 * Base for prefix sign tokens. It applies only at the start of an operand, consumes its character
 * and parses the operand at its own precedence.
 */
using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token
{
    public abstract class UnaryArithmeticToken : BaseArithmeticToken
    {
        protected abstract char OperatorCharacter { get; }

        public override bool Apply(ArithmeticExpressionParser parser, string expression,
                                   ref IArithmeticOperator arithmeticOperator, ref int position)
        {
            // Once an operand exists, the same character is left for the binary token, as with the
            // '-' in "4-1".
            if (arithmeticOperator != null)
                return false;
            if (expression[position] != OperatorCharacter)
                return false;
            position++;
            arithmeticOperator = GetOperator(parser.Parse(expression, ref position, Precedence()));
            return true;
        }

        protected abstract UnaryArithmeticOperator GetOperator(IArithmeticOperator arithmeticOperator);
    }
}
