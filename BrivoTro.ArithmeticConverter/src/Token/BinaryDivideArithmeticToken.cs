 /*
  * Infix '/' token that builds a BinaryDivideArithmeticOperator from the operand on its left and
  * the operand parsed on its right. Its entry in ArithmeticTokenPrecedence decides how tightly it
  * binds.
  */
 namespace BrivoTro.ArithmeticConverter.Token
{
    public class BinaryDivideArithmeticToken : BinaryArithmeticToken
    {
        public override int Precedence()
        {
            return (int)ArithmeticTokenPrecedence.BinaryDivideArithmeticToken;
        }

        protected override char OperatorCharacter
        {
            get { return '/'; }
        }

        protected override Operator.BinaryArithmeticOperator GetOperator(IArithmeticOperator leftOperator,
                                                                         IArithmeticOperator rightOperator)
        {
            return new Operator.BinaryDivideArithmeticOperator(leftOperator, rightOperator);
        }
    }
}
