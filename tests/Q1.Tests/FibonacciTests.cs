/*
 * Runs the Fibonacci transitions from rho(n) and checks that pi of the final state, returned
 * through the out parameter, equals fibb(n) for 6, 0 and 1.
 */
using System.Numerics;
using Xunit;

namespace Q1.Tests
{
    public class FibonacciTests
    {
        static StateSpace Run(int n)
        {
            StateSpace final;
            __default.FibonacciTransitions(__default.rho(n), out final);
            return final;
        }

        [Fact]
        public void TransitionsReachFibbOfTheStartIndex()
        {
            StateSpace six = Run(6);
            Assert.Equal(__default.fibb(6), __default.pi(six));
            // For 6 the whole final state is pinned too.
            Assert.Equal(new StateSpace(new StateSpace_StateSpace(0, 8, 5)), six);
            Assert.Equal(BigInteger.Zero, __default.pi(Run(0)));
            Assert.Equal(BigInteger.One, __default.pi(Run(1)));
        }
    }
}
