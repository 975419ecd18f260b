/*
 * Unary node that negates its operand's value; the '-' token builds it when no left operand
 * precedes the sign.
 */
namespace BrivoTro.ArithmeticConverter.Operator
{
    public class UnaryMinusArithmeticOperator : UnaryArithmeticOperator
    {
        public UnaryMinusArithmeticOperator(IArithmeticOperator arithmeticOperator) : base(arithmeticOperator)
        {
        }

        protected override double UnaryEvaluate(double value)
        {
            return -value;
        }
    }
}
