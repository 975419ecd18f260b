using System;
using BrivoTro.ArithmeticConverter;

namespace BrivoTro.ArithmeticConverter.Token
{
    
    /// <summary>
    ///     Arithmetic token precedences.
    /// </summary>
	public enum ArithmeticTokenPrecedence
	{
		/// <summary>
		/// Higher numbers mean higher precedence. Tokens with equal numbers share a level, and
		/// CompareTo ranks them equal.
		/// </summary>
		ParsingUnaryFunctionArithmeticToken = 7,

		ConstantArithmeticToken = 6,

		VariableArithmeticToken = 5,

		BracketArithmeticToken = 4,

		/// <summary>
		/// The unary plus, minus and function tokens share level 3, above every binary operator.
		/// </summary>
		UnaryPlusArithmeticToken = 3,

		UnaryMinusArithmeticToken = 3,

		UnaryFunctionArithmeticToken = 3,

		/// <summary>
		/// Multiply and divide share level 2.
		/// </summary>
		BinaryMultiplyArithmeticToken = 2,

		BinaryDivideArithmeticToken = 2,

		BinaryPlusArithmeticToken = 1,

		BinaryMinusArithmeticToken = 1,

		/// <summary>
		/// The bracket token starts its inner parse at 0, which is below every binary operator, so
		/// the whole bracketed expression is read.
		/// </summary>
		ZeroPrecedence = 0,

		LowestPrecendence = -1,
	}
    
    /// <summary>
    ///     Interface for background arithmetic tokens.
    /// </summary>
	public interface IArithmeticToken : IComparable
	{
        /// <summary>
        ///     The arithmetic token's precedence.
        /// </summary>
        /// <returns> The arithmetic token's precedence. </returns>
		int Precedence();
        /// <summary>
        ///     Applies the operation.
        /// </summary>
        /// <param name="parser"> The parser. </param>
        /// <param name="expression"> The expression. </param>
        /// <param name="arithmeticOperator"> [in,out] The arithmetic operator. </param>
        /// <param name="position"> [in,out] The position. </param>
        /// <param name="needsClosed"> [in,out] True if this operation needs closed. </param>
        /// <returns> True if it succeeds, false if it fails. </returns>
		bool Apply(ArithmeticExpressionParser parser, string expression, ref IArithmeticOperator arithmeticOperator, ref int position, ref bool needsClosed);
	}
}
