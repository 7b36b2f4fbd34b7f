/*
 * Writes an integer and a string through RegistryUtils, reads both back, and checks that a name
 * never written reads as 0 or as an empty string instead of failing.
 */
using Xunit;

namespace IntihalBulmaYazilimi.Tests
{
    public class RegistryUtilsTests
    {
        [Fact]
        public void WrittenValuesReadBackAndMissingOnesReadEmpty()
        {
            RegistryUtils.Write("TestSayi", 42);
            RegistryUtils.Write("TestMetin", "değer");

            Assert.Equal(42, RegistryUtils.ReadInt("TestSayi"));
            Assert.Equal("değer", RegistryUtils.ReadString("TestMetin"));
            Assert.Equal(0, RegistryUtils.ReadInt("HicYazilmamis"));
            Assert.Equal("", RegistryUtils.ReadString("HicYazilmamis"));
        }
    }
}
