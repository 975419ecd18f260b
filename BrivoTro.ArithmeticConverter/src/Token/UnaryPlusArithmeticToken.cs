/*
 * Prefix '+' token, tried only where no operand has been built yet. The operand parsed after it is
 * wrapped in a UnaryPlusArithmeticOperator, which returns its value unchanged.
 */
namespace BrivoTro.ArithmeticConverter.Token
{
    public class UnaryPlusArithmeticToken : UnaryArithmeticToken
    {
        public override int Precedence()
        {
            return (int)ArithmeticTokenPrecedence.UnaryPlusArithmeticToken;
        }

        protected override char OperatorCharacter
        {
            get { return '+'; }
        }

        protected override Operator.UnaryArithmeticOperator GetOperator(IArithmeticOperator arithmeticOperator)
        {
            return new Operator.UnaryPlusArithmeticOperator(arithmeticOperator);
        }
    }
}
