using System;
using System.Collections.Generic;

namespace BrivoTro.ArithmeticConverter.Operator
{
    /// <summary>
    ///     Operator that returns the value of a variable.
    /// </summary>
	public class VariableArithmeticOperator : IArithmeticOperator
	{
		/// <summary>
		/// Zero-based position in the list of bound values.
		/// </summary>
		private readonly int index;

        /// <summary>
        ///     Constructor. Takes a variable index to return the value of.
        /// </summary>
        /// <param name="index"> The variable index to read. </param>
		public VariableArithmeticOperator(int index)
		{
			// This constructor does no checking; a negative index only fails at Evaluate.
			this.index = index;
		}
        
        /// <summary>
        ///     Constructor. Takes a variable index in a string to return the value of. Must parsable
        ///     as an integer.
        /// </summary>
        /// <param name="text"> The variable index to read (as a string). </param>
		public VariableArithmeticOperator(string text)
		{
			// TryParse accepts surrounding whitespace and a sign, so "+2" is valid, while "-1"
			// parses and is then rejected.
			if (!int.TryParse(text, out index) || index < 0)
				throw new ArgumentException(string.Format("'{0}' is not a valid parameter index", text));
		}

        /// <summary>
        ///     Gets the value of the variable.
        /// </summary>
        /// <exception cref="ArgumentException">
        ///     Thrown when the variable index is too large/small for the provided arguments.
        /// </exception>
        /// <param name="args"> The arguments. </param>
        /// <returns> The value of the variable. </returns>
		public double Evaluate(List<double> args)
		{
			// The range can only be checked here, because the value count is known only at
			// evaluation; "{2}" with two values throws.
			if (index < 0 || args.Count <= index)
				throw new ArgumentException(string.Format("Parameter index {0} is out of range. {1} arguments provided", index, args.Count));
			return args[index];
		}
	}
}
