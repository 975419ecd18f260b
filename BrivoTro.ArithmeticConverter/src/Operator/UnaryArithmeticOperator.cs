/*
 * Base for one-operand nodes. Evaluate computes the wrapped subtree with the given argument list
 * and passes the result to the subclass's UnaryEvaluate, which supplies the actual transformation.
 */
using System.Collections.Generic;

namespace BrivoTro.ArithmeticConverter.Operator
{
    public abstract class UnaryArithmeticOperator : IArithmeticOperator
    {
        private readonly IArithmeticOperator arithmeticOperator;

        protected UnaryArithmeticOperator(IArithmeticOperator arithmeticOperator)
        {
            this.arithmeticOperator = arithmeticOperator;
        }

        public double Evaluate(List<double> args)
        {
            return UnaryEvaluate(arithmeticOperator.Evaluate(args));
        }

        protected abstract double UnaryEvaluate(double value);
    }
}
