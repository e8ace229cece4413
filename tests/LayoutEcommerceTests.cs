/*
 * Hosts the example program in memory through WebApplicationFactory and requests the root page
 * under different ApiSettings:ApplicationId values. The tests check three cases: a configured
 * application shows its records, an unknown GUID still gives a page with no records, and a value
 * that is not a GUID ends in a server error.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    public class LayoutEcommerceTests
    {
        /// <summary>
        /// Each call builds a new factory, so the overridden application id applies only to the
        /// host behind that one request.
        /// </summary>
        private static Task<HttpResponseMessage> GetLayout(string applicationId)
        {
            return new WebApplicationFactory<Program>()
                .WithWebHostBuilder(builder => builder.UseSetting("ApiSettings:ApplicationId", applicationId))
                .CreateClient()
                .GetAsync("/");
        }

        [Fact]
        public async Task RendersTheApplicationsLayoutWithItsNewestPartner()
        {
            // The test expects one partner name to appear and the other to be left out, so the
            // page shows only the newer partner.
            var html = await (await GetLayout("3f2b8c1e-5d4a-4e6b-9c7d-1a2b3c4d5e6f")).Content.ReadAsStringAsync();

            Assert.Contains("Example Shop", html);
            Assert.Contains("Newer Partner", html);
            Assert.DoesNotContain("Older Partner", html);
            Assert.Contains("<a href=\"https://shop.example.com\">Shop</a>", html);
            Assert.Contains("Origin: Lot 42", html);
        }

        [Fact]
        public async Task RendersWithoutRecordsForAnApplicationThatHasNone()
        {
            // A freshly generated GUID is not expected to match any configured application, so no
            // records should be found.
            var response = await GetLayout(Guid.NewGuid().ToString());
            var html = await response.Content.ReadAsStringAsync();

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.DoesNotContain("Example Shop", html);
            Assert.DoesNotContain("Partner", html);
            Assert.DoesNotContain("<li>", html);
        }

        [Fact]
        public async Task FailsWhenTheApplicationIdIsNotAGuid()
        {
            var response = await GetLayout("not-a-guid");

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            // The exception type can appear in the body because WebApplicationFactory runs in the
            // Development environment, where the developer exception page writes it into the 500
            // response.
            Assert.Contains("FormatException", await response.Content.ReadAsStringAsync());
        }
    }
}
