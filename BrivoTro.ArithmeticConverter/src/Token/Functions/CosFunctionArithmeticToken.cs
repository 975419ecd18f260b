/*
 * Function token accepting "cosine" or "cos", case-insensitively, when a space, '{', '|' or '('
 * follows. Its node applies Math.Cos, which takes its argument in radians.
 */
using System;
using System.Collections.Generic;
using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token.Functions
{
    public class CosFunctionArithmeticToken : UnaryFunctionArithmeticToken
    {
        protected override IEnumerable<string> FunctionNames
        {
            get
            {
                yield return "cosine";
                yield return "cos";
            }
        }

        protected override UnaryFunctionArithmeticOperator GetOperator(IArithmeticOperator arithmeticOperator)
        {
            return new UnaryFunctionArithmeticOperator(arithmeticOperator, Math.Cos);
        }
    }
}
