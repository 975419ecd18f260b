using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Collections.Generic;

namespace BrivoTro.ArithmeticConverter
{
    /// <summary>
    ///     Converter to convert a arithmetic string into double values.
    /// </summary>
	public class ArithmeticConverter : MarkupExtension, IValueConverter, IMultiValueConverter
	{
        /// <summary>
        ///     When implemented in a derived class, returns an object that is provided as the value
        ///     of the target property for this markup extension.
        /// </summary>
        /// <param name="serviceProvider"> Object that can provide services for the markup extension. </param>
        /// <returns> The object value to set on the property where the extension is applied. </returns>
		public override object ProvideValue(System.IServiceProvider serviceProvider)
		{
			// Returning the instance lets XAML use the converter inline as a markup extension,
			// without a resource entry.
			return this;
		}

        /// <summary>
        ///     Converts the value using the provided string.
        /// </summary>
        /// <param name="value"> The value. </param>
        /// <param name="targetType"> Type of the target. </param>
        /// <param name="parameter"> The parameter. </param>
        /// <param name="culture"> The culture. </param>
        /// <returns> A converted value. </returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A single binding supplies a one-element list, so only x or a (index 0) has a value;
			// "{1}" throws and the result is UnsetValue.
			return Convert(new[] { value }, targetType, parameter, culture);
		}

        /// <summary>
        ///     Reverses the conversion given the provided string.
        /// </summary>
        /// <param name="value"> The value. </param>
        /// <param name="targetType"> Type of the target. </param>
        /// <param name="parameter"> The parameter. </param>
        /// <param name="culture"> The culture. </param>
        /// <returns> A converted value. </returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ConvertBack(new[] { value }, new[] { targetType }, parameter, culture);
		}

        /// <summary>
        ///     Converts value list into a single value using the provided argument string.
        /// </summary>
        /// <param name="values"> The value. </param>
        /// <param name="targetType"> Type of the target. </param>
        /// <param name="parameter"> The parameter. </param>
        /// <param name="culture"> The culture. </param>
        /// <returns> A converted value or DependencyProperty.UnsetValue if it fails. </returns>
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			try
			{
				var parser = new ArithmeticExpressionParser();
				// A null parameter throws here and ends in UnsetValue like any other failure.
				var operation = parser.Parse(parameter.ToString());
				// A null value converts to 0. A value that cannot become a double throws and also
				// ends in UnsetValue.
				var result = operation.Evaluate(new List<double>(values.Select(x => System.Convert.ToDouble(x))));
					
				// An object target receives the boxed double unchanged.
				if (targetType == typeof(object))
					return result;
					
				if (targetType == typeof(GridLength))
					return new GridLength(result);

				// NaN, infinity or a result beyond decimal's range throws OverflowException, which
				// is caught below.
				if (targetType == typeof(decimal))
					return (decimal)result;

				// Formatting uses the thread's current culture, not the culture argument.
				if (targetType == typeof(string))
					return result.ToString();
					
				// The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
				if (targetType == typeof(int))
					return (int)result;
					
				if (targetType == typeof(double))
					return result;
					
				if (targetType == typeof(long))
					return (long)result;
					
				// Any other target type, such as float, arrives here and also yields UnsetValue.
				throw new ArgumentException(string.Format("Unsupported target type {0}",targetType.FullName));
			}
			catch (Exception e)
			{
				// Failures are only written to the console. The binding receives UnsetValue and
				// falls back to its FallbackValue or the property default.
				Console.WriteLine(e.Message);
			}

			return DependencyProperty.UnsetValue;
		}

        /// <summary>
        ///     Converts a value.
        /// </summary>
        /// <exception cref="NotSupportedException"> Thrown when an unsupported operation is requested. </exception>
        /// <param name="value"> The value to convert. </param>
        /// <param name="targetTypes"> Type of the target types. </param>
        /// <param name="parameter"> The parameter. </param>
        /// <param name="culture"> The culture. </param>
        /// <returns> null. </returns>
		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			// Always throws, so the converter only works with one-way bindings.
			throw new NotSupportedException("ArithmeticConverter does not support conversion back");
		}
	}
}
