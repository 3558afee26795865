namespace LorvoTix.Utility.Google
{
   /// <summary>
   /// Represents a tracking pageview
   /// </summary>
   public class AnalyticsPage
   {
      /// <summary>
      /// The pagetitle
      /// </summary>
      private string pagetitle;

      /// <summary>
      /// The pageview
      /// </summary>
      private string pageview;

      /// <summary>
      /// Initializes a new instance of the <see cref="AnalyticsPage" /> class.
      /// </summary>
      /// <param name="analytics">The analytics.</param>
      /// <param name="pagetitle">The pagetitle.</param>
      /// <param name="pageview">The pageview.</param>
      public AnalyticsPage(Analytics analytics, string pagetitle, string pageview)
      {
         // Nothing is sent on construction. Every hit from this page carries the title and path
         // given here.
         this.Analytics = analytics;
         this.pagetitle = pagetitle;
         this.pageview = pageview;
      }

      /// <summary>
      /// Gets the analytics.
      /// </summary>
      /// <value>The analytics.</value>
      public Analytics Analytics { get; private set; }

      /// <summary>
      /// Gets the event.
      /// </summary>
      /// <param name="category">The category.</param>
      /// <param name="action">The action.</param>
      /// <param name="label">The label.</param>
      /// <param name="value">The value.</param>
      /// <returns>The analytics event</returns>
      public AnalyticsEvent GetEvent(string category, string action, string label, string value)
      {
         // Bound to this page. Nothing is sent until the event's Fire is called.
         return new AnalyticsEvent(this, category, action, label, value);
      }

      /// <summary>
      /// Fires the page view.
      /// </summary>
      /// <returns>true, if successful</returns>
      public bool FirePageView()
      {
         // Each call records another page view.
         return this.Analytics.FirePageView(this.pagetitle, this.pageview);
      }

      /// <summary>
      /// Fires the event.
      /// </summary>
      /// <param name="category">The category.</param>
      /// <param name="action">The action.</param>
      /// <param name="label">The label.</param>
      /// <param name="value">The value.</param>
      /// <returns>true, if successful</returns>
      public bool FireEvent(string category, string action, string label, string value)
      {
         // Same event string rules as Analytics.GetEventString; a non-integer value is dropped.
         return this.Analytics.FirePageEvent(this.pagetitle, this.pageview, category, action, label, value);
      }

      /// <summary>
      /// Fires the event.
      /// </summary>
      /// <param name="eventString">The event string.</param>
      /// <returns>true, if successful</returns>
      public bool FireEvent(string eventString)
      {
         // eventString is sent as given and is expected in the GetEventString format.
         return this.Analytics.FirePageEvent(this.pagetitle, this.pageview, eventString);
      }
   }
}
