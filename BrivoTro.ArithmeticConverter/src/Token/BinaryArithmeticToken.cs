 /*
  * Base for infix operators. It matches its operator character only after a left operand exists,
  * then parses the right operand at its own precedence and wraps both operands in the node from
  * GetOperator.
  */
 namespace BrivoTro.ArithmeticConverter.Token
{
     public abstract class BinaryArithmeticToken : BaseArithmeticToken
    {
        protected abstract char OperatorCharacter { get; }

        public override bool Apply(ArithmeticExpressionParser parser, string expression,
                                   ref IArithmeticOperator arithmeticOperator,
                                   ref int position)
        {
            if (arithmeticOperator == null)
                return false;
            if (expression[position] != OperatorCharacter)
                return false;
            position++;
            // For "6/2" with 6 already parsed, position moves past '/' and the recursive parse
            // returns 2.
            arithmeticOperator = GetOperator(arithmeticOperator, parser.Parse(expression, ref position, Precedence()));

            return true;
        }

        protected abstract Operator.BinaryArithmeticOperator GetOperator(IArithmeticOperator leftOperator,
                                                                         IArithmeticOperator rightOperator);
    }
}
