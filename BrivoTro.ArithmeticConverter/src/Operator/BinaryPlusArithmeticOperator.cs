/*
 * Addition over two child operators passed to the base class, which only gets from this class how
 * their double values combine.
 */
namespace BrivoTro.ArithmeticConverter.Operator
{
    public class BinaryPlusArithmeticOperator : BinaryArithmeticOperator
    {
        public BinaryPlusArithmeticOperator(IArithmeticOperator leftOperator, IArithmeticOperator rightOperator)
            : base(leftOperator, rightOperator) { }

        protected override double BinaryEvaluate(double leftValue, double rightValue)
        {
            // Operand order does not matter here: left 2 and right 3, or the reverse, both give 5.
            return leftValue + rightValue;
        }
    }
}
