 /*
  * Unary node that returns its operand's value unchanged; the '+' token builds it at the start of
  * an operand.
  */
 namespace BrivoTro.ArithmeticConverter.Operator
{
    public class UnaryPlusArithmeticOperator : UnaryArithmeticOperator
    {
        public UnaryPlusArithmeticOperator(IArithmeticOperator arithmeticOperator) : base(arithmeticOperator)
        {
        }

        protected override double UnaryEvaluate(double value)
        {
            return value;
        }
    }
}
