/*
 * Keeps cookies in a plain list and builds a Cookie header value for one host by filtering that
 * list on domain. SetCookie never replaces an earlier cookie, so GetHeaders writes every match,
 * including duplicate names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

namespace xNet
{
    public class CookieCollection
    {
        public int Count
        {
            get { return Cookies.Count; }
        }

        public bool IsLocked { get; set; }

        public List<Cookie> Cookies { get; set; } = new List<Cookie>();

        public bool Contains(string name)
        {
            // Name matching is exact and case-sensitive.
            return Cookies.Where(a => a.Name == name).FirstOrDefault() != null;
        }

        public void Remove(string name)
        {
            // Removes every cookie with this name, not only the first.
            Cookies.RemoveAll(a => a.Name == name);
        }

        public string GetHeaders(string domain)
        {
            var results = new StringBuilder();
            var co = Cookies.Where(
                (c) =>
                {
                    // This exact comparison is case-sensitive, unlike the dotted-domain check
                    // below.
                    if (c.Domain == domain) return true;
                    // Cookies without a domain go to every host.
                    if (string.IsNullOrWhiteSpace(c.Domain)) return true;
                    if (c.Domain[0] == '.')
                    {
                        var d = c.Domain.TrimStart('.');
                        // Example: ".example.com" matches "example.com" and "a.example.com" but
                        // not "badexample.com".
                        return domain.Equals(d, StringComparison.OrdinalIgnoreCase) || domain.EndsWith("." + d, StringComparison.OrdinalIgnoreCase);
                    }

                    return false;
                });

            foreach (var cookie in co)
            {
                results.AppendFormat("{0}={1}; ", cookie.Name, cookie.Value);
            }

            // With no matches the string stays empty; otherwise "a=1; b=2; " becomes "a=1; b=2".
            if (results.Length > 0)
            {
                // Удаляем крайние символы в конце строки ("; ").
                results.Remove(results.Length - 2, 2);
            }

            return results.ToString();
        }

        public void SetCookie(Cookie cookie)
        {
            Cookies.Add(cookie);
        }
    }
}
