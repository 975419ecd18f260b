/*
 * Function token accepting "sine" or "sin", case-insensitively, when a space, '{', '|' or '('
 * follows. Its node applies Math.Sin, which takes its argument in radians.
 */
using System;
using System.Collections.Generic;
using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token.Functions
{
    public class SinFunctionArithmeticToken : UnaryFunctionArithmeticToken
    {
        protected override IEnumerable<string> FunctionNames
        {
            get
            {
                yield return "sine";
                yield return "sin";
            }
        }

        protected override UnaryFunctionArithmeticOperator GetOperator(IArithmeticOperator arithmeticOperator)
        {
            return new UnaryFunctionArithmeticOperator(arithmeticOperator, Math.Sin);
        }
    }
}
