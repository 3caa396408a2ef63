// Plain stand-in for the host platform.
using System;

namespace Sitecore.Analytics.Pipelines.Automation
{
    public class AutomationArgs
    {
        public AutomationStatesRow AutomationStatesRow;
    }

    public class AutomationStatesRow
    {
        public string UserName;
    }

    public class ProcessCommands
    {
        public virtual void Process(AutomationArgs args)
        {
            Console.WriteLine("Commands run as " + Security.Accounts.UserSwitcher.Current);
        }
    }
}

namespace Sitecore.Security.Accounts
{
    public class UserSwitcher : IDisposable
    {
        public static string Current = "Anonymous";
        readonly string previous = Current;

        /// <summary>
        /// Ignores isAuthenticated, which Sitecore's switcher uses when building the user it
        /// switches to.
        /// </summary>
        public UserSwitcher(string userName, bool isAuthenticated)
        {
            Current = userName;
        }

        public void Dispose()
        {
            Current = previous;
        }
    }
}
