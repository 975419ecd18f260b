/*
 * Node that applies a stored Func<double, double> to the value of its single subtree. A function
 * token can reuse it with Math.Sin, Math.Abs or a lambda instead of writing a subclass.
 */
using System;
using System.Collections.Generic;

namespace BrivoTro.ArithmeticConverter.Operator
{
    public class UnaryFunctionArithmeticOperator : IArithmeticOperator
    {
        private readonly IArithmeticOperator arithmeticOperator;
        private readonly Func<double, double> function;

        public UnaryFunctionArithmeticOperator(IArithmeticOperator arithmeticOperator, Func<double, double> function)
        {
            this.arithmeticOperator = arithmeticOperator;
            this.function = function;
        }

        public double Evaluate(List<double> args)
        {
            return function(arithmeticOperator.Evaluate(args));
        }
    }
}
