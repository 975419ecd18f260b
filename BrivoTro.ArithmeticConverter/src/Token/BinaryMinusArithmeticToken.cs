 /*
  * Infix '-' token that builds a BinaryMinusArithmeticOperator. It applies only once a left
  * operand exists, which separates it from the unary '-' token that shares the same character.
  */
 namespace BrivoTro.ArithmeticConverter.Token
{
    public class BinaryMinusArithmeticToken : BinaryArithmeticToken
    {
        public override int Precedence()
        {
            return (int)ArithmeticTokenPrecedence.BinaryMinusArithmeticToken;
        }

        protected override char OperatorCharacter
        {
            get { return '-'; }
        }

        protected override Operator.BinaryArithmeticOperator GetOperator(IArithmeticOperator leftOperator,
                                                                         IArithmeticOperator rightOperator)
        {
            return new Operator.BinaryMinusArithmeticOperator(leftOperator, rightOperator);
        }
    }
}
