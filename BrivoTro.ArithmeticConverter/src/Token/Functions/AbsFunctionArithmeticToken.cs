/*
 * Function token for "abs", matched case-insensitively when a space, '{', '|' or '(' follows. Its
 * node applies Math.Abs to the parsed argument, and "absolute" is not taken as "abs".
 */
using System;
using System.Collections.Generic;
using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token.Functions
{
    public class AbsFunctionArithmeticToken : UnaryFunctionArithmeticToken
    {
        protected override IEnumerable<string> FunctionNames
        {
            get
            {
                yield return "abs";
            }
        }

        protected override UnaryFunctionArithmeticOperator GetOperator(IArithmeticOperator arithmeticOperator)
        {
            return new UnaryFunctionArithmeticOperator(arithmeticOperator, Math.Abs);
        }
    }
}
