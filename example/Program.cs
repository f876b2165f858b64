/*
 * Prints the Cookie header that three sample cookies yield for each host named on the command
 * line.
 */
using System;
using System.Net;

namespace xNet.Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            var cookies = new CookieCollection();
            cookies.SetCookie(new Cookie("session", "42", "/", ".example.com"));
            // Without a domain, the tests expect this cookie for every host.
            cookies.SetCookie(new Cookie("lang", "en"));
            cookies.SetCookie(new Cookie("theme", "dark", "/", "other.org"));
            foreach (var host in args)
            {
                Console.WriteLine("{0}: Cookie: {1}", host, cookies.GetHeaders(host));
            }
        }
    }
}
