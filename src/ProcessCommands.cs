using System;
using Sitecore.Analytics.Pipelines.Automation;
using Sitecore.Security.Accounts;

namespace Sitecore.Support.Analytics.Pipelines.Automation
{
    /// <summary>
    /// Runs pending automation commands as the user recorded for the automation state, so that
    /// user's permissions apply.
    /// </summary>
    public class ProcessCommands : Sitecore.Analytics.Pipelines.Automation.ProcessCommands
    {
        public override void Process(AutomationArgs args)
        {
            try
            {
                string userName = args.AutomationStatesRow.UserName;

                if (string.IsNullOrEmpty(userName))
                {
                    base.Process(args);
                    return;
                }

                // Disposing the switcher restores the previous user once the commands finish.
                using (new UserSwitcher(userName, true))
                {
                    base.Process(args);
                }
            }
            catch (Exception)
            {
                // If reading the user or switching fails, the commands still run under the current
                // account.
                base.Process(args);
            }
        }
    }
}
