using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token
{
    
    
    /// <summary>
    ///     Binary multiply arithmetic token.
    /// </summary>
	public class BinaryMultiplyArithmeticToken : BinaryArithmeticToken
	{
        /// <summary>
        ///     The precedence of the operator.
        /// </summary>
        /// <returns> The precedence value of the operator. </returns>
		public override int Precedence()
		{
			// Level 2 is shared with divide. It sits above plus and minus (1) and below the unary
			// tokens (3).
			return (int)ArithmeticTokenPrecedence.BinaryMultiplyArithmeticToken;
		}

        /// <summary>
        ///     Character representing the binary multiply operator.
        /// </summary>
        /// <value> Character representing the binary multiply operator. </value>
		protected override char OperatorCharacter
		{
			get { return '*'; }
		}

        /// <summary>
        ///     Gets the operator.
        /// </summary>
        /// <param name="leftOperator"> The left operator. </param>
        /// <param name="rightOperator"> The right operator. </param>
        /// <returns> The operator. </returns>
		protected override BinaryArithmeticOperator GetOperator(IArithmeticOperator leftOperator, IArithmeticOperator rightOperator)
		{
			// Only this node type and the '*' character set this token apart from the other binary
			// tokens.
			return new BinaryMultiplyArithmeticOperator(leftOperator, rightOperator);
		}
	}
}
