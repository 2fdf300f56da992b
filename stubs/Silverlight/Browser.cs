// Stand-in for the Silverlight runtime: System.Windows.Browser, only the members that the
// application calls.
using System;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// The hosting page would run the script; here it goes to standard error, where a page's
        /// console shows a script error.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
