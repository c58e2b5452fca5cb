/*
 * Checks that Number_To_Harf_Class.num2str spells numeric text out as Persian words. It feeds in
 * text that went through the same double round trip its callers use, covering zero, thousands,
 * millions, billions and a negative fraction.
 */
using ClassLayer;
using Xunit;

namespace EvlaLix.Tests
{
    public class ClassLayerNumberToHarfTests
    {
        [Fact]
        public void Amount_text_from_double_becomes_persian_words()
        {
            Number_To_Harf_Class Number_To_Harf_class = new Number_To_Harf_Class();
            // Callers pass double.Parse(x).ToString(), x often a decimal(18,4) column such as "1234.0000".
            Assert.Equal("صفر", Number_To_Harf_class.num2str(double.Parse("0").ToString()));
            // The decimal text with its four trailing zeros goes through double, so num2str
            // receives only the whole number.
            Assert.Equal("یک هزار و دویست و سی و چهار", Number_To_Harf_class.num2str(double.Parse(1234.0000m.ToString()).ToString()));
            Assert.Equal("یک میلیون", Number_To_Harf_class.num2str(1000000d.ToString()));
            Assert.Equal("ده هزار و پانزده", Number_To_Harf_class.num2str(10015d.ToString()));
            // Each group of three digits is spelled out with its scale word; a zero tens digit, as
            // in 506, is simply skipped.
            Assert.Equal("دو میلیارد و پانصد و شش میلیون و هفتاد هزار و نهصد و یک", Number_To_Harf_class.num2str(2506070901d.ToString()));
            // A negative value with a fractional part gets both the sign and the fraction spelled
            // out.
            Assert.Equal("منفی پنجاه و پنج ممیز پنج دهم", Number_To_Harf_class.num2str((-55.5d).ToString()));
        }
    }
}
