/*
 * Prefix '-' token, tried only where no operand has been built yet. Whatever the recursive parse
 * at this token's precedence returns is wrapped in a UnaryMinusArithmeticOperator that negates it.
 */
namespace BrivoTro.ArithmeticConverter.Token
{
    public class UnaryMinusArithmeticToken : UnaryArithmeticToken
    {
        public override int Precedence()
        {
            return (int)ArithmeticTokenPrecedence.UnaryMinusArithmeticToken;
        }

        protected override char OperatorCharacter
        {
            get { return '-'; }
        }

        protected override Operator.UnaryArithmeticOperator GetOperator(IArithmeticOperator arithmeticOperator)
        {
            return new Operator.UnaryMinusArithmeticOperator(arithmeticOperator);
        }
    }
}
