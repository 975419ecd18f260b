/*
 * Provides a binary operator whose result is the left operand's value divided by the right
 * operand's value.
 */
namespace BrivoTro.ArithmeticConverter.Operator
{
    public class BinaryDivideArithmeticOperator : BinaryArithmeticOperator
    {
        public BinaryDivideArithmeticOperator(IArithmeticOperator leftOperator, IArithmeticOperator rightOperator)
            : base(leftOperator, rightOperator)
        {
        }

        protected override double BinaryEvaluate(double leftValue, double rightValue)
        {
            // Double division does not throw on zero: 1/0 gives positive infinity and 0/0 gives
            // NaN.
            return leftValue/rightValue;
        }
    }
}
