namespace LorvoTix.Utility.Google
{
   /// <summary>
   /// Represents an analytics event
   /// </summary>
   public class AnalyticsEvent
   {
      /// <summary>
      /// The event string
      /// </summary>
      private string eventString;

      /// <summary>
      /// Bool if is pageview
      /// </summary>
      private bool usePage;

      /// <summary>
      /// Initializes a new instance of the <see cref="AnalyticsEvent" /> class.
      /// </summary>
      /// <param name="analyticsPage">The analytics page.</param>
      /// <param name="category">The category.</param>
      /// <param name="action">The action.</param>
      /// <param name="label">The label.</param>
      /// <param name="value">The value.</param>
      public AnalyticsEvent(AnalyticsPage analyticsPage, string category, string action, string label, string value)
      {
         // analyticsPage must not be null. Its title and path are sent with this event.
         this.AnalyticsPage = analyticsPage;
         this.Analytics = this.AnalyticsPage.Analytics;
         this.usePage = true;

         // The event string is fixed at construction. Later hits resend the same text.
         this.eventString = this.AnalyticsPage.Analytics.GetEventString(category, action, label, value);
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="AnalyticsEvent" /> class.
      /// </summary>
      /// <param name="analytics">The analytics.</param>
      /// <param name="category">The category.</param>
      /// <param name="action">The action.</param>
      /// <param name="label">The label.</param>
      /// <param name="value">The value.</param>
      public AnalyticsEvent(Analytics analytics, string category, string action, string label, string value)
      {
         // usePage stays false and AnalyticsPage stays null, so Fire sends an event without page
         // data.
         this.Analytics = analytics;

         this.eventString = this.Analytics.GetEventString(category, action, label, value);
      }

      /// <summary>
      /// Gets the analytics page.
      /// </summary>
      /// <value>The analytics page.</value>
      public AnalyticsPage AnalyticsPage { get; private set; }

      /// <summary>
      /// Gets the analytics.
      /// </summary>
      /// <value>The analytics.</value>
      public Analytics Analytics { get; private set; }

      /// <summary>
      /// Fires this instance.
      /// </summary>
      /// <returns>true, if successful</returns>
      public bool Fire()
      {
         // Each call sends a new hit. Firing twice records the event twice.
         if (this.usePage)
         {
            return this.AnalyticsPage.FireEvent(this.eventString);
         }
         else
         {
            return this.Analytics.FireEvent(this.eventString);
         }
      }
   }
}
