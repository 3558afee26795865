namespace LorvoTix.Utility.Google
{
   using System;
   using System.Net;

   /// <summary>
   /// Helper class for handling http cookies
   /// </summary>
   public class CookieAwareWebClient : WebClient
   {
       /// <summary>
      /// The container
      /// </summary>
      private CookieContainer container = new CookieContainer();

      /// <summary>
      /// Returns a <see cref="T:System.Net.WebRequest"/> object for the specified resource.
      /// </summary>
      /// <param name="address">A <see cref="T:System.Uri"/> that identifies the resource to request.</param>
      /// <returns>
      /// A new <see cref="T:System.Net.WebRequest"/> object for the specified resource.
      /// </returns>
      protected override WebRequest GetWebRequest(Uri address)
      {
         // Every HTTP request from this instance shares one container. Cookies set by a response
         // are therefore sent on later requests of the same client. Non-HTTP requests get no
         // container.
         WebRequest request = base.GetWebRequest(address);
         if (request is HttpWebRequest)
         {
            (request as HttpWebRequest).CookieContainer = container;
         }

         return request;
      }
   }
}
