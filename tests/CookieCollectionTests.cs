/*
 * Checks how the cookie collection stores and removes cookies by name, builds Cookie headers by
 * domain, and how FindValue cuts values from strings.
 */
using System.Net;
using Xunit;

namespace xNet.Tests
{
    public class CookieCollectionTests
    {
        [Fact]
        public void KeepsAndRemovesByName()
        {
            var cookies = new CookieCollection();
            cookies.SetCookie(new Cookie("a", "1"));
            // A second cookie with the same name is kept as its own entry, so the count reaches 3.
            cookies.SetCookie(new Cookie("a", "2"));
            cookies.SetCookie(new Cookie("b", "3"));
            Assert.Equal(3, cookies.Count);
            Assert.True(cookies.Contains("a"));
            cookies.Remove("c");
            Assert.Equal(3, cookies.Count);
            // Removes both entries named "a", leaving only "b".
            cookies.Remove("a");
            Assert.False(cookies.Contains("a"));
            Assert.True(cookies.Contains("b"));
            Assert.Equal(1, cookies.Count);
        }

        [Fact]
        public void HeaderFollowsDomainRules()
        {
            var cookies = new CookieCollection();
            Assert.Equal("", cookies.GetHeaders("example.com"));
            cookies.SetCookie(new Cookie("exact", "1", "/", "example.com"));
            cookies.SetCookie(new Cookie("any", "2"));
            cookies.SetCookie(new Cookie("dot", "3", "/", ".Example.com"));
            cookies.SetCookie(new Cookie("other", "4", "/", "other.org"));
            // Pairs come in insertion order joined by "; ", and the domainless cookie matches any
            // host.
            Assert.Equal("exact=1; any=2; dot=3", cookies.GetHeaders("example.com"));
            // Case is ignored; the leading-dot domain covers subdomains, the exact one does not.
            Assert.Equal("any=2; dot=3", cookies.GetHeaders("a.EXAMPLE.com"));
            // A bare suffix without a dot boundary does not match, so only the domainless cookie
            // remains.
            Assert.Equal("any=2", cookies.GetHeaders("badexample.com"));
            cookies.Remove("any");
            Assert.Equal("", cookies.GetHeaders("badexample.com"));
        }

        [Fact]
        public void FindValueStopsAtLastCharOrEnd()
        {
            Assert.Equal("42", "id=42; x=1".FindValue("id=", ";"));
            // With no ";" after it, the value runs to the end of the string.
            Assert.Equal("1", "id=42; x=1".FindValue("x=", ";"));
            Assert.Null("id=42".FindValue("x=", ";"));
        }
    }
}
