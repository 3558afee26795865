/*
 * Sends one page view and one event through Analytics while the process-wide default web proxy
 * points at a local stub server, then reads the query of each beacon request the server recorded.
 * Parameters splits a query at each & and at the first = of each pair, unescaping the values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using LorvoTix.Stubs;
using LorvoTix.Utility.Google;
using Xunit;

namespace LorvoTix.Tests.Utility
	{
	public class AnalyticsTests
		{
		private static Dictionary<string, string> Parameters(Uri hit)
			{
			return hit.Query.TrimStart('?').Split('&').Select(pair => pair.Split(new[] { '=' }, 2))
				.ToDictionary(pair => pair[0], pair => Uri.UnescapeDataString(pair[1]));
			}

		[Fact]
		public void PageViewsAndEventsReachTheBeacon()
			{
			using (LocalWebServer server = new LocalWebServer(null, 0))
				{
				// the beacon's fixed address is reached through the HTTP proxy, as http_proxy does it
				IWebProxy previous = WebRequest.DefaultWebProxy;
				// The proxy is process-wide, so the finally block restores the previous one
				// whatever happens inside.
				WebRequest.DefaultWebProxy = new WebProxy(server.Address);
				try
					{
					Analytics analytics = new Analytics("lorvotix.example", "UA-1234-1");
					AnalyticsPage page = analytics.GetPage("SNG Overview", "/sng/overview");
					Assert.True(page.FirePageView());
					Assert.True(page.GetEvent("Chart", "Export", "png", "3").Fire());
					}
				finally
					{
					WebRequest.DefaultWebProxy = previous;
					}

				Dictionary<string, string>[] hits = server.BeaconRequests.Select(Parameters).ToArray();
				Assert.Equal(2, hits.Length);
				Assert.Equal("SNG Overview", hits[0]["utmdt"]);
				Assert.Equal("/sng/overview", hits[0]["utmp"]);
				Assert.Equal("UA-1234-1", hits[0]["utmac"]);
				Assert.Equal("lorvotix.example", hits[0]["utmhn"]);
				// A page view carries no utmt. An event carries utmt=event, its category, action,
				// label and value in utme, and the path of the page it was made from.
				Assert.False(hits[0].ContainsKey("utmt"));
				Assert.Equal("event", hits[1]["utmt"]);
				Assert.Equal("5(Chart*Export*png)(3)", hits[1]["utme"]);
				Assert.Equal("/sng/overview", hits[1]["utmp"]);
				}
			}
		}
	}
