/*
 * Multiplication over two child operators passed to the base class, which only gets from this
 * class how their double values combine.
 */
namespace BrivoTro.ArithmeticConverter.Operator
{
    public class BinaryMultiplyArithmeticOperator : BinaryArithmeticOperator
    {
        public BinaryMultiplyArithmeticOperator(IArithmeticOperator leftOperator, IArithmeticOperator rightOperator)
            : base(leftOperator, rightOperator) { }

        protected override double BinaryEvaluate(double leftValue, double rightValue)
        {
            // Plain double arithmetic, so a product too large for a double becomes infinity
            // instead of throwing.
            return leftValue * rightValue;
        }
    }
}
