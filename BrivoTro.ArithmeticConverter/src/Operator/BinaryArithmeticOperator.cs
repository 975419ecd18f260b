/*
 * Base for two-operand nodes. Evaluate computes the left subtree, then the right, each with the
 * same argument list, and hands both values to the subclass's BinaryEvaluate. Subclasses supply
 * only the combining arithmetic.
 */
using System.Collections.Generic;

namespace BrivoTro.ArithmeticConverter.Operator
{
    public abstract class BinaryArithmeticOperator : IArithmeticOperator
    {
        private readonly IArithmeticOperator leftOperator;
        private readonly IArithmeticOperator rightOperator;

        protected BinaryArithmeticOperator(IArithmeticOperator leftOperator, IArithmeticOperator rightOperator)
        {
            this.leftOperator = leftOperator;
            this.rightOperator = rightOperator;
        }

        public double Evaluate(List<double> args)
        {
            return BinaryEvaluate(leftOperator.Evaluate(args), rightOperator.Evaluate(args));
        }

        protected abstract double BinaryEvaluate(double leftValue, double rightValue);
    }
}
