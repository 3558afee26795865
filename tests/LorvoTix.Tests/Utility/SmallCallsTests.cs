/*
 * Checks four small helpers against fixed inputs: Roman numeral parsing, the culture factory's
 * code lookup, which delegate a format provider calls, and the first-match index on sequences.
 * Each test stands alone and needs no setup.
 */
using System;
using System.Globalization;
using System.Linq;
using LorvoTix.Utility;
using LorvoTix.Utility.Converter;
using Xunit;

namespace LorvoTix.Tests.Utility
	{
	public class SmallCallsTests
		{
		[Fact]
		public void RomanNumeralsConvert()
			{
			// Subtractive pairs count down: M 1000 + CM 900 + XC 90 + IV 4 = 1994.
			Assert.Equal(1994, "MCMXCIV".ConvertRomanToNumber());
			Assert.Equal(14, "xiv".ConvertRomanToNumber());
			Assert.Equal(2009, "MMIX".ConvertRomanToNumber());
			// A letter that is not a numeral fails the lookup with KeyNotFoundException.
			Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => "XA".ConvertRomanToNumber());
			}

		[Fact]
		public void CultureInfoFactoryMapsTwoLetterCodesAndFullNames()
			{
			Assert.Equal("de-DE", CultureInfoFactory.CreateCultureInfo("de").Name);
			// A two-letter country code, in capitals, resolves as well: JP gives ja-JP.
			Assert.Equal("ja-JP", CultureInfoFactory.CreateCultureInfo("JP").Name);
			Assert.Equal("de-AT", CultureInfoFactory.CreateCultureInfo("de-AT").Name);
			Assert.Throws<ArgumentException>(() => CultureInfoFactory.CreateCultureInfo("xx"));
			// Three-letter codes are rejected, like unknown two-letter ones.
			Assert.Throws<ArgumentException>(() => CultureInfoFactory.CreateCultureInfo("deu"));
			}

		[Fact]
		public void DelegateFormatProviderHandsTheFormatOnlyToTheFullDelegate()
			{
			DelegateFormatProvider full = new DelegateFormatProvider((format, value) => format + ":" + value);
			DelegateFormatProvider half = new DelegateFormatProvider(value => value.ToString().ToUpperInvariant());

			Assert.Equal("N2:ab", string.Format(full, "{0:N2}", "ab"));
			// Only the value reaches this delegate, so the N2 format is dropped.
			Assert.Equal("AB", string.Format(half, "{0:N2}", "ab"));
			}

		[Fact]
		public void IndexOfFindsTheFirstMatch()
			{
			// The always-true Where hands IndexOf a lazy sequence rather than the array, and the 5
			// at positions 1 and 2 yields 1.
			Assert.Equal(1, new[] { 3, 5, 5 }.Where(i => true).IndexOf(5));
			Assert.Equal(-1, new[] { 3, 5 }.Where(i => true).IndexOf(7));
			}
		}
	}
