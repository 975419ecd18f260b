/*
 * Function token accepting "radians" or "rad" before a space, '{', '|' or '('. Its node multiplies
 * the parsed argument by the fixed factor in the lambda, so "rad 2" yields twice that factor.
 */
using System.Collections.Generic;
using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token.Functions
{
    public class DegsToRadsFunctionArithmeticToken : UnaryFunctionArithmeticToken
    {
        protected override IEnumerable<string> FunctionNames
        {
            get
            {
                yield return "radians";
                yield return "rad";
            }
        }

        protected override UnaryFunctionArithmeticOperator GetOperator(IArithmeticOperator arithmeticOperator)
        {
            return new UnaryFunctionArithmeticOperator(arithmeticOperator, x => 0.017453292519943295 * x);
        }
    }
}
