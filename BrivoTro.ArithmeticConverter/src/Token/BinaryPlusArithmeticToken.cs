using BrivoTro.ArithmeticConverter.Operator;

namespace BrivoTro.ArithmeticConverter.Token
{
    
    
    /// <summary>
    ///     Binary plus arithmetic token.
    /// </summary>
	public class BinaryPlusArithmeticToken : BinaryArithmeticToken
	{
        /// <summary>
        ///     The precedence of the operator.
        /// </summary>
        /// <returns> The precedence value of the operator. </returns>
		public override int Precedence()
		{
			// Level 1 is the lowest binary precedence, shared with binary minus and below multiply
			// and divide at 2.
			return (int)ArithmeticTokenPrecedence.BinaryPlusArithmeticToken;
		}

        /// <summary>
        ///     Character representing the binary plus operator.
        /// </summary>
        /// <value> Character representing the binary plus operator. </value>
		protected override char OperatorCharacter
		{
			get { return '+'; }
		}

        /// <summary>
        ///     Gets the operator.
        /// </summary>
        /// <param name="leftOperator"> The left operator. </param>
        /// <param name="rightOperator"> The right operator. </param>
        /// <returns> The operator. </returns>
		protected override BinaryArithmeticOperator GetOperator(IArithmeticOperator leftOperator, IArithmeticOperator rightOperator)
		{
			// Binary tokens differ only in this node type and the character they match; both
			// operands are passed in as they are.
			return new BinaryPlusArithmeticOperator(leftOperator, rightOperator);
		}
	}
}
