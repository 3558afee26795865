namespace LorvoTix.Utility.Google
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.Text;

   /// <summary>
   /// Google Analytics client
   /// </summary>
   public class Analytics
   {
      /// <summary>
      /// The beacon URL
      /// </summary>
      private static string beaconUrl = "http://www.google-analytics.com/__utm.gif";

      /// <summary>
      /// The default parameters
      /// </summary>
      private Dictionary<string, string> defaultParameters;

      /// <summary>
      /// The client
      /// </summary>
      private CookieAwareWebClient client = new CookieAwareWebClient();

      /// <summary>
      /// The rand
      /// </summary>
      private Random rand = new Random((int)DateTime.Now.Ticks);

      /// <summary>
      /// Initializes a new instance of the <see cref="Analytics" /> class.
      /// </summary>
      /// <param name="trackingDomain">The tracking domain.</param>
      /// <param name="accoutId">The accout id.</param>
      public Analytics(string trackingDomain, string accoutId)
      {
         // Headers are added once to the shared client and go out with every hit this instance
         // sends.
         client.Headers.Add("Referer:http://" + trackingDomain);
         client.Headers.Add("User-Agent:Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.9.0.7) Gecko/2009021910 Firefox/3.0.7 (.NET CLR 3.5.30729)");

         // These values go into defaultParameters at the end of the constructor; each hit takes
         // Charset, Language and HostName again, so setting them later changes what hits send.
         this.Charset = "UTF-8";
         this.Language = "de";
         this.HostName = trackingDomain;
         this.TrackingDomain = trackingDomain;
         this.AccountID = accoutId;
         this.Version = new Version(4, 3);

         // make cookie data
         string cookie_domain_hash, cookie_random_id;
         TimeSpan time;
         string time_seconds;
         // An 8-digit random number followed by a fixed digit string.
         cookie_domain_hash = rand.Next(10000000, 99999999)
                                  .ToString() + "00145214523";
         // Random.Next excludes the upper bound, so this ranges from 1000000000 up to
         // Int32.MaxValue - 1.
         cookie_random_id = rand.Next(1000000000, Int32.MaxValue)
                                .ToString();
         // Whole seconds since 1970-01-01 UTC. A tick is 100 ns, so 10,000,000 ticks make one
         // second. The same timestamp fills the first, previous and current visit fields of __utma
         // and the __utmz timestamp.
         time = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
         time_seconds = (time.Ticks / TimeSpan.TicksPerSecond).ToString();
         this.CookieVariables = String.Format("__utma=1.{0}.{1}.{2}.{2}.{2}.15;+__utmz=1.{2}.1.1.utmcsr=(direct)|utmccn=(direct)|utmcmd=(none);",
                                              cookie_domain_hash,
                                              cookie_random_id,
                                              time_seconds);
         // Fixed for the lifetime of the instance, so all hits from one instance share it.
         this.UniqueId = rand.Next(100000000, 999999999)
                             .ToString();

         // Sent with every hit. Version.ToString(2) yields "4.3".
         this.defaultParameters = new Dictionary<string, string>
                                 {
                                    { "utmwv", this.Version.ToString(2) },
                                    { "utmhn", this.HostName },
                                    { "utmcs", this.Charset },
                                    { "utmul", this.Language },
                                    { "utmhid", this.UniqueId },
                                    { "utmac", this.AccountID },
                                    { "utmcc", this.CookieVariables }
                                 };
      }

      /// <summary>
      /// Gets the version.
      /// </summary>
      /// <value>The version.</value>
      public Version Version { get; private set; }

      /// <summary>
      /// Gets the cookie variables.
      /// </summary>
      /// <value>The cookie variables.</value>
      public string CookieVariables { get; private set; }

      /// <summary>
      /// Gets the tracking domain.
      /// </summary>
      /// <value>The tracking domain.</value>
      public string TrackingDomain { get; private set; }

      /// <summary>
      /// Gets or sets the charset.
      /// </summary>
      /// <value>The charset.</value>
      public string Charset { get; set; }

      /// <summary>
      /// Gets or sets the name of the host.
      /// </summary>
      /// <value>The name of the host.</value>
      public string HostName { get; set; }

      /// <summary>
      /// Gets the account ID.
      /// </summary>
      /// <value>The account ID.</value>
      public string AccountID { get; private set; }

      /// <summary>
      /// Gets or sets the language.
      /// </summary>
      /// <value>The language.</value>
      public string Language { get; set; }

      /// <summary>
      /// Gets the random number.
      /// </summary>
      /// <value>The random number.</value>
      public string RandomNumber
      {
         // Each read draws a new 9-digit number, so every hit carries a different utmn.
         get { return rand.Next(100000000, 999999999).ToString(); }
      }

      /// <summary>
      /// Gets the unique id.
      /// </summary>
      /// <value>The unique id.</value>
      public string UniqueId { get; private set; }

      /// <summary>
      /// Gets the page.
      /// </summary>
      /// <param name="pagetitle">The pagetitle.</param>
      /// <param name="pageview">The pageview.</param>
      /// <returns>The page</returns>
      public AnalyticsPage GetPage(string pagetitle, string pageview)
      {
         return new AnalyticsPage(this, pagetitle, pageview);
      }

      /// <summary>
      /// Gets the event.
      /// </summary>
      /// <param name="pagetitle">The pagetitle.</param>
      /// <param name="pageview">The pageview.</param>
      /// <param name="category">The category.</param>
      /// <param name="action">The action.</param>
      /// <param name="label">The label.</param>
      /// <param name="value">The value.</param>
      /// <returns>The event</returns>
      public AnalyticsEvent GetEvent(string pagetitle, string pageview, string category, string action, string label, string value)
      {
         return new AnalyticsEvent(this.GetPage(pagetitle, pageview), category, action, label, value);
      }

      /// <summary>
      /// Gets the event.
      /// </summary>
      /// <param name="page">The page.</param>
      /// <param name="category">The category.</param>
      /// <param name="action">The action.</param>
      /// <param name="label">The label.</param>
      /// <param name="value">The value.</param>
      /// <returns>The event</returns>
      public AnalyticsEvent GetEvent(AnalyticsPage page, string category, string action, string label, string value)
      {
         return new AnalyticsEvent(page, category, action, label, value);
      }

      /// <summary>
      /// Gets the event.
      /// </summary>
      /// <param name="category">The category.</param>
      /// <param name="action">The action.</param>
      /// <param name="label">The label.</param>
      /// <param name="value">The value.</param>
      /// <returns>The event</returns>
      public AnalyticsEvent GetEvent(string category, string action, string label, string value)
      {
         return new AnalyticsEvent(this, category, action, label, value);
      }

      /// <summary>
      /// Fires the event.
      /// </summary>
      /// <param name="eventString">The event string.</param>
      /// <returns>
      /// true, if successful
      /// </returns>
      public bool FireEvent(string eventString)
      {
         // Having no utmdt/utmp, this event hit carries no page data.
         Dictionary<string, string> parameters = new Dictionary<string, string>
                                                {
                                                   { "utmn", this.RandomNumber },
                                                   { "utmt", "event" },
                                                   { "utme", eventString }
                                                };

         return this.Action(parameters);
      }

      /// <summary>
      /// Fires the page event.
      /// </summary>
      /// <param name="pagetitle">The pagetitle.</param>
      /// <param name="pageview">The pageview.</param>
      /// <param name="eventString">The event string.</param>
      /// <returns>
      /// true, if successful
      /// </returns>
      public bool FirePageEvent(string pagetitle, string pageview, string eventString)
      {
         Dictionary<string, string> parameters = new Dictionary<string, string>
                                                 {
                                                    { "utmn", this.RandomNumber },
                                                    { "utmt", "event" },
                                                    { "utme", eventString },
                                                    { "utmdt", pagetitle },
                                                    { "utmp", pageview }
                                                 };

         return this.Action(parameters);
      }

      /// <summary>
      /// Fires the page view.
      /// </summary>
      /// <param name="pagetitle">The pagetitle.</param>
      /// <param name="pageview">The pageview.</param>
      /// <returns>
      /// true, if successful
      /// </returns>
      public bool FirePageView(string pagetitle, string pageview)
      {
         // Without utmt this hit counts as a page view rather than an event.
         Dictionary<string, string> parameters = new Dictionary<string, string>
                                                {
                                                   { "utmn", this.RandomNumber },
                                                   { "utmdt", pagetitle },
                                                   { "utmp", pageview }
                                                };

         return this.Action(parameters);
      }

      /// <summary>
      /// Fires the page event.
      /// </summary>
      /// <param name="pagetitle">The pagetitle.</param>
      /// <param name="pageview">The pageview.</param>
      /// <param name="category">The category.</param>
      /// <param name="action">The action.</param>
      /// <param name="label">The label.</param>
      /// <param name="value">The value.</param>
      /// <returns>
      /// true, if successful
      /// </returns>
      public bool FirePageEvent(string pagetitle, string pageview, string category, string action, string label, string value)
      {
         return this.FirePageEvent(pagetitle, pageview, this.GetEventString(category, action, label, value));
      }

      /// <summary>
      /// Fires the event.
      /// </summary>
      /// <param name="category">The category.</param>
      /// <param name="action">The action.</param>
      /// <param name="label">The label.</param>
      /// <param name="value">The value.</param>
      /// <returns>
      /// true, if successful
      /// </returns>
      public bool FireEvent(string category, string action, string label, string value)
      {
         return this.FireEvent(this.GetEventString(category, action, label, value));
      }

      /// <summary>
      /// Gets the event string.
      /// </summary>
      /// <param name="category">The category.</param>
      /// <param name="action">The action.</param>
      /// <param name="label">The label.</param>
      /// <param name="valueString">The value.</param>
      /// <returns>
      /// The event string
      /// </returns>
      public string GetEventString(string category, string action, string label, string valueString)
      {
         var sb = new StringBuilder();

         // Builds "5(category*action*label)(value)". For example, ("Menu", "Open", null, "3")
         // gives "5(Menu*Open)(3)". Only a null label is left out; an empty label still adds "*".
         sb.AppendFormat("5({0}*{1}", category, action);

         if (label != null)
         {
            sb.AppendFormat("*{0}", label);
         }

         sb.Append(")");

         int value;

         // A null or non-integer value drops the whole value group without any error. "3.5" gives
         // no "(3.5)".
         if (valueString != null && Int32.TryParse(valueString, out value)) // correct int values only are appended
         {
            sb.AppendFormat("({0})", value);
         }

         return sb.ToString();
      }

      /// <summary>
      /// Gets the parameter string.
      /// </summary>
      /// <param name="parameters">The parameters.</param>
      /// <returns>The parameter string</returns>
      public string GetParameterString(IEnumerable<KeyValuePair<string, string>> parameters)
      {
         // Returns "" for no parameters, otherwise "?k1=v1&k2=v2". The sequence is enumerated more
         // than once, so it must yield the same items each time.
         var sb = new StringBuilder();

         var list = parameters.ToList();

         if (list.Count > 0)
         {
            sb.Append("?");

            int i = 1;
            foreach (var parameter in parameters)
            {
               // Only values are escaped; keys go in as given. A null value makes
               // Uri.EscapeDataString throw ArgumentNullException.
               sb.AppendFormat("{0}={1}", parameter.Key, Uri.EscapeDataString(parameter.Value));

               if (i != list.Count)
               {
                  sb.Append("&");
               }

               i++;
            }
         }

         return sb.ToString();
      }

      /// <summary>
      /// Action with the specified parameters.
      /// </summary>
      /// <param name="parameters">The parameters.</param>
      /// <returns>
      /// true, if successful
      /// </returns>
      private bool Action(Dictionary<string, string> parameters)
      {
         this.defaultParameters["utmhn"] = this.HostName;
         this.defaultParameters["utmcs"] = this.Charset;
         this.defaultParameters["utmul"] = this.Language;
         // Union drops only pairs equal in both key and value. A key present in both sets with
         // different values would be sent twice. The URL is built before the try, so a null page
         // title or path throws to the caller instead of returning false.
         Uri url = new Uri(beaconUrl + this.GetParameterString(this.defaultParameters.Union(parameters)));

         // The call is synchronous and blocks until the request ends. Any failure, including HTTP
         // errors, yields false, and the response body is discarded. One WebClient serves all
         // calls, and WebClient rejects overlapping requests, so a concurrent call ends here with
         // false.
         try
         {
            this.client.DownloadString(url);
            return true;
         }
         catch
         {
            return false;
         }
      }
   }
}
