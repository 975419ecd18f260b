using System;
using System.Collections.Generic;

namespace BrivoTro.ArithmeticConverter.Operator
{
    /// <summary>
    ///     Operator that returns a constant value.
    /// </summary>
	public class ConstantArithmeticOperator : IArithmeticOperator
	{
		/// <summary>
		/// Fixed at construction; evaluation ignores the bound values.
		/// </summary>
		private readonly double constant;

        /// <summary>
        ///     Constructor. Takes a constant to return every evaluation.
        /// </summary>
        /// <param name="constant"> The constant value. </param>
		public ConstantArithmeticOperator(double constant)
		{
			this.constant = constant;
		}
        
        /// <summary>
        ///     Constructor. Takes a string representation of a constant to return every evaluation.
        /// </summary>
        /// <param name="text"> The string representation of a constant. </param>
		public ConstantArithmeticOperator(string text)
		{
			// Parsing follows the thread's current culture, so "1.5" fails where the comma is the
			// decimal separator. Thousands separators are accepted.
			if (!double.TryParse(text, out constant))
				throw new ArgumentException(string.Format("'{0}' is not a valid number", text));
		}

        /// <summary>
        ///     Gets the constant.
        /// </summary>
        /// <param name="args"> The arguments. </param>
        /// <returns> The constant. </returns>
		public double Evaluate(List<double> args)
		{
			return constant;
		}
	}
}
