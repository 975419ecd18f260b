/*
 * Function token accepting "tangent" or "tan", case-insensitively, when a space, '{', '|' or '('
 * follows. Its node applies Math.Tan, which takes its argument in radians.
 */
using System;
using System.Collections.Generic;
using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token.Functions
{
    public class TanFunctionArithmeticToken : UnaryFunctionArithmeticToken
    {
        protected override IEnumerable<string> FunctionNames
        {
            get
            {
                yield return "tangent";
                yield return "tan";
            }
        }

        protected override UnaryFunctionArithmeticOperator GetOperator(IArithmeticOperator arithmeticOperator)
        {
            return new UnaryFunctionArithmeticOperator(arithmeticOperator, Math.Tan);
        }
    }
}
