using System.Collections.Generic;

namespace BrivoTro.ArithmeticConverter
{
    
    
    /// <summary>
    ///     Arithmetic operator interface with one operator.
    /// </summary>
	public interface IArithmeticOperator
	{
        /// <summary>
        ///     Evaluates the provided arguments.
        /// </summary>
        /// <param name="args"> The arguments to be evaluated. </param>
        /// <returns> A double representing the evaluation. </returns>
		double Evaluate(List<double> args);
	}
}
