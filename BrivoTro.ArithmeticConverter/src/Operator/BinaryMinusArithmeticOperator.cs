/*
 * Subtraction over two child operators passed to the base class, which only gets from this class
 * how their double values combine.
 */
namespace BrivoTro.ArithmeticConverter.Operator
{
    public class BinaryMinusArithmeticOperator : BinaryArithmeticOperator
    {
        public BinaryMinusArithmeticOperator(IArithmeticOperator leftOperator, IArithmeticOperator rightOperator)
            : base(leftOperator, rightOperator) { }

        protected override double BinaryEvaluate(double leftValue, double rightValue)
        {
            // Operand order matters: left 5 and right 3 give 2, while swapped they give -2.
            return leftValue - rightValue;
        }
    }
}
