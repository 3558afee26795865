namespace System
{
   using System;

   /// <summary>
   /// Provides <see cref="Format(string, object, IFormatProvider)"/> functionality as delegate objects
   /// </summary>
   public class DelegateFormatProvider : IFormatProvider, ICustomFormatter
   {
      /// <summary>
      /// Determines whether to use full or half delegate
      /// </summary>
      private readonly FormatMode mode;

      /// <summary>
      /// Contains the delegate <see cref="Func{T1,T2,T3}"/>
      /// </summary>
      private Func<string, object, string> formatDelegateFull;

      /// <summary>
      /// Contains the delegate <see cref="Func{T,TResult}"/>
      /// </summary>
      private Func<object, string> formatDelegate;

      /// <summary>
      /// Initializes a new instance of the <see cref="DelegateFormatProvider"/> class.
      /// </summary>
      /// <param name="formatDelegate">The format delegate.</param>
      public DelegateFormatProvider(Func<string, object, string> formatDelegate)
      {
         // mode records which constructor ran. Only the matching delegate is set; the other stays
         // null.
         this.formatDelegateFull = formatDelegate;
         this.mode = FormatMode.full;
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="DelegateFormatProvider"/> class.
      /// </summary>
      /// <param name="formatDelegate">The format delegate.</param>
      public DelegateFormatProvider(Func<object, string> formatDelegate)
      {
         this.formatDelegate = formatDelegate;
         this.mode = FormatMode.half;
      }

      /// <summary>
      /// Gets an object that specifies how to format the value.
      /// </summary>
      /// <param name="formatType">The object type to be formatted.</param>
      /// <returns>
      ///  The current <see cref="DelegateFormatProvider"/> instance
      /// </returns>
      public object GetFormat(Type formatType)
      {
         // Returning this for every requested type makes string.Format route each argument through
         // Format below.
         return this;
      }

      /// <summary>
      /// Converts the value of an object to a specified format  using a specified <see cref="Func{T,TResult}"/> delegates.
      /// </summary>
      /// <param name="format">A format string containing formatting specifications. The format
      /// string processed by formatDelegate. It can be null if the implementation
      /// of formatDelegate ignores it.</param>
      /// <param name="arg">An object to format.</param>
      /// <param name="formatProvider">An <see cref="IFormatProvider"></see> implementation that supplies culture-specific formatting information. It can be 
      /// null if the implementation of formatDelegate ignores it.</param>
      /// <returns>
      /// A string containing the value of arg, formatted according to the provided
      /// format string and formatted provider.
      /// </returns>
      public string Format(string format, object arg, IFormatProvider formatProvider)
      {
          // formatProvider is never used, and in half mode the format string is ignored too. With
          // a half delegate o => o.ToString().ToUpperInvariant(), string.Format(provider,
          // "{0:N2}", "ab") gives "AB". A delegate that throws propagates out of string.Format.
          var retVal = string.Empty;
         switch (this.mode)
         {
            case FormatMode.full:
                retVal = this.formatDelegateFull.Invoke(format, arg);
               break;
            case FormatMode.half:
                retVal = this.formatDelegate.Invoke(arg);
               break;
         }

         return retVal;
      }

      /// <summary>
      /// Decides what kind of <see cref="Format(string, object, IFormatProvider)"/> implementation will be used by
      /// <see cref="mode">implementation</see>
      /// </summary>
      private enum FormatMode
      {
         /// <summary>
         /// <see cref="Func{T1,T2,T3}"/> will be used
         /// </summary>
         full,

         /// <summary>
         /// <see cref="Func{T,TResult}"/> will be used
         /// </summary>
         half
      }
   }
}
