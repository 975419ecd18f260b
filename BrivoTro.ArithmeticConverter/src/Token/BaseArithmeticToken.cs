/*
 * Common token base that orders tokens by precedence and adds the needsClosed guard that the
 * parser loop calls through.
 */
using System;

namespace BrivoTro.ArithmeticConverter.Token
{
    public abstract class BaseArithmeticToken : IArithmeticToken, IComparable
    {
        public abstract int Precedence();

        public int CompareTo(object obj)
        {
            if (!(obj is IArithmeticToken))
                throw new ArgumentException(string.Format("Unable to compare arithmetic token to {0}", obj));
            var t = (IArithmeticToken) obj;
            // Compares the other token's precedence with this one's, reversed, so sorting puts the
            // highest precedence first.
            return t.Precedence().CompareTo(Precedence());
        }

        public abstract bool Apply(ArithmeticExpressionParser parser, string expression,
                                   ref IArithmeticOperator arithmeticOperator,
                                   ref int position);


        public bool Apply(ArithmeticExpressionParser parser, string expression,
                          ref IArithmeticOperator arithmeticOperator,
                          ref int position, ref bool needsClosed)
        {
            // While needsClosed is set, no token may match; otherwise the subclass's four-argument
            // Apply decides.
            return !needsClosed && Apply(parser, expression, ref arithmeticOperator, ref position);
        }
    }
}
