namespace LorvoTix.Utility
{
   using System;
   using System.Collections.Generic;
   using System.Globalization;

   /// <summary>
   /// Factory for <see cref="CultureInfo"/> objects
   /// </summary>
   public static class CultureInfoFactory
   {
      /// <summary>
      /// Initializes or handles the <see cref="CultureInfoFactory"/> class.
      /// Maps all ISO 639 codes.
      /// </summary>
      /// <see cref="http://en.wikipedia.org/wiki/ISO_639-1"/>
      static CultureInfoFactory()
      {
         // Keys must be upper-case two-letter codes, because lookups upper-case the input first.
         // CN/ZH and JA/JP both appear so that country-style codes are accepted too.
         // Dictionary.Add throws on a repeated key, so each key may be listed only once.
         CultureInfoFactory.Mapping = new Dictionary<string, string>();
         CultureInfoFactory.Mapping.Add("BG", "bg-BG");
         CultureInfoFactory.Mapping.Add("CN", "zh-CN");
         CultureInfoFactory.Mapping.Add("ZH", "zh-CN");
         CultureInfoFactory.Mapping.Add("DE", "de-DE");
         CultureInfoFactory.Mapping.Add("EN", "en-US");
         CultureInfoFactory.Mapping.Add("ES", "es-ES");
         CultureInfoFactory.Mapping.Add("FI", "fi-FI");
         CultureInfoFactory.Mapping.Add("FR", "fr-FR");
         CultureInfoFactory.Mapping.Add("HU", "hu-HU");
         CultureInfoFactory.Mapping.Add("IT", "it-IT");
         CultureInfoFactory.Mapping.Add("JA", "ja-JP");
         CultureInfoFactory.Mapping.Add("JP", "ja-JP");
         CultureInfoFactory.Mapping.Add("KO", "ko-KR");
         CultureInfoFactory.Mapping.Add("NL", "nl-NL");
         CultureInfoFactory.Mapping.Add("PL", "pl-PL");
         CultureInfoFactory.Mapping.Add("PT", "pt-PT");
         CultureInfoFactory.Mapping.Add("RO", "ro-RO");
         CultureInfoFactory.Mapping.Add("RU", "ru-RU");
         CultureInfoFactory.Mapping.Add("SV", "sv-SE");
         CultureInfoFactory.Mapping.Add("HI", "hi-IN");
      }

      /// <summary>
      /// Gets or sets the mapping.
      /// </summary>
      /// <value>
      /// The mapping.
      /// </value>
      private static Dictionary<string, string> Mapping { get; set; }

      /// <summary>
      /// Creates a <see cref="CultureInfo"/> object from the cultureEncoding.
      /// </summary>
      /// <param name="cultureEncoding">The culture encoding.</param>
      /// <returns>
      /// The specific <see cref="CultureInfo">culture info</see>
      /// </returns>
      public static CultureInfo CreateCultureInfo(string cultureEncoding)
      {
         // Length decides the path. Exactly 2 goes through the table, and 4 or more goes straight
         // to CultureInfo. Lengths 0, 1 and 3 throw ArgumentException, so three-letter codes are
         // rejected. A null argument throws on Length.
         CultureInfo info = null;

         // developer has to set a culture ISO encoding for example "EN"
         if (cultureEncoding.Length == 2)
         {
            // Upper-casing lets "en", "En" and "EN" all match the same key.
            string cultureEncodingUpper = cultureEncoding.ToUpperInvariant();

            // not exists -> throw exception
            if (CultureInfoFactory.Mapping.ContainsKey(cultureEncodingUpper))
            {
               info = new CultureInfo(CultureInfoFactory.Mapping[cultureEncodingUpper]);
            }
            else
            {
               throw new ArgumentException("Culture ISO encoding is unknown");
            }
         }
         else if (cultureEncoding.Length > 3)
         {
            // Names such as "de-AT" are passed as given. An unknown name makes the CultureInfo
            // constructor throw CultureNotFoundException.
            info = new CultureInfo(cultureEncoding);
         }
         else
         {
            throw new ArgumentException("Culture encoding is unknown");
         }

         return info;
      }
   }
}
