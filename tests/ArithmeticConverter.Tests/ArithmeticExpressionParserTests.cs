/*
 * Unit tests that parse parameter strings with ArithmeticExpressionParser and evaluate the
 * resulting operation against a list of doubles. They cover number literals, variables, operator
 * precedence, brackets, functions and failing input. Most tests go through the shared Evaluate
 * helper, which builds a new parser on every call. The failure test calls Parse directly for input
 * rejected while parsing, and uses Evaluate only where the expression needs more bound values than
 * were supplied.
 */
using System;
using System.Collections.Generic;
using BrivoTro.ArithmeticConverter;
using Xunit;

namespace BrivoTro.ArithmeticConverter.Tests
{
    /// <summary>
    /// Drives the parser as ArithmeticConverter.Convert joins it: the ConverterParameter is parsed,
    /// then evaluated against the bound values as doubles.
    /// </summary>
    public class ArithmeticExpressionParserTests
    {
        /// <summary>
        /// Trigonometric results such as sin of radians(90) are compared within this margin,
        /// because floating-point rounding makes exact equality unreliable.
        /// </summary>
        private const double Tolerance = 1e-9;

        /// <summary>
        /// The params array is wrapped in a List&lt;double&gt; to match what Evaluate takes, and
        /// calling it with no values passes an empty list to expressions that read no variables.
        /// </summary>
        private static double Evaluate(string parameter, params double[] values)
        {
            var operation = new ArithmeticExpressionParser().Parse(parameter);
            return operation.Evaluate(new List<double>(values));
        }

        [Fact]
        public void ConverterParameterIsEvaluatedAgainstBoundValues()
        {
            // Worked example: x reads values[0] = 8, so 8/2 = 4, and {1} reads 3, giving 4 + 3 =
            // 7.
            Assert.Equal(7, Evaluate("x/2 + {1}", 8, 3));
        }

        [Fact]
        public void NumberLiteralsAndPi()
        {
            Assert.Equal(3.25, Evaluate("3.25"));
            Assert.Equal(0.5, Evaluate(".5"));
            // A number may start or end with its decimal point, and pi is matched regardless of
            // case, as the PI test shows.
            Assert.Equal(3, Evaluate("3."));
            Assert.Equal(Math.PI, Evaluate("pi"));
            Assert.Equal(2 * Math.PI, Evaluate("2*PI"));
        }

        [Fact]
        public void VariableLettersAndIndexesReadTheBoundValues()
        {
            // x, y, z, t and a, b, c, d name indexes 0 to 3, so index 4 is reachable only with
            // braces, and braces may hold spaces.
            double[] values = { 10, 20, 30, 40, 50 };
            Assert.Equal(10, Evaluate("x", values));
            Assert.Equal(10, Evaluate("a", values));
            Assert.Equal(20, Evaluate("y", values));
            Assert.Equal(20, Evaluate("b", values));
            Assert.Equal(30, Evaluate("z", values));
            Assert.Equal(30, Evaluate("c", values));
            Assert.Equal(40, Evaluate("t", values));
            Assert.Equal(40, Evaluate("d", values));
            Assert.Equal(50, Evaluate("{4}", values));
            Assert.Equal(30, Evaluate("{ 2 }", values));
        }

        [Fact]
        public void MultiplyAndDivideBindTighterAndEqualLevelsGroupLeft()
        {
            Assert.Equal(14, Evaluate("2+3*4"));
            Assert.Equal(4, Evaluate("6-4/2"));
            // Left grouping makes 8-2-1 = (8-2)-1 = 5, where right grouping would give 7; likewise
            // 8/4/2 = 1, not 4.
            Assert.Equal(5, Evaluate("8-2-1"));
            Assert.Equal(1, Evaluate("8/4/2"));
            Assert.Equal(2, Evaluate("8/4*1"));
            Assert.Equal(8, Evaluate("10-4+2"));
        }

        [Fact]
        public void UnarySignsBindTighterThanBinaryOperators()
        {
            Assert.Equal(-3, Evaluate("-6/2"));
            Assert.Equal(3, Evaluate("+3"));
            // A sign right after a binary operator is read as unary, so the right operand becomes
            // -3.
            Assert.Equal(-6, Evaluate("2*-3"));
            Assert.Equal(-1, Evaluate("-x+1", 2));
        }

        [Fact]
        public void BracketsEndAtTheirClosingMark()
        {
            Assert.Equal(9, Evaluate("2*(1+2)+3"));
            Assert.Equal(5, Evaluate("2*(1+2)-1"));
            Assert.Equal(9, Evaluate("(1+2)*3"));
            Assert.Equal(14, Evaluate("2*(3+4)"));
            Assert.Equal(13, Evaluate("2*((1+2)+3)+1"));
            Assert.Equal(15, Evaluate("2*(1+2*3)+1"));
            Assert.Equal(-2, Evaluate("1-(2-3)-4"));
            Assert.Equal(0.5, Evaluate("2/(1+1)/2"));
            // The unary minus covers the whole bracket, giving 2 * -3 = -6, and the bracket closes
            // before +3 is added.
            Assert.Equal(-3, Evaluate("2*-(1+2)+3"));
            Assert.Equal(7, Evaluate("{0}*({1}+1)-1", 2, 3));
            Assert.Equal(6, Evaluate(" ( 1 + 2 ) + 3 "));
            Assert.Equal(1, Evaluate("sin(0)+1"));
        }

        [Fact]
        public void UnmatchedBracketsAreReadLeniently()
        {
            // A missing closing bracket is tolerated, while a stray closing bracket ends the
            // expression, so in 1)+5 the +5 is ignored.
            Assert.Equal(3, Evaluate("(1+2"));
            Assert.Equal(3, Evaluate("1+2)"));
            Assert.Equal(1, Evaluate("1)+5"));
        }

        [Fact]
        public void FunctionsByShortAndLongNames()
        {
            // Functions accept an argument without brackets; rad converts degrees, so rad 90 =
            // pi/2 and sin of that is 1.
            Assert.Equal(1, Evaluate("sin rad 90"), Tolerance);
            Assert.Equal(1, Evaluate("sine(radians(90))"), Tolerance);
            Assert.Equal(-1, Evaluate("cos rad 180"), Tolerance);
            Assert.Equal(1, Evaluate("cosine 0"), Tolerance);
            Assert.Equal(1, Evaluate("tan rad 45"), Tolerance);
            Assert.Equal(0, Evaluate("tangent(0)"), Tolerance);
            Assert.Equal(2, Evaluate("abs(-2)"));
            Assert.Equal(Math.PI, Evaluate("rad 180"), Tolerance);
            // The argument binds tighter than divide: sin(0) / 3, not sin(0 / 3).
            Assert.Equal(Math.Sin(2) / 3, Evaluate("sin 2/3"), Tolerance);
        }

        [Fact]
        public void FailuresThatTheConverterTurnsIntoUnsetValue()
        {
            var parser = new ArithmeticExpressionParser();
            // Adjacent operands, the unsupported % sign, empty, negative or unclosed indexes, and
            // a function with no argument are all rejected by Parse.
            Assert.Throws<ArgumentException>(() => parser.Parse("2 3"));
            Assert.Throws<ArgumentException>(() => parser.Parse("x % 2"));
            Assert.Throws<ArgumentException>(() => parser.Parse("{}"));
            Assert.Throws<ArgumentException>(() => parser.Parse("{ }"));
            Assert.Throws<ArgumentException>(() => parser.Parse("{-1}"));
            Assert.Throws<ArgumentException>(() => parser.Parse("{1"));
            Assert.Throws<ArgumentException>(() => parser.Parse("abs"));
            // A single binding supplies one value, so only index 0 can be read.
            Assert.Throws<ArgumentException>(() => Evaluate("{1}", 5));
            // y reads index 1, just like {1}, so it fails the same way when only one value is
            // bound.
            Assert.Throws<ArgumentException>(() => Evaluate("y", 5));
        }
    }
}
