using System;
using FenvoTra.Common;
using Xunit;

namespace FenvoTra.Tests
{
    public class ExecuteTests
    {
        [Fact]
        public void MaxWaitReturnsResult()
        {
            Assert.Equal(5, Execute.MaxWait(5000, () => 5));
        }
    }
}
