/*
 * Checks that EnumUtil.Parse maps an exact member name to its value, and throws ArgumentException
 * for an unknown name or a name written in other letter case.
 */
using System;
using CoreLogCollector.DataModel.Models.Enums;
using CoreLogCollector.DataModel.Util;
using Xunit;

namespace CoreLogCollector.Tests {
    public class EnumUtilTests {
        [Fact]
        public void ParseTakesExactNamesOnly() {
            Assert.Equal(FlowType.OUT, EnumUtil<FlowType>.Parse("OUT"));
            Assert.Throws<ArgumentException>(() => EnumUtil<FlowType>.Parse("OPEN"));
            Assert.Throws<ArgumentException>(() => EnumUtil<FlowType>.Parse("out"));
        }
    }
}
